using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using bratarex;
using DownloadHelper;
using Xunit;

public class DataRequestTests
{
    [Fact]
    public void TheDataServerRefusesTheLicenseAndTheRunFailsWithItsText()
    {
        string appPath = Temp.LicenseFolder(Temp.Folder(), "user7", "Secret", "LIC-123", "false");
        Run.Settings(usbPath: appPath);
        using (var run = new Run().Start(DestinationType.AndroidUSBMassStorage))
        {
            Assert.False(run.Success);
            // RequestFiles throws the server's refusal text, which becomes the run's message.
            Assert.StartsWith("This license code is invalid for user ID: user7", run.Message);
            Assert.Contains("User ID: user7", run.Status);
            Assert.Contains("Device Key: LIC-123", run.Status);
        }
    }

    [Fact]
    public void BehindTheLicenseCheckTheListedFilesAreFetchedIntoTheDataFolderWithProgress()
    {
        Server.Start();
        var entries = new[] { "price1.dat", "price2.dat", "title.dat" }.Select(name =>
        {
            // Each body is 100,000 'x' plus the name. For example, price1.dat is 100,010 bytes,
            // the size listed for it.
            Server.Serve("data/" + name, new string('x', 100000) + name);
            return new FileEntry { Name = name, Url = Server.Url("data/" + name), Size = 100000 + name.Length };
        }).ToArray();
        string folder = Path.Combine(Temp.Folder(), "data");
        var progress = new List<string>();
        var ended = new ManualResetEventSlim();
        bool ok = false;
        var downloader = new FileDownloader(folder);
        downloader.AddStatusHandler(text => { });
        // Progress arrives on the fetch thread, hence the lock.
        downloader.AddProgressHandler((current, total, file, kbps) => { lock (progress) progress.Add(Path.GetFileName(file) + " " + current + "/" + total); });
        downloader.AddCompletedHandler((success, text) => { ok = success; ended.Set(); });

        downloader.FetchFiles(entries);

        // The 30-second cap makes a hung fetch fail the test instead of blocking it.
        Assert.True(ended.Wait(30000));
        Assert.True(ok);
        foreach (var entry in entries)
        {
            Assert.Equal(File.ReadAllText(Path.Combine(Server.Root, "data", entry.Name)), File.ReadAllText(Path.Combine(folder, entry.Name)));
            // Each file's last report reaches its full size, such as 100010/100010 for price1.dat.
            Assert.Contains(entry.Name + " " + entry.Size + "/" + entry.Size, progress);
        }
    }

    [Fact]
    public void AFileThatCanNotBeFetchedEndsTheFetchWithAnError()
    {
        Server.Start();
        string folder = Temp.Folder();
        var ended = new ManualResetEventSlim();
        string message = null;
        var downloader = new FileDownloader(folder);
        downloader.AddProgressHandler((current, total, file, kbps) => { });
        downloader.AddCompletedHandler((success, text) => { message = success ? "success" : text; ended.Set(); });

        downloader.FetchFiles(new[] { new FileEntry { Name = "missing.dat", Url = Server.Url("data/missing.dat"), Size = 10 } });

        Assert.True(ended.Wait(30000));
        Assert.StartsWith("Can not download missing.dat", message);
        // A failed file must not be left behind in the data folder.
        Assert.False(File.Exists(Path.Combine(folder, "missing.dat")));
    }

    [Fact]
    public void NotFoundBarcodesReachTheLiveServiceInBatchesOfTwentyAndTheCardCopyIsDeleted()
    {
        using (var card = new SdCard())
        {
            Temp.LicenseFolder(card.Root, "user7", "Secret", "LIC-123", "false");
            // There are 45 numbers padded with spaces. They must reach the server trimmed and in
            // order, in batches of 20, 20 and 5.
            File.WriteAllLines(Path.Combine(card.Root, "notfound.txt"), Enumerable.Range(1000, 45).Select(n => " " + n + " "));
            Run.Settings();
            // The batch list is shared across runs, so it is cleared under its lock before this
            // run.
            lock (DataServer.InsertNotFoundBatches) DataServer.InsertNotFoundBatches.Clear();
            File.Delete(Path.Combine(Server.Root, "notfound-received.txt"));

            using (new Run().Start(DestinationType.SDCard))
            {
                // The card copy being deleted is the sign that the upload has finished.
                Temp.WaitFor(() => !File.Exists(Path.Combine(card.Root, "notfound.txt")), "notfound.txt to be deleted");
            }

            Assert.Equal(new[] { 20, 20, 5 }, DataServer.InsertNotFoundBatches);
            Assert.Equal(
                Enumerable.Range(1000, 45).Select(n => n.ToString()),
                File.ReadAllLines(Path.Combine(Server.Root, "notfound-received.txt")));
        }
    }
}
