using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bratarex;
using DataFileDownloader;
using MtpSharp;
using Xunit;
using Settings = bratarex.Properties.Settings;

public class MtpTests : IDisposable
{
    private readonly string runtimeFolder = Temp.Folder();
    private readonly string storage;

    public MtpTests()
    {
        // A folder tree laid out as gvfs mounts MTP phones plays the phone.
        this.storage = Path.Combine(this.runtimeFolder, "gvfs", "mtp:host=Acme_Phone_123", "Internal shared storage");
        Directory.CreateDirectory(Path.Combine(this.runtimeFolder, "gvfs", "mtp:host=Acme_Phone_123", "SD card"));
        Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", this.runtimeFolder);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", null);
    }

    [Fact]
    public void MtpSharpListsDevicesStoragesAndObjectsWithFlagsAndDate()
    {
        Directory.CreateDirectory(Path.Combine(this.storage, "Music"));
        File.WriteAllText(Path.Combine(this.storage, "Music", "song.mp3"), "mp3");
        File.WriteAllText(Path.Combine(this.storage, "Music", "notes.txt"), "txt");
        File.SetLastWriteTime(Path.Combine(this.storage, "Music", "notes.txt"), new DateTime(2013, 5, 6, 7, 8, 9));

        using (var manager = new DeviceManager())
        {
            var device = manager.Cast<Device>().Single();
            Assert.Equal("Acme_Phone_123", device.Name);
            var storages = device.Cast<Storage>().ToList();
            Assert.Equal(new[] { "Internal shared storage", "SD card" }, storages.Select(s => s.Name));
            Assert.True(storages[0].isFolder());

            var music = storages[0].Cast<Storage>().Single();
            Assert.Equal("Music", music.Name);
            var objects = music.Cast<Storage>().ToList();
            Assert.Equal(new[] { "notes.txt", "song.mp3" }, objects.Select(o => o.Name));
            Assert.True(objects[0].isDataFile() && !objects[0].isAudioFile() && !objects[0].isFolder());
            Assert.True(objects[1].isAudioFile() && !objects[1].isDataFile());
            Assert.Equal(new DateTime(2013, 5, 6, 7, 8, 9), objects[0].GetDate());
            Assert.Empty(objects[0].Cast<Storage>());
        }
    }

    [Fact]
    public void MediaDeviceReadsTheAccountUploadsNotFoundAndBehindTheCheckFillsTheDataFolder()
    {
        string app = Temp.LicenseFolder(Path.Combine(this.storage, "syvovia"), "phoneuser", "Secret", "MTP-LIC", "false");
        File.WriteAllLines(Path.Combine(app, "notfound.txt"), new[] { "111", "222" });
        Directory.CreateDirectory(Path.Combine(app, "data"));
        File.WriteAllText(Path.Combine(app, "data", "old.dat"), "old");
        Run.Settings();

        DataFileDownloadManager.InitializeMtpDevice();
        using (var run = new Run().Start(DestinationType.AndroidMTP))
        {
            Assert.StartsWith("This license code is invalid for user ID: phoneuser", run.Message);
            Assert.Contains("Device Key: MTP-LIC", run.Status);
            Assert.False(File.Exists(Path.Combine(app, "notfound.txt")));

            run.CopyBehindLicenseCheck("price1.dat", "price2.dat");

            Assert.True(run.Success, run.Message);
            Assert.Equal(new[] { "price1.dat", "price2.dat" }, Directory.GetFiles(Path.Combine(app, "data")).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Equal(2, run.Copies.Count);
        }
    }

    [Fact]
    public void WithNoPhoneMediaDeviceSaysSoAndSwitchesToUsbMassStorage()
    {
        Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", Temp.Folder());
        Settings.Default.FirstRun = "3";
        Settings.Default.ManualInput = false;
        using (var dialogs = new Dialogs())
        using (var window = new Window())
        {
            window.Check("_rbAndroid");
            window.Check("_rbAndroidMTP");

            window.Get<Button>("_btnDownload").PerformClick();

            Assert.Contains("Can not connect Android by media device", dialogs.All);
            Assert.True(window.Checked("_rbAndroidUSBMassStorage"));
            Assert.False(window.Get<RadioButton>("_rbAndroidMTP").Enabled);
        }
    }

    [Fact]
    public void PdaModeStartDoesNotProbeThePhone()
    {
        Environment.SetEnvironmentVariable("XDG_RUNTIME_DIR", Temp.Folder());
        Settings.Default.FirstRun = "3";
        Settings.Default.ManualInput = false;
        Settings.Default.AndroidSetting = 0;
        Settings.Default.PDASetting = 1;
        Settings.Default.Device = 1;
        using (var dialogs = new Dialogs())
        using (var window = new Window())
        {
            Assert.True(window.Checked("_rbAndroidMTP"));

            window.Start();

            Assert.DoesNotContain("Can not connect Android", dialogs.All);
            Assert.Contains("No PDA is connected through ActiveSync.", window.StatusLines);
            Assert.True(window.Checked("_rbAndroidMTP"));
        }
    }
}
