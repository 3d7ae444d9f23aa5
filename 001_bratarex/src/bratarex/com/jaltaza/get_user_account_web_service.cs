namespace bratarex.com.jaltaza
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void get_user_account_web_serviceCompletedEventHandler(object sender, get_user_account_web_serviceCompletedEventArgs e);
}
