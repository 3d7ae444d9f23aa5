using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using bratarex;
using DataFileDownloader;
using Xunit;

// The tests share the settings, the data folder and one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

internal static class Program
{
    // The test assembly is an exe so that it can stand as the entry assembly that Form1 reads.
    private static void Main()
    {
    }
}

/// <summary>The data server stand-in, started once for the whole run at the configured address.</summary>
internal static class Server
{
    internal static readonly string Root = Temp.Folder();

    static Server()
    {
        DataServer.Start(DataServer.DefaultPrefix, Root);
    }

    /// <summary>
    /// Makes sure that the stand-in runs, and points the update feed at it as the program's own
    /// config does (a reload of the settings forgets it).
    /// </summary>
    internal static void Start()
    {
        bratarex.Properties.Settings.Default["UpdateFeedUrl"] = Url("productupdate/pcdownloader.xml");
    }

    internal static string Url(string path)
    {
        return DataServer.DefaultPrefix + path;
    }

    internal static void Serve(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, path)));
        File.WriteAllText(Path.Combine(Root, path), text);
    }
}

internal static class Temp
{
    internal static string Folder()
    {
        string path = Path.Combine(Path.GetTempPath(), "bratarex-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    internal static string LicenseFolder(string folder, params string[] lines)
    {
        Directory.CreateDirectory(folder);
        File.WriteAllLines(Path.Combine(folder, "lic.txt"), lines);
        return folder;
    }

    internal static void WaitFor(Func<bool> condition, string what)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out waiting for " + what);
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}

/// <summary>
/// Answers every message box, on any thread, and keeps what each one said.
/// </summary>
internal sealed class Dialogs : IDisposable
{
    internal readonly List<string> Texts = new List<string>();
    private readonly HashSet<Form> answered = new HashSet<Form>();
    private readonly System.Threading.Timer timer;
    private readonly DialogResult answer;

    internal Dialogs(DialogResult answer = DialogResult.Yes)
    {
        this.answer = answer;
        this.timer = new System.Threading.Timer(_ => this.AnswerOpenBoxes(), null, 100, 100);
    }

    internal string All
    {
        get { lock (this.Texts) return string.Join("\n", this.Texts); }
    }

    private void AnswerOpenBoxes()
    {
        try
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                if (!this.answered.Add(box))
                {
                    continue;
                }

                var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (this.Texts)
                {
                    this.Texts.Add(box.Text + ": " + text?.GetValue(box));
                }

                box.BeginInvoke((Action)(() => box.DialogResult = this.answer));
            }
        }
        catch (InvalidOperationException)
        {
            // The list of open forms changed while it was read; the next tick reads it again.
        }
    }

    public void Dispose()
    {
        this.timer.Dispose();
    }
}

/// <summary>A run of DataFileDownloadManager with every handler that Form1 attaches.</summary>
internal sealed class Run : IDisposable
{
    internal static readonly string DataFolder = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.Personal), "astdownloader", "data");

    internal readonly DataFileDownloadManager Manager = new DataFileDownloadManager();
    internal readonly List<string> Status = new List<string>();
    internal readonly List<string> Copies = new List<string>();
    internal readonly List<long> RemainingTimes = new List<long>();
    internal Action OnCopy = () => { };
    internal bool Success;
    internal string Message;
    private readonly ManualResetEventSlim ended = new ManualResetEventSlim();

    internal Run()
    {
        // Without a window, the account worker reports back on the thread pool.
        SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
        Server.Start();
        this.Manager.AddStatusMessageHandler(text => { lock (this.Status) this.Status.Add(text); });
        this.Manager.AddCompletedHandler((ok, text) => { this.Success = ok; this.Message = text; this.ended.Set(); });
        this.Manager.AddAccountInformationHandler((user, password, license, titleSearch) => { });
        this.Manager.AddDownloadStartedHandler((size, count) => { });
        this.Manager.AddDownloadProgressHandler((current, total, file, kbps) => { });
        this.Manager.AddCopyProgressHandler((current, total, file) =>
        {
            lock (this.Copies) this.Copies.Add("Copy " + file + " (" + current + "/" + total + ")");
            this.OnCopy();
        });
        this.Manager.AddRemainingTimeHandler(seconds => { lock (this.RemainingTimes) this.RemainingTimes.Add(seconds); });
    }

    internal static void Settings(bool manualInput = false, string usbPath = "", bool copySdCard = false)
    {
        var settings = bratarex.Properties.Settings.Default;
        settings.ManualInput = manualInput;
        settings.USBMassStorage = usbPath;
        settings.CopySDCard = copySdCard;
        settings.DownloadMedia = true;
        settings.DownloadNonMedia = true;
        settings.DownloadTitleSearch = false;
    }

    internal Run Start(DestinationType destination)
    {
        this.Manager.Start(destination);
        this.WaitForEnd();
        return this;
    }

    /// <summary>
    /// Begins behind the licence check: data files stand in the computer's data folder, and the
    /// run goes on as it does once the file downloader reports them fetched.
    /// </summary>
    internal void CopyBehindLicenseCheck(params string[] files)
    {
        Directory.CreateDirectory(DataFolder);
        foreach (var file in files)
        {
            File.WriteAllText(Path.Combine(DataFolder, file), "data of " + file);
        }

        typeof(DataFileDownloadManager)
            .GetMethod("OnDownloaderCompleted", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(this.Manager, new object[] { true, "Download " + files.Length + " data files complete." });
        this.WaitForEnd();
    }

    internal void WaitForEnd()
    {
        Assert.True(this.ended.Wait(TimeSpan.FromSeconds(30)), "the run did not end");
        this.ended.Reset();
    }

    public void Dispose()
    {
        this.Manager.Stop(true, "end of test");
    }
}

/// <summary>
/// A loop-mounted file system image plays the SD card; DriveInfo lists it like a card. Mounting
/// needs root, as CI has.
/// </summary>
internal sealed class SdCard : IDisposable
{
    internal readonly string Root = Temp.Folder();
    private readonly string image = Path.Combine(Path.GetTempPath(), "bratarex-tests", Guid.NewGuid().ToString("N") + ".img");

    internal SdCard()
    {
        using (var file = File.Create(this.image))
        {
            file.SetLength(8 * 1024 * 1024);
        }

        Execute("mkfs.ext2", "-q -F " + this.image);
        Execute("mount", "-o loop " + this.image + " " + this.Root);
    }

    private static void Execute(string program, string arguments)
    {
        using (var process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
        {
            process.WaitForExit();
            Assert.True(process.ExitCode == 0, program + " " + arguments + " failed");
        }
    }

    public void Dispose()
    {
        Execute("umount", this.Root);
        File.Delete(this.image);
    }
}

/// <summary>The main window, built by reflection as Main builds it, and shown.</summary>
internal sealed class Window : IDisposable
{
    internal readonly Form Form;

    static Window()
    {
        // Under the test host no assembly is the entry assembly, which Form1 reads; running this
        // one's empty Main makes it so.
        AppDomain.CurrentDomain.ExecuteAssembly(typeof(Program).Assembly.Location);
    }

    internal Window()
    {
        Server.Start();
        this.Form = (Form)Activator.CreateInstance(typeof(Form1), true);

        // As under Application.Run, workers report back to the window's thread, which the tests
        // pump while they wait. (Mono's own context for this is bound to the first thread that
        // made one, and xunit runs tests on several threads.)
        SynchronizationContext.SetSynchronizationContext(new WindowContext(this.Form));
        this.Form.Show();
        Application.DoEvents();
    }

    internal T Get<T>(string field)
    {
        return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
    }

    internal bool Checked(string radioButton)
    {
        return this.Get<RadioButton>(radioButton).Checked;
    }

    internal void Check(string radioButton)
    {
        this.Get<RadioButton>(radioButton).Checked = true;
        Application.DoEvents();
    }

    internal string[] StatusLines
    {
        get { return this.Get<ListBox>("_lstStatus").Items.Cast<string>().ToArray(); }
    }

    /// <summary>Presses Start and waits until the run has ended and Start is enabled again.</summary>
    internal void Start()
    {
        // A message box's loop leaves Mono's own context on this thread; the run reports here.
        SynchronizationContext.SetSynchronizationContext(new WindowContext(this.Form));
        int before = this.StatusLines.Length;
        this.Get<Button>("_btnDownload").PerformClick();
        Temp.WaitFor(
            () => this.Get<Button>("_btnDownload").Enabled && this.StatusLines.Skip(before).Any(line => line.StartsWith("Download data file")),
            "the end of the run");
    }

    public void Dispose()
    {
        this.Form.Close();
        this.Form.Dispose();
    }
}

internal sealed class WindowContext : SynchronizationContext
{
    private readonly Control window;

    internal WindowContext(Control window)
    {
        this.window = window;
    }

    public override void Post(SendOrPostCallback callback, object state)
    {
        this.window.BeginInvoke(callback, state);
    }

    public override SynchronizationContext CreateCopy()
    {
        return this;
    }
}
