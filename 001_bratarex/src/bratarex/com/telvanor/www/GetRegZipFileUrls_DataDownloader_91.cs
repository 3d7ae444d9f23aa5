namespace bratarex.com.telvanor.www
{
    using System.CodeDom.Compiler;
    using System.Web.Services;

    [GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    public delegate void GetRegZipFileUrls_DataDownloader_91CompletedEventHandler(object sender, GetRegZipFileUrls_DataDownloader_91CompletedEventArgs e);
}
