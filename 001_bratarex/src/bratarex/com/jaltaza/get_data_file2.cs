namespace bratarex.com.jaltaza
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void get_data_file2CompletedEventHandler(object sender, get_data_file2CompletedEventArgs e);
}
