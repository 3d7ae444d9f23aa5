namespace bratarex.com.jaltaza {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback do_autentication_web_serviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_user_account_web_serviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_amazon_priceOperationCompleted;
        
        private System.Threading.SendOrPostCallback add_isbnOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_data_fileOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_data_file2OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service1() {
            this.Url = "http://service.example/a/service1.asmx";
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
        
        /// <remarks/>
        public event do_autentication_web_serviceCompletedEventHandler do_autentication_web_serviceCompleted;
        
        /// <remarks/>
        public event get_user_account_web_serviceCompletedEventHandler get_user_account_web_serviceCompleted;
        
        /// <remarks/>
        public event get_amazon_priceCompletedEventHandler get_amazon_priceCompleted;
        
        /// <remarks/>
        public event add_isbnCompletedEventHandler add_isbnCompleted;
        
        /// <remarks/>
        public event get_data_fileCompletedEventHandler get_data_fileCompleted;
        
        /// <remarks/>
        public event get_data_file2CompletedEventHandler get_data_file2Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/do_autentication_web_service", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool do_autentication_web_service(string user_id, string pass, string device_id, ref string output_text) {
            object[] results = this.Invoke("do_autentication_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text});
            output_text = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begindo_autentication_web_service(string user_id, string pass, string device_id, string output_text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("do_autentication_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Enddo_autentication_web_service(System.IAsyncResult asyncResult, out string output_text) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void do_autentication_web_serviceAsync(string user_id, string pass, string device_id, string output_text) {
            this.do_autentication_web_serviceAsync(user_id, pass, device_id, output_text, null);
        }
        
        /// <remarks/>
        public void do_autentication_web_serviceAsync(string user_id, string pass, string device_id, string output_text, object userState) {
            if ((this.do_autentication_web_serviceOperationCompleted == null)) {
                this.do_autentication_web_serviceOperationCompleted = new System.Threading.SendOrPostCallback(this.Ondo_autentication_web_serviceOperationCompleted);
            }
            this.InvokeAsync("do_autentication_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text}, this.do_autentication_web_serviceOperationCompleted, userState);
        }
        
        private void Ondo_autentication_web_serviceOperationCompleted(object arg) {
            if ((this.do_autentication_web_serviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.do_autentication_web_serviceCompleted(this, new do_autentication_web_serviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_user_account_web_service", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_user_account_web_service(string user_id, string pass, ref string device_id, ref string output_text) {
            object[] results = this.Invoke("get_user_account_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text});
            device_id = ((string)(results[1]));
            output_text = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginget_user_account_web_service(string user_id, string pass, string device_id, string output_text, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_user_account_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endget_user_account_web_service(System.IAsyncResult asyncResult, out string device_id, out string output_text) {
            object[] results = this.EndInvoke(asyncResult);
            device_id = ((string)(results[1]));
            output_text = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void get_user_account_web_serviceAsync(string user_id, string pass, string device_id, string output_text) {
            this.get_user_account_web_serviceAsync(user_id, pass, device_id, output_text, null);
        }
        
        /// <remarks/>
        public void get_user_account_web_serviceAsync(string user_id, string pass, string device_id, string output_text, object userState) {
            if ((this.get_user_account_web_serviceOperationCompleted == null)) {
                this.get_user_account_web_serviceOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_user_account_web_serviceOperationCompleted);
            }
            this.InvokeAsync("get_user_account_web_service", new object[] {
                        user_id,
                        pass,
                        device_id,
                        output_text}, this.get_user_account_web_serviceOperationCompleted, userState);
        }
        
        private void Onget_user_account_web_serviceOperationCompleted(object arg) {
            if ((this.get_user_account_web_serviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_user_account_web_serviceCompleted(this, new get_user_account_web_serviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_amazon_price", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_amazon_price(string[] input_array, ref book_info[] _book_info, ref string output_text, string user_id, string pass, string device_id) {
            object[] results = this.Invoke("get_amazon_price", new object[] {
                        input_array,
                        _book_info,
                        output_text,
                        user_id,
                        pass,
                        device_id});
            _book_info = ((book_info[])(results[1]));
            output_text = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginget_amazon_price(string[] input_array, book_info[] _book_info, string output_text, string user_id, string pass, string device_id, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_amazon_price", new object[] {
                        input_array,
                        _book_info,
                        output_text,
                        user_id,
                        pass,
                        device_id}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endget_amazon_price(System.IAsyncResult asyncResult, out book_info[] _book_info, out string output_text) {
            object[] results = this.EndInvoke(asyncResult);
            _book_info = ((book_info[])(results[1]));
            output_text = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void get_amazon_priceAsync(string[] input_array, book_info[] _book_info, string output_text, string user_id, string pass, string device_id) {
            this.get_amazon_priceAsync(input_array, _book_info, output_text, user_id, pass, device_id, null);
        }
        
        /// <remarks/>
        public void get_amazon_priceAsync(string[] input_array, book_info[] _book_info, string output_text, string user_id, string pass, string device_id, object userState) {
            if ((this.get_amazon_priceOperationCompleted == null)) {
                this.get_amazon_priceOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_amazon_priceOperationCompleted);
            }
            this.InvokeAsync("get_amazon_price", new object[] {
                        input_array,
                        _book_info,
                        output_text,
                        user_id,
                        pass,
                        device_id}, this.get_amazon_priceOperationCompleted, userState);
        }
        
        private void Onget_amazon_priceOperationCompleted(object arg) {
            if ((this.get_amazon_priceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_amazon_priceCompleted(this, new get_amazon_priceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/add_isbn", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool add_isbn(string[] input, int length) {
            object[] results = this.Invoke("add_isbn", new object[] {
                        input,
                        length});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginadd_isbn(string[] input, int length, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("add_isbn", new object[] {
                        input,
                        length}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endadd_isbn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void add_isbnAsync(string[] input, int length) {
            this.add_isbnAsync(input, length, null);
        }
        
        /// <remarks/>
        public void add_isbnAsync(string[] input, int length, object userState) {
            if ((this.add_isbnOperationCompleted == null)) {
                this.add_isbnOperationCompleted = new System.Threading.SendOrPostCallback(this.Onadd_isbnOperationCompleted);
            }
            this.InvokeAsync("add_isbn", new object[] {
                        input,
                        length}, this.add_isbnOperationCompleted, userState);
        }
        
        private void Onadd_isbnOperationCompleted(object arg) {
            if ((this.add_isbnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.add_isbnCompleted(this, new add_isbnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_data_file", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_data_file(string user_id, string pass, string device_id, string version, ref string output_text, ref data_file_type[] new_data_file_array, ref int number) {
            object[] results = this.Invoke("get_data_file", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        output_text,
                        new_data_file_array,
                        number});
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginget_data_file(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_data_file", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        output_text,
                        new_data_file_array,
                        number}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endget_data_file(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out int number) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void get_data_fileAsync(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number) {
            this.get_data_fileAsync(user_id, pass, device_id, version, output_text, new_data_file_array, number, null);
        }
        
        /// <remarks/>
        public void get_data_fileAsync(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number, object userState) {
            if ((this.get_data_fileOperationCompleted == null)) {
                this.get_data_fileOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_data_fileOperationCompleted);
            }
            this.InvokeAsync("get_data_file", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        output_text,
                        new_data_file_array,
                        number}, this.get_data_fileOperationCompleted, userState);
        }
        
        private void Onget_data_fileOperationCompleted(object arg) {
            if ((this.get_data_fileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_data_fileCompleted(this, new get_data_fileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/get_data_file2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool get_data_file2(string user_id, string pass, string device_id, string version, ref string output_text, ref data_file_type[] new_data_file_array, ref int number, ref string uniqueKey) {
            object[] results = this.Invoke("get_data_file2", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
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
        
        /// <remarks/>
        public System.IAsyncResult Beginget_data_file2(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("get_data_file2", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool Endget_data_file2(System.IAsyncResult asyncResult, out string output_text, out data_file_type[] new_data_file_array, out int number, out string uniqueKey) {
            object[] results = this.EndInvoke(asyncResult);
            output_text = ((string)(results[1]));
            new_data_file_array = ((data_file_type[])(results[2]));
            number = ((int)(results[3]));
            uniqueKey = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void get_data_file2Async(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey) {
            this.get_data_file2Async(user_id, pass, device_id, version, output_text, new_data_file_array, number, uniqueKey, null);
        }
        
        /// <remarks/>
        public void get_data_file2Async(string user_id, string pass, string device_id, string version, string output_text, data_file_type[] new_data_file_array, int number, string uniqueKey, object userState) {
            if ((this.get_data_file2OperationCompleted == null)) {
                this.get_data_file2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_data_file2OperationCompleted);
            }
            this.InvokeAsync("get_data_file2", new object[] {
                        user_id,
                        pass,
                        device_id,
                        version,
                        output_text,
                        new_data_file_array,
                        number,
                        uniqueKey}, this.get_data_file2OperationCompleted, userState);
        }
        
        private void Onget_data_file2OperationCompleted(object arg) {
            if ((this.get_data_file2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_data_file2Completed(this, new get_data_file2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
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
