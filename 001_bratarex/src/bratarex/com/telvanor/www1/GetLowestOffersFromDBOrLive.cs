namespace bratarex.com.telvanor.www1
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void GetLowestOffersFromDbOrLiveCompletedEventHandler(object sender, GetLowestOffersFromDbOrLiveCompletedEventArgs e);

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLowestOffersFromDbOrLiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetLowestOffersFromDbOrLiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public LoginToken token {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LoginToken)(this.results[1]));
            }
        }
        
        /// <remarks/>
        public CheckItem[] checkItemArray {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CheckItem[])(this.results[2]));
            }
        }
        
        /// <remarks/>
        public byte failedErrorCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte)(this.results[3]));
            }
        }
        
        /// <remarks/>
        public string failedErrorMsg {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
    }
}
