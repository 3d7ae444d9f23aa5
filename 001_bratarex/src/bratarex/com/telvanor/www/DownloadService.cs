namespace bratarex.com.telvanor.www {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DownloadServiceSoap", Namespace="http://tempuri.org/")]
    public class DownloadService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetServerUrls2_RegZipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFileUrls_DataDownloader_91OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegZipFileUrls_DataDownloader_91OperationCompleted;

        private System.Threading.SendOrPostCallback GetServerUrls2OperationCompleted;
        
        private System.Threading.SendOrPostCallback get_data_file80_syncOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_data_file80_zip_syncOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_data_file80_webdownload_syncOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAndUpdateFbaScanLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenticateDownloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppMessagesToDisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmMessageDisplayOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public DownloadService() {
            this.Url = global::bratarex.Properties.Settings.Default.bratarex_com_telvanor_www_DownloadService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetServerUrls2_RegZipCompletedEventHandler GetServerUrls2_RegZipCompleted;
        
        public event GetFileUrls_DataDownloader_91CompletedEventHandler GetFileUrls_DataDownloader_91Completed;

        public event GetRegZipFileUrls_DataDownloader_91CompletedEventHandler GetRegZipFileUrls_DataDownloader_91Completed;

        public event GetServerUrls2CompletedEventHandler GetServerUrls2Completed;
        
        public event get_data_file80_syncCompletedEventHandler get_data_file80_syncCompleted;
        
        public event get_data_file80_zip_syncCompletedEventHandler get_data_file80_zip_syncCompleted;
        
        public event get_data_file80_webdownload_syncCompletedEventHandler get_data_file80_webdownload_syncCompleted;
        
        public event CheckAndUpdateFbaScanLicenseCompletedEventHandler CheckAndUpdateFbaScanLicenseCompleted;
        
        public event AuthenticateDownloadCompletedEventHandler AuthenticateDownloadCompleted;
        
        public event GetAppMessagesToDisplayCompletedEventHandler GetAppMessagesToDisplayCompleted;
        
        public event ConfirmMessageDisplayCompletedEventHandler ConfirmMessageDisplayCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerUrls2_RegZip", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerUrl2[] GetServerUrls2_RegZip() {
            object[] results = this.Invoke("GetServerUrls2_RegZip", new object[0]);
            return ((ServerUrl2[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerUrls2_RegZip(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerUrls2_RegZip", new object[0], callback, asyncState);
        }
        
        public ServerUrl2[] EndGetServerUrls2_RegZip(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServerUrl2[])(results[0]));
        }
        
        public void GetServerUrls2_RegZipAsync() {
            this.GetServerUrls2_RegZipAsync(null);
        }
        
        public void GetServerUrls2_RegZipAsync(object userState) {
            if ((this.GetServerUrls2_RegZipOperationCompleted == null)) {
                this.GetServerUrls2_RegZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerUrls2_RegZipOperationCompleted);
            }
            this.InvokeAsync("GetServerUrls2_RegZip", new object[0], this.GetServerUrls2_RegZipOperationCompleted, userState);
        }
        
        private void OnGetServerUrls2_RegZipOperationCompleted(object arg) {
            if ((this.GetServerUrls2_RegZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerUrls2_RegZipCompleted(this, new GetServerUrls2_RegZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFileUrls_DataDownloader_91", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetFileUrls_DataDownloader_91(string user_id, string pass, string device_id, string version, int download_options, ref string output_text, ref data_file_type[] new_data_file_array, ref string uniqueKey, ref string licenseFullUrl) {
            object[] results = this.Invoke("GetFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            uniqueKey = ((string)(results[3]));
            licenseFullUrl = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetFileUrls_DataDownloader_91(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl}, callback, asyncState);
        }
        
        public bool EndGetFileUrls_DataDownloader_91(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out string uniqueKey, out string licenseFullUrl) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            uniqueKey = ((string)(results[3]));
            licenseFullUrl = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void GetFileUrls_DataDownloader_91Async(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl) {
            this.GetFileUrls_DataDownloader_91Async(user_id, pass, device_id, version, download_options, output_text, new_data_file_array, uniqueKey, licenseFullUrl, null);
        }
        
        public void GetFileUrls_DataDownloader_91Async(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl, object userState) {
            if ((this.GetFileUrls_DataDownloader_91OperationCompleted == null)) {
                this.GetFileUrls_DataDownloader_91OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFileUrls_DataDownloader_91OperationCompleted);
            }
            this.InvokeAsync("GetFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl}, this.GetFileUrls_DataDownloader_91OperationCompleted, userState);
        }
        
        private void OnGetFileUrls_DataDownloader_91OperationCompleted(object arg) {
            if ((this.GetFileUrls_DataDownloader_91Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFileUrls_DataDownloader_91Completed(this, new GetFileUrls_DataDownloader_91CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegZipFileUrls_DataDownloader_91", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetRegZipFileUrls_DataDownloader_91(string user_id, string pass, string device_id, string version, int download_options, ref string output_text, ref data_file_type[] new_data_file_array, ref string uniqueKey, ref string licenseFullUrl) {
            object[] results = this.Invoke("GetRegZipFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            uniqueKey = ((string)(results[3]));
            licenseFullUrl = ((string)(results[4]));
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginGetRegZipFileUrls_DataDownloader_91(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegZipFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl}, callback, asyncState);
        }

        public bool EndGetRegZipFileUrls_DataDownloader_91(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out string uniqueKey, out string licenseFullUrl) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            uniqueKey = ((string)(results[3]));
            licenseFullUrl = ((string)(results[4]));
            return ((bool)(results[0]));
        }

        public void GetRegZipFileUrls_DataDownloader_91Async(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl) {
            this.GetRegZipFileUrls_DataDownloader_91Async(user_id, pass, device_id, version, download_options, output_text, new_data_file_array, uniqueKey, licenseFullUrl, null);
        }

        public void GetRegZipFileUrls_DataDownloader_91Async(string user_id, string pass, string device_id, string version, int download_options, string output_text, data_file_type[] new_data_file_array, string uniqueKey, string licenseFullUrl, object userState) {
            if ((this.GetRegZipFileUrls_DataDownloader_91OperationCompleted == null)) {
                this.GetRegZipFileUrls_DataDownloader_91OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegZipFileUrls_DataDownloader_91OperationCompleted);
            }
            this.InvokeAsync("GetRegZipFileUrls_DataDownloader_91", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        download_options,
                        output_text,
                        new_data_file_array,
                        uniqueKey,
                        licenseFullUrl}, this.GetRegZipFileUrls_DataDownloader_91OperationCompleted, userState);
        }

        private void OnGetRegZipFileUrls_DataDownloader_91OperationCompleted(object arg) {
            if ((this.GetRegZipFileUrls_DataDownloader_91Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegZipFileUrls_DataDownloader_91Completed(this, new GetRegZipFileUrls_DataDownloader_91CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetServerUrls2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerUrl2[] GetServerUrls2() {
            object[] results = this.Invoke("GetServerUrls2", new object[0]);
            return ((ServerUrl2[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerUrls2(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerUrls2", new object[0], callback, asyncState);
        }
        
        public ServerUrl2[] EndGetServerUrls2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ServerUrl2[])(results[0]));
        }
        
        public void GetServerUrls2Async() {
            this.GetServerUrls2Async(null);
        }
        
        public void GetServerUrls2Async(object userState) {
            if ((this.GetServerUrls2OperationCompleted == null)) {
                this.GetServerUrls2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerUrls2OperationCompleted);
            }
            this.InvokeAsync("GetServerUrls2", new object[0], this.GetServerUrls2OperationCompleted, userState);
        }
        
        private void OnGetServerUrls2OperationCompleted(object arg) {
            if ((this.GetServerUrls2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerUrls2Completed(this, new GetServerUrls2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_data_file80_sync", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_data_file80_sync(string user_id, string pass, string device_id, int download_options, ref string output_text, ref data_file_type[] new_data_file_array, ref int number, ref string uniqueKey) {
            object[] results = this.Invoke("get_data_file80_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        download_options,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Beginget_data_file80_sync(string user_id, string pass, string device_id, int download_options, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_data_file80_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        download_options,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, callback, asyncState);
        }
        
        public bool Endget_data_file80_sync(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out int number, out string uniqueKey) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void get_data_file80_syncAsync(string user_id, string pass, string device_id, int download_options, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey) {
            this.get_data_file80_syncAsync(user_id, pass, device_id, download_options, output_text, new_data_file_array, number, uniqueKey, null);
        }
        
        public void get_data_file80_syncAsync(string user_id, string pass, string device_id, int download_options, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, object userState) {
            if ((this.get_data_file80_syncOperationCompleted == null)) {
                this.get_data_file80_syncOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_data_file80_syncOperationCompleted);
            }
            this.InvokeAsync("get_data_file80_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        download_options,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, this.get_data_file80_syncOperationCompleted, userState);
        }
        
        private void Onget_data_file80_syncOperationCompleted(object arg) {
            if ((this.get_data_file80_syncCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_data_file80_syncCompleted(this, new get_data_file80_syncCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_data_file80_zip_sync", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_data_file80_zip_sync(string user_id, string pass, string device_id, ref string output_text, ref data_file_type[] new_data_file_array, ref int number, ref string uniqueKey) {
            object[] results = this.Invoke("get_data_file80_zip_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Beginget_data_file80_zip_sync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_data_file80_zip_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, callback, asyncState);
        }
        
        public bool Endget_data_file80_zip_sync(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out int number, out string uniqueKey) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void get_data_file80_zip_syncAsync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey) {
            this.get_data_file80_zip_syncAsync(user_id, pass, device_id, output_text, new_data_file_array, number, uniqueKey, null);
        }
        
        public void get_data_file80_zip_syncAsync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, object userState) {
            if ((this.get_data_file80_zip_syncOperationCompleted == null)) {
                this.get_data_file80_zip_syncOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_data_file80_zip_syncOperationCompleted);
            }
            this.InvokeAsync("get_data_file80_zip_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, this.get_data_file80_zip_syncOperationCompleted, userState);
        }
        
        private void Onget_data_file80_zip_syncOperationCompleted(object arg) {
            if ((this.get_data_file80_zip_syncCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_data_file80_zip_syncCompleted(this, new get_data_file80_zip_syncCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_data_file80_webdownload_sync", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_data_file80_webdownload_sync(string user_id, string pass, string device_id, ref string output_text, ref data_file_type[] new_data_file_array, ref int number, ref string uniqueKey) {
            object[] results = this.Invoke("get_data_file80_webdownload_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult Beginget_data_file80_webdownload_sync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_data_file80_webdownload_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, callback, asyncState);
        }
        
        public bool Endget_data_file80_webdownload_sync(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out int number, out string uniqueKey) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void get_data_file80_webdownload_syncAsync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey) {
            this.get_data_file80_webdownload_syncAsync(user_id, pass, device_id, output_text, new_data_file_array, number, uniqueKey, null);
        }
        
        public void get_data_file80_webdownload_syncAsync(string user_id, string pass, string device_id, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, object userState) {
            if ((this.get_data_file80_webdownload_syncOperationCompleted == null)) {
                this.get_data_file80_webdownload_syncOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_data_file80_webdownload_syncOperationCompleted);
            }
            this.InvokeAsync("get_data_file80_webdownload_sync", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, this.get_data_file80_webdownload_syncOperationCompleted, userState);
        }
        
        private void Onget_data_file80_webdownload_syncOperationCompleted(object arg) {
            if ((this.get_data_file80_webdownload_syncCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_data_file80_webdownload_syncCompleted(this, new get_data_file80_webdownload_syncCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckAndUpdateFbaScanLicense", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAndUpdateFbaScanLicense(string userID, string pass, string oldDeviceLicense, string newDeviceLicense, out string errMsg, out bool isDeviceUpdated) {
            object[] results = this.Invoke("CheckAndUpdateFbaScanLicense", new object[] {
                        userID,
                        pass,
                        oldDeviceLicense,
                        newDeviceLicense});
            errMsg = ((string)(results[1]));
            isDeviceUpdated = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckAndUpdateFbaScanLicense(string userID, string pass, string oldDeviceLicense, string newDeviceLicense, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckAndUpdateFbaScanLicense", new object[] {
                        userID,
                        pass,
                        oldDeviceLicense,
                        newDeviceLicense}, callback, asyncState);
        }
        
        public bool EndCheckAndUpdateFbaScanLicense(System.IAsyncResult asyncResult, out string errMsg, out bool isDeviceUpdated) {
            object[] results = this.EndInvoke(asyncResult);
            errMsg = ((string)(results[1]));
            isDeviceUpdated = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void CheckAndUpdateFbaScanLicenseAsync(string userID, string pass, string oldDeviceLicense, string newDeviceLicense) {
            this.CheckAndUpdateFbaScanLicenseAsync(userID, pass, oldDeviceLicense, newDeviceLicense, null);
        }
        
        public void CheckAndUpdateFbaScanLicenseAsync(string userID, string pass, string oldDeviceLicense, string newDeviceLicense, object userState) {
            if ((this.CheckAndUpdateFbaScanLicenseOperationCompleted == null)) {
                this.CheckAndUpdateFbaScanLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAndUpdateFbaScanLicenseOperationCompleted);
            }
            this.InvokeAsync("CheckAndUpdateFbaScanLicense", new object[] {
                        userID,
                        pass,
                        oldDeviceLicense,
                        newDeviceLicense}, this.CheckAndUpdateFbaScanLicenseOperationCompleted, userState);
        }
        
        private void OnCheckAndUpdateFbaScanLicenseOperationCompleted(object arg) {
            if ((this.CheckAndUpdateFbaScanLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAndUpdateFbaScanLicenseCompleted(this, new CheckAndUpdateFbaScanLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuthenticateDownload", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuthenticateDownload(string userId, string pass, string deviceId, ref string output) {
            object[] results = this.Invoke("AuthenticateDownload", new object[] {
                        userId,
                        pass,
                        deviceId,
                        output});
            output = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAuthenticateDownload(string userId, string pass, string deviceId, string output, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenticateDownload", new object[] {
                        userId,
                        pass,
                        deviceId,
                        output}, callback, asyncState);
        }
        
        public bool EndAuthenticateDownload(System.IAsyncResult asyncResult, out string output) {
            object[] results = this.EndInvoke(asyncResult);
            output = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void AuthenticateDownloadAsync(string userId, string pass, string deviceId, string output) {
            this.AuthenticateDownloadAsync(userId, pass, deviceId, output, null);
        }
        
        public void AuthenticateDownloadAsync(string userId, string pass, string deviceId, string output, object userState) {
            if ((this.AuthenticateDownloadOperationCompleted == null)) {
                this.AuthenticateDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenticateDownloadOperationCompleted);
            }
            this.InvokeAsync("AuthenticateDownload", new object[] {
                        userId,
                        pass,
                        deviceId,
                        output}, this.AuthenticateDownloadOperationCompleted, userState);
        }
        
        private void OnAuthenticateDownloadOperationCompleted(object arg) {
            if ((this.AuthenticateDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenticateDownloadCompleted(this, new AuthenticateDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAppMessagesToDisplay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AppMessage[] GetAppMessagesToDisplay(string astUserId, AppMessageType appMsgType) {
            object[] results = this.Invoke("GetAppMessagesToDisplay", new object[] {
                        astUserId,
                        appMsgType});
            return ((AppMessage[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppMessagesToDisplay(string astUserId, AppMessageType appMsgType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppMessagesToDisplay", new object[] {
                        astUserId,
                        appMsgType}, callback, asyncState);
        }
        
        public AppMessage[] EndGetAppMessagesToDisplay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppMessage[])(results[0]));
        }
        
        public void GetAppMessagesToDisplayAsync(string astUserId, AppMessageType appMsgType) {
            this.GetAppMessagesToDisplayAsync(astUserId, appMsgType, null);
        }
        
        public void GetAppMessagesToDisplayAsync(string astUserId, AppMessageType appMsgType, object userState) {
            if ((this.GetAppMessagesToDisplayOperationCompleted == null)) {
                this.GetAppMessagesToDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppMessagesToDisplayOperationCompleted);
            }
            this.InvokeAsync("GetAppMessagesToDisplay", new object[] {
                        astUserId,
                        appMsgType}, this.GetAppMessagesToDisplayOperationCompleted, userState);
        }
        
        private void OnGetAppMessagesToDisplayOperationCompleted(object arg) {
            if ((this.GetAppMessagesToDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppMessagesToDisplayCompleted(this, new GetAppMessagesToDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ConfirmMessageDisplay", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfirmMessageDisplay(string astUserId, int appMessageId, bool isHiddenForFuture) {
            this.Invoke("ConfirmMessageDisplay", new object[] {
                        astUserId,
                        appMessageId,
                        isHiddenForFuture});
        }
        
        public System.IAsyncResult BeginConfirmMessageDisplay(string astUserId, int appMessageId, bool isHiddenForFuture, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConfirmMessageDisplay", new object[] {
                        astUserId,
                        appMessageId,
                        isHiddenForFuture}, callback, asyncState);
        }
        
        public void EndConfirmMessageDisplay(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ConfirmMessageDisplayAsync(string astUserId, int appMessageId, bool isHiddenForFuture) {
            this.ConfirmMessageDisplayAsync(astUserId, appMessageId, isHiddenForFuture, null);
        }
        
        public void ConfirmMessageDisplayAsync(string astUserId, int appMessageId, bool isHiddenForFuture, object userState) {
            if ((this.ConfirmMessageDisplayOperationCompleted == null)) {
                this.ConfirmMessageDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmMessageDisplayOperationCompleted);
            }
            this.InvokeAsync("ConfirmMessageDisplay", new object[] {
                        astUserId,
                        appMessageId,
                        isHiddenForFuture}, this.ConfirmMessageDisplayOperationCompleted, userState);
        }
        
        private void OnConfirmMessageDisplayOperationCompleted(object arg) {
            if ((this.ConfirmMessageDisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmMessageDisplayCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
