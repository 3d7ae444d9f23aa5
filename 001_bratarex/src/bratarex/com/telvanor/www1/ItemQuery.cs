namespace bratarex.com.telvanor.www1
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void ItemQueryCompletedEventHandler(object sender, ItemQueryCompletedEventArgs e);
}
