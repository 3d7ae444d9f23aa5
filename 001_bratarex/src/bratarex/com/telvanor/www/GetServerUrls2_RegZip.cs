namespace bratarex.com.telvanor.www
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void GetServerUrls2_RegZipCompletedEventHandler(object sender, GetServerUrls2_RegZipCompletedEventArgs e);

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetServerUrls2_RegZipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetServerUrls2_RegZipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ServerUrl2[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServerUrl2[])(this.results[0]));
            }
        }
    }
}
