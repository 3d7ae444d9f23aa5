// Stand-in for the maker's data server and live service, which can't be had. One small HTTP
// server on this machine answers the SOAP 1.1 calls that the program makes (namespace
// http://tempuri.org/, wrapped, literal) and serves plain files:
// - DownloadService GetFileUrls_DataDownloader_91 is the data subscription's licence check: it
//   always refuses.
// - LiveService GetLoginToken, a licence-bound login: it always refuses.
// - LiveService InsertNotFound: appends each barcode it receives to notfound-received.txt in the
//   stand-in's folder and sends the token back as it came.
// - A GET serves the file of that path under the stand-in's folder (update feed, installer, data
//   files).
// Usage: DataServer [prefix] [folder]; DATASERVER_PREFIX and DATASERVER_ROOT name them too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public static class DataServer
{
    public const string DefaultPrefix = "http://localhost:18731/";

    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Tempuri = "http://tempuri.org/";
    private static readonly object FileLock = new object();

    /// <summary>How many barcodes each InsertNotFound call brought, in order.</summary>
    public static readonly List<int> InsertNotFoundBatches = new List<int>();

    public static int Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("DATASERVER_PREFIX") ?? DefaultPrefix;
        string root = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("DATASERVER_ROOT") ?? Directory.GetCurrentDirectory();
        Start(prefix, root);
        Console.WriteLine("Data server stand-in at " + prefix + " serving " + Path.GetFullPath(root));
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    /// <summary>Starts answering on a background thread; stop it with the listener's Stop.</summary>
    public static HttpListener Start(string prefix, string root)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        var thread = new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Answer(context, root));
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }

    private static void Answer(HttpListenerContext context, string root)
    {
        try
        {
            if (context.Request.HttpMethod == "POST")
            {
                AnswerSoap(context, root);
            }
            else
            {
                ServeFile(context, root);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            context.Response.StatusCode = 500;
        }
        finally
        {
            context.Response.Close();
        }
    }

    private static void AnswerSoap(HttpListenerContext context, string root)
    {
        XElement call;
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
        {
            call = XDocument.Load(reader).Root.Element(Soap + "Body").Elements().First();
        }

        string method = call.Name.LocalName;
        var response = new XElement(Tempuri + (method + "Response"));
        switch (method)
        {
            case "GetFileUrls_DataDownloader_91":
                response.Add(
                    new XElement(Tempuri + (method + "Result"), "false"),
                    new XElement(
                        Tempuri + "output_text",
                        "This license code is invalid for user ID: " + (string)call.Element(Tempuri + "user_id") +
                        ". The data server stand-in refuses every licence."));
                break;
            case "GetLoginToken":
                response.Add(
                    new XElement(Tempuri + "failedErrorCode", "1"),
                    new XElement(Tempuri + "failedMessage", "The data server stand-in refuses every login."));
                break;
            case "InsertNotFound":
                var barcodes = call.Element(Tempuri + "barcodes")?.Elements().Select(e => e.Value).ToList() ?? new List<string>();
                lock (FileLock)
                {
                    File.AppendAllLines(Path.Combine(root, "notfound-received.txt"), barcodes);
                    InsertNotFoundBatches.Add(barcodes.Count);
                }

                response.Add(call.Element(Tempuri + "token"));
                break;
            default:
                Reply(context, 500, new XElement(
                    Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", method + " is not served by the data server stand-in.")));
                return;
        }

        Reply(context, 200, response);
    }

    private static void Reply(HttpListenerContext context, int status, XElement body)
    {
        var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
        byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
        context.Response.StatusCode = status;
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }

    private static void ServeFile(HttpListenerContext context, string root)
    {
        string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
        string path = Path.GetFullPath(Path.Combine(root, relative));
        if (!path.StartsWith(Path.GetFullPath(root), StringComparison.Ordinal) || !File.Exists(path))
        {
            context.Response.StatusCode = 404;
            return;
        }

        byte[] bytes = File.ReadAllBytes(path);
        context.Response.ContentType = "application/octet-stream";
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
    }
}
