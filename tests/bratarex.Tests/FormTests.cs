using System.IO;
using System.Linq;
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
}
