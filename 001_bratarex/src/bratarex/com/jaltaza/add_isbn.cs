namespace bratarex.com.jaltaza
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void add_isbnCompletedEventHandler(object sender, add_isbnCompletedEventArgs e);
}
