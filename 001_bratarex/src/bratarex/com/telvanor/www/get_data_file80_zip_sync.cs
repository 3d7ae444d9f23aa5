namespace bratarex.com.telvanor.www
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void get_data_file80_zip_syncCompletedEventHandler(object sender, get_data_file80_zip_syncCompletedEventArgs e);
}
