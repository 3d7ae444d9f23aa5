namespace bratarex.com.telvanor.www
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void ConfirmMessageDisplayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
