using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Settings = bratarex.Properties.Settings;

public class FormTests
{
    [Fact]
    public void StartRestoresSettingsAndShowsTheFirstRunNoticeOnTheFirstThreeStarts()
    {
        Settings.Default.FirstRun = "2";
        Settings.Default.Device = 1;
        Settings.Default.PDASetting = 1;
        Settings.Default.AndroidSetting = 1;
        Settings.Default.DownloadNonMedia = false;
        Settings.Default.Save();
        Settings.Default.Reload();

        using (var dialogs = new Dialogs())
        {
            using (var window = new Window())
            {
                Assert.Equal("Data Downloader v 9.1 Build: 0.0", window.Form.Text);
                Assert.True(window.Checked("_rbPDA"));
                Assert.True(window.Checked("_rbFromPDA"));
                Assert.True(window.Checked("_rbAndroidUSBMassStorage"));
                Assert.False(window.Get<CheckBox>("chkNonMedia").Checked);
                Temp.WaitFor(() => dialogs.Texts.Count == 1, "the first-run notice");
                Assert.StartsWith("!!!!!!PLEASE READ FIRST!!!!!!", dialogs.All);
            }

            Settings.Default.Reload();
            Assert.Equal("3", Settings.Default.FirstRun);
            using (new Window())
            {
                System.Threading.Thread.Sleep(500);
                Assert.Single(dialogs.Texts);
            }
        }
    }

    [Fact]
    public void SettingsChosenInTheWindowAreSavedOnStartAndRestoredAtTheNextStart()
    {
        Settings.Default.FirstRun = "3";
        Settings.Default.ManualInput = false;
        string appPath = Temp.Folder();
        using (var dialogs = new Dialogs())
        {
            using (var window = new Window())
            {
                window.Check("_rbAndroid");
                window.Check("_rbAndroidUSBMassStorage");
                window.Check("_rbFromPDA");
                window.Get<CheckBox>("chkMedia").Checked = false;
                window.Get<CheckBox>("chkTitleSearch").Checked = true;
                window.Get<TextBox>("_txtUSBMassStorage").Text = appPath;
                window.Start();
                Assert.Contains(Path.Combine(appPath, "lic.txt") + " is not exist", window.StatusLines);
            }

            Settings.Default.Reload();
            using (var window = new Window())
            {
                Assert.True(window.Checked("_rbAndroid"));
                Assert.True(window.Checked("_rbAndroidUSBMassStorage"));
                Assert.True(window.Checked("_rbFromPDA"));
                Assert.False(window.Get<CheckBox>("chkMedia").Checked);
                Assert.True(window.Get<CheckBox>("chkTitleSearch").Checked);
                Assert.Equal(appPath, window.Get<TextBox>("_txtUSBMassStorage").Text);
            }
        }
    }

    [Fact]
    public void EachDeviceEnablesOnlyItsOwnGroupAndTheAppPathFollowsUsbMassStorage()
    {
        Settings.Default.FirstRun = "3";
        using (var window = new Window())
        {
            foreach (var device in new[] { "_rbAndroid", "_rbPDA", "_rbiPhone" })
            {
                window.Check(device);
                Assert.Equal(device == "_rbAndroid", window.Get<GroupBox>("_groupAndroid").Enabled);
                Assert.Equal(device == "_rbPDA", window.Get<GroupBox>("_groupPDA").Enabled);
                Assert.Equal(device == "_rbiPhone", window.Get<GroupBox>("_groupiPhone").Enabled);
            }

            window.Check("_rbAndroid");
            window.Check("_rbAndroidUSBMassStorage");
            Assert.True(window.Get<TextBox>("_txtUSBMassStorage").Enabled);
            window.Check("_rbAndroidMTP");
            Assert.False(window.Get<TextBox>("_txtUSBMassStorage").Enabled);
        }
    }

    [Fact]
    public void AboutShowsTheVersionAndExitOrClosingTheWindowStopsTheRun()
    {
        Settings.Default.FirstRun = "3";
        Settings.Default.ManualInput = false;
        using (var dialogs = new Dialogs())
        {
            using (var window = new Window())
            {
                window.Get<MenuItem>("mnuAbout").PerformClick();
                Assert.Contains("Data Downloader Version: 9.1\r\nBuild: 0.0\r\nCopyright 2005-2013 SyvoVia Inc. All Rights Reserved.", dialogs.All);

                var worker = AccountWorkerOfARun(window);
                window.Get<MenuItem>("mnuExit").PerformClick();
                Assert.True(window.Form.IsDisposed);
                Assert.True(worker.CancellationPending);
            }

            using (var window = new Window())
            {
                var worker = AccountWorkerOfARun(window);
                window.Form.Close();
                Assert.True(worker.CancellationPending);
            }
        }
    }

    [Fact]
    public void ImportLicTxtFillsInTheAccountAndSavesIt()
    {
        Settings.Default.FirstRun = "3";
        Settings.Default.UserID = Settings.Default.Password = Settings.Default.License = "";
        Settings.Default.Save();
        string licTxt = Path.Combine(Temp.LicenseFolder(Temp.Folder(), "importuser", "ImportPass", "IMPORT-LIC"), "lic.txt");
        // Mono's dialog opens in the folder it last showed; an earlier run's may be gone.
        typeof(FileDialog).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Path.GetDirectoryName(licTxt) });
        using (var window = new Window())
        using (new System.Threading.Timer(_ => ChooseInOpenFileDialog(licTxt), null, 100, 100))
        {
            window.Check("_rbiPhone");
            window.Get<Button>("_btnImport").PerformClick();
            Assert.Equal("importuser", window.Get<TextBox>("_txtUserID").Text);
            Assert.Equal("ImportPass", window.Get<TextBox>("_txtPassword").Text);
            Assert.Equal("IMPORT-LIC", window.Get<TextBox>("_txtLicense").Text);
        }

        Settings.Default.Reload();
        Assert.Equal(new[] { "importuser", "ImportPass", "IMPORT-LIC" }, new[] { Settings.Default.UserID, Settings.Default.Password, Settings.Default.License });
    }

    /// <summary>Runs from an app path without lic.txt, so the window holds a downloader.</summary>
    private static BackgroundWorker AccountWorkerOfARun(Window window)
    {
        window.Check("_rbAndroid");
        window.Check("_rbAndroidUSBMassStorage");
        window.Get<TextBox>("_txtUSBMassStorage").Text = Temp.Folder();
        window.Start();
        var downloader = window.Get<DataFileDownloader.DataFileDownloadManager>("downloader");
        var worker = (BackgroundWorker)downloader.GetType().GetField("accountWorker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(downloader);
        Assert.False(worker.CancellationPending);
        return worker;
    }

    /// <summary>Types the path in the open-file dialog's file name box and presses Open, as a user does.</summary>
    private static void ChooseInOpenFileDialog(string path)
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList())
        {
            object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Func<string, Control> control = name => (Control)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            form.BeginInvoke((Action)(() =>
            {
                if (form.Visible)
                {
                    control("fileNameComboBox").Text = path;
                    ((Button)control("openSaveButton")).PerformClick();
                }
            }));
        }
    }
}
