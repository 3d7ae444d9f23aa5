namespace bratarex.com.telvanor.www1 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LiveServiceSoap", Namespace="http://tempuri.org/")]
    public class LiveService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetLowestOffersLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLowestOffersFromDbOrLiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertNotFoundOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoginTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback ItemQueryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ItemQuery2OperationCompleted;
        
        private System.Threading.SendOrPostCallback AuthenLTOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLiveUrlsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public LiveService() {
            this.Url = global::bratarex.Properties.Settings.Default.bratarex_com_telvanor_www1_LiveService;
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
        
        public event GetLowestOffersLiveCompletedEventHandler GetLowestOffersLiveCompleted;
        
        public event GetLowestOffersFromDbOrLiveCompletedEventHandler GetLowestOffersFromDbOrLiveCompleted;
        
        public event InsertNotFoundCompletedEventHandler InsertNotFoundCompleted;
        
        public event GetLoginTokenCompletedEventHandler GetLoginTokenCompleted;
        
        public event ItemQueryCompletedEventHandler ItemQueryCompleted;
        
        public event ItemQuery2CompletedEventHandler ItemQuery2Completed;
        
        public event AuthenLTCompletedEventHandler AuthenLTCompleted;
        
        public event GetLiveUrlsCompletedEventHandler GetLiveUrlsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLowestOffersLive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLowestOffersLive(string[] barcodes, ref LoginToken token, out CheckItem[] checkItemArray, out byte failedErrorCode, out string failedErrorMsg) {
            object[] results = this.Invoke("GetLowestOffersLive", new object[] {
                        barcodes,
                        token});
            token = ((LoginToken)(results[1]));
            checkItemArray = ((CheckItem[])(results[2]));
            failedErrorCode = ((byte)(results[3]));
            failedErrorMsg = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLowestOffersLive(string[] barcodes, LoginToken token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLowestOffersLive", new object[] {
                        barcodes,
                        token}, callback, asyncState);
        }
        
        public bool EndGetLowestOffersLive(System.IAsyncResult asyncResult, out LoginToken token, out CheckItem[] checkItemArray, out byte failedErrorCode, out string failedErrorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            token = ((LoginToken)(results[1]));
            checkItemArray = ((CheckItem[])(results[2]));
            failedErrorCode = ((byte)(results[3]));
            failedErrorMsg = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void GetLowestOffersLiveAsync(string[] barcodes, LoginToken token) {
            this.GetLowestOffersLiveAsync(barcodes, token, null);
        }
        
        public void GetLowestOffersLiveAsync(string[] barcodes, LoginToken token, object userState) {
            if ((this.GetLowestOffersLiveOperationCompleted == null)) {
                this.GetLowestOffersLiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLowestOffersLiveOperationCompleted);
            }
            this.InvokeAsync("GetLowestOffersLive", new object[] {
                        barcodes,
                        token}, this.GetLowestOffersLiveOperationCompleted, userState);
        }
        
        private void OnGetLowestOffersLiveOperationCompleted(object arg) {
            if ((this.GetLowestOffersLiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLowestOffersLiveCompleted(this, new GetLowestOffersLiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLowestOffersFromDbOrLive", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetLowestOffersFromDbOrLive(string[] barcodes, bool alwaysFromLive, ref LoginToken token, out CheckItem[] checkItemArray, out byte failedErrorCode, out string failedErrorMsg) {
            object[] results = this.Invoke("GetLowestOffersFromDbOrLive", new object[] {
                        barcodes,
                        alwaysFromLive,
                        token});
            token = ((LoginToken)(results[1]));
            checkItemArray = ((CheckItem[])(results[2]));
            failedErrorCode = ((byte)(results[3]));
            failedErrorMsg = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLowestOffersFromDbOrLive(string[] barcodes, bool alwaysFromLive, LoginToken token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLowestOffersFromDbOrLive", new object[] {
                        barcodes,
                        alwaysFromLive,
                        token}, callback, asyncState);
        }
        
        public bool EndGetLowestOffersFromDbOrLive(System.IAsyncResult asyncResult, out LoginToken token, out CheckItem[] checkItemArray, out byte failedErrorCode, out string failedErrorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            token = ((LoginToken)(results[1]));
            checkItemArray = ((CheckItem[])(results[2]));
            failedErrorCode = ((byte)(results[3]));
            failedErrorMsg = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void GetLowestOffersFromDbOrLiveAsync(string[] barcodes, bool alwaysFromLive, LoginToken token) {
            this.GetLowestOffersFromDbOrLiveAsync(barcodes, alwaysFromLive, token, null);
        }
        
        public void GetLowestOffersFromDbOrLiveAsync(string[] barcodes, bool alwaysFromLive, LoginToken token, object userState) {
            if ((this.GetLowestOffersFromDbOrLiveOperationCompleted == null)) {
                this.GetLowestOffersFromDbOrLiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLowestOffersFromDbOrLiveOperationCompleted);
            }
            this.InvokeAsync("GetLowestOffersFromDbOrLive", new object[] {
                        barcodes,
                        alwaysFromLive,
                        token}, this.GetLowestOffersFromDbOrLiveOperationCompleted, userState);
        }
        
        private void OnGetLowestOffersFromDbOrLiveOperationCompleted(object arg) {
            if ((this.GetLowestOffersFromDbOrLiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLowestOffersFromDbOrLiveCompleted(this, new GetLowestOffersFromDbOrLiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertNotFound", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertNotFound(string[] barcodes, ref LoginToken token) {
            object[] results = this.Invoke("InsertNotFound", new object[] {
                        barcodes,
                        token});
            token = ((LoginToken)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertNotFound(string[] barcodes, LoginToken token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertNotFound", new object[] {
                        barcodes,
                        token}, callback, asyncState);
        }
        
        public void EndInsertNotFound(System.IAsyncResult asyncResult, out LoginToken token) {
            object[] results = this.EndInvoke(asyncResult);
            token = ((LoginToken)(results[0]));
        }
        
        public void InsertNotFoundAsync(string[] barcodes, LoginToken token) {
            this.InsertNotFoundAsync(barcodes, token, null);
        }
        
        public void InsertNotFoundAsync(string[] barcodes, LoginToken token, object userState) {
            if ((this.InsertNotFoundOperationCompleted == null)) {
                this.InsertNotFoundOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertNotFoundOperationCompleted);
            }
            this.InvokeAsync("InsertNotFound", new object[] {
                        barcodes,
                        token}, this.InsertNotFoundOperationCompleted, userState);
        }
        
        private void OnInsertNotFoundOperationCompleted(object arg) {
            if ((this.InsertNotFoundCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertNotFoundCompleted(this, new InsertNotFoundCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLoginToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginToken GetLoginToken(string userID, string pass, string deviceID, byte programTypeID, out byte failedErrorCode, out string failedMessage) {
            object[] results = this.Invoke("GetLoginToken", new object[] {
                        userID,
                        pass,
                        deviceID,
                        programTypeID});
            failedErrorCode = ((byte)(results[1]));
            failedMessage = ((string)(results[2]));
            return ((LoginToken)(results[0]));
        }
        
        public System.IAsyncResult BeginGetLoginToken(string userID, string pass, string deviceID, byte programTypeID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLoginToken", new object[] {
                        userID,
                        pass,
                        deviceID,
                        programTypeID}, callback, asyncState);
        }
        
        public LoginToken EndGetLoginToken(System.IAsyncResult asyncResult, out byte failedErrorCode, out string failedMessage) {
            object[] results = this.EndInvoke(asyncResult);
            failedErrorCode = ((byte)(results[1]));
            failedMessage = ((string)(results[2]));
            return ((LoginToken)(results[0]));
        }
        
        public void GetLoginTokenAsync(string userID, string pass, string deviceID, byte programTypeID) {
            this.GetLoginTokenAsync(userID, pass, deviceID, programTypeID, null);
        }
        
        public void GetLoginTokenAsync(string userID, string pass, string deviceID, byte programTypeID, object userState) {
            if ((this.GetLoginTokenOperationCompleted == null)) {
                this.GetLoginTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLoginTokenOperationCompleted);
            }
            this.InvokeAsync("GetLoginToken", new object[] {
                        userID,
                        pass,
                        deviceID,
                        programTypeID}, this.GetLoginTokenOperationCompleted, userState);
        }
        
        private void OnGetLoginTokenOperationCompleted(object arg) {
            if ((this.GetLoginTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLoginTokenCompleted(this, new GetLoginTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ItemQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ItemQuery(ref LoginToken token, string userId, string password, string deviceCode, byte programTypeID, string input, ref string errorMessage, ref byte failedErrorCode, ref int count, ref bool enableWebScrape, out MediaInfoType[] outputMediaTypeList) {
            object[] results = this.Invoke("ItemQuery", new object[] {
                        token,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape});
            token = ((LoginToken)(results[1]));
            errorMessage = ((string)(results[2]));
            failedErrorCode = ((byte)(results[3]));
            count = ((int)(results[4]));
            enableWebScrape = ((bool)(results[5]));
            outputMediaTypeList = ((MediaInfoType[])(results[6]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginItemQuery(LoginToken token, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ItemQuery", new object[] {
                        token,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape}, callback, asyncState);
        }
        
        public bool EndItemQuery(System.IAsyncResult asyncResult, out LoginToken token, out string errorMessage, out byte failedErrorCode, out int count, out bool enableWebScrape, out MediaInfoType[] outputMediaTypeList) {
            object[] results = this.EndInvoke(asyncResult);
            token = ((LoginToken)(results[1]));
            errorMessage = ((string)(results[2]));
            failedErrorCode = ((byte)(results[3]));
            count = ((int)(results[4]));
            enableWebScrape = ((bool)(results[5]));
            outputMediaTypeList = ((MediaInfoType[])(results[6]));
            return ((bool)(results[0]));
        }
        
        public void ItemQueryAsync(LoginToken token, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape) {
            this.ItemQueryAsync(token, userId, password, deviceCode, programTypeID, input, errorMessage, failedErrorCode, count, enableWebScrape, null);
        }
        
        public void ItemQueryAsync(LoginToken token, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape, object userState) {
            if ((this.ItemQueryOperationCompleted == null)) {
                this.ItemQueryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemQueryOperationCompleted);
            }
            this.InvokeAsync("ItemQuery", new object[] {
                        token,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape}, this.ItemQueryOperationCompleted, userState);
        }
        
        private void OnItemQueryOperationCompleted(object arg) {
            if ((this.ItemQueryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ItemQueryCompleted(this, new ItemQueryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ItemQuery2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ItemQuery2(ref LoginToken2 token2, string userId, string password, string deviceCode, byte programTypeID, string input, ref string errorMessage, ref byte failedErrorCode, ref int count, ref bool enableWebScrape, out MediaInfoType[] outputMediaTypeList) {
            object[] results = this.Invoke("ItemQuery2", new object[] {
                        token2,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape});
            token2 = ((LoginToken2)(results[1]));
            errorMessage = ((string)(results[2]));
            failedErrorCode = ((byte)(results[3]));
            count = ((int)(results[4]));
            enableWebScrape = ((bool)(results[5]));
            outputMediaTypeList = ((MediaInfoType[])(results[6]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginItemQuery2(LoginToken2 token2, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ItemQuery2", new object[] {
                        token2,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape}, callback, asyncState);
        }
        
        public bool EndItemQuery2(System.IAsyncResult asyncResult, out LoginToken2 token2, out string errorMessage, out byte failedErrorCode, out int count, out bool enableWebScrape, out MediaInfoType[] outputMediaTypeList) {
            object[] results = this.EndInvoke(asyncResult);
            token2 = ((LoginToken2)(results[1]));
            errorMessage = ((string)(results[2]));
            failedErrorCode = ((byte)(results[3]));
            count = ((int)(results[4]));
            enableWebScrape = ((bool)(results[5]));
            outputMediaTypeList = ((MediaInfoType[])(results[6]));
            return ((bool)(results[0]));
        }
        
        public void ItemQuery2Async(LoginToken2 token2, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape) {
            this.ItemQuery2Async(token2, userId, password, deviceCode, programTypeID, input, errorMessage, failedErrorCode, count, enableWebScrape, null);
        }
        
        public void ItemQuery2Async(LoginToken2 token2, string userId, string password, string deviceCode, byte programTypeID, string input, string errorMessage, byte failedErrorCode, int count, bool enableWebScrape, object userState) {
            if ((this.ItemQuery2OperationCompleted == null)) {
                this.ItemQuery2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnItemQuery2OperationCompleted);
            }
            this.InvokeAsync("ItemQuery2", new object[] {
                        token2,
                        userId,
                        password,
                        deviceCode,
                        programTypeID,
                        input,
                        errorMessage,
                        failedErrorCode,
                        count,
                        enableWebScrape}, this.ItemQuery2OperationCompleted, userState);
        }
        
        private void OnItemQuery2OperationCompleted(object arg) {
            if ((this.ItemQuery2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ItemQuery2Completed(this, new ItemQuery2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AuthenLT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AuthenLT(string userID, string pass, string merchantID, string marketplaceID, out string errorMsg) {
            object[] results = this.Invoke("AuthenLT", new object[] {
                        userID,
                        pass,
                        merchantID,
                        marketplaceID});
            errorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginAuthenLT(string userID, string pass, string merchantID, string marketplaceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AuthenLT", new object[] {
                        userID,
                        pass,
                        merchantID,
                        marketplaceID}, callback, asyncState);
        }
        
        public bool EndAuthenLT(System.IAsyncResult asyncResult, out string errorMsg) {
            object[] results = this.EndInvoke(asyncResult);
            errorMsg = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void AuthenLTAsync(string userID, string pass, string merchantID, string marketplaceID) {
            this.AuthenLTAsync(userID, pass, merchantID, marketplaceID, null);
        }
        
        public void AuthenLTAsync(string userID, string pass, string merchantID, string marketplaceID, object userState) {
            if ((this.AuthenLTOperationCompleted == null)) {
                this.AuthenLTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuthenLTOperationCompleted);
            }
            this.InvokeAsync("AuthenLT", new object[] {
                        userID,
                        pass,
                        merchantID,
                        marketplaceID}, this.AuthenLTOperationCompleted, userState);
        }
        
        private void OnAuthenLTOperationCompleted(object arg) {
            if ((this.AuthenLTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuthenLTCompleted(this, new AuthenLTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLiveUrls", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetLiveUrls() {
            object[] results = this.Invoke("GetLiveUrls", new object[0]);
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLiveUrls(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLiveUrls", new object[0], callback, asyncState);
        }
        
        public string[] EndGetLiveUrls(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void GetLiveUrlsAsync() {
            this.GetLiveUrlsAsync(null);
        }
        
        public void GetLiveUrlsAsync(object userState) {
            if ((this.GetLiveUrlsOperationCompleted == null)) {
                this.GetLiveUrlsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLiveUrlsOperationCompleted);
            }
            this.InvokeAsync("GetLiveUrls", new object[0], this.GetLiveUrlsOperationCompleted, userState);
        }
        
        private void OnGetLiveUrlsOperationCompleted(object arg) {
            if ((this.GetLiveUrlsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLiveUrlsCompleted(this, new GetLiveUrlsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
