using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using AppUpdate;
using Xunit;

public class UpdateTests
{
    private const string Feed = "productupdate/pcdownloader.xml";

    [Fact]
    public void ANewerVersionIsOfferedAndItsInstallerFetchedForTheWindow()
    {
        Server.Start();
        Server.Serve("productupdate/setup.msi", "installer bytes");
        Server.Serve(Feed, "<appinfo><version>99.0.0.0</version><url>" + Server.Url("product") + "</url><installer>" + Server.Url("productupdate/setup.msi") + "</installer></appinfo>");
        var offered = new ManualResetEventSlim();
        string installer = null;
        string version = null;
        try
        {
            using (var dialogs = new Dialogs())
            {
                UpdateStarter.RegisterNewInstallerCallback((path, newVersion) => { installer = path; version = newVersion; offered.Set(); });
                UpdateStarter.StartCheck();

                Assert.True(offered.Wait(30000), "no installer was offered");
                Assert.Contains("Download the new version 99.0.0.0?", dialogs.All);
                Assert.Equal("99.0.0.0", version);
                Assert.Equal("installer bytes", File.ReadAllText(installer));
            }
        }
        finally
        {
            File.Delete(Path.Combine(Server.Root, Feed));
        }
    }

    [Fact]
    public void AnInstallerNamedWithAFolderIsFetchedIntoTheTempFolder()
    {
        Server.Start();
        var site = new HttpListener();
        site.Prefixes.Add("http://localhost:18732/");
        site.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    var context = site.GetContext();
                    context.Response.AddHeader("Content-Disposition", "attachment; filename=\"updates/setup-99.msi\"");
                    context.Response.Close(Encoding.ASCII.GetBytes("installer bytes"), false);
                }
            }
            catch (System.Exception)
            {
                // The site is closed at the end of the test.
            }
        }) { IsBackground = true }.Start();
        Server.Serve(Feed, "<appinfo><version>99.0.0.0</version><url>x</url><installer>http://localhost:18732/setup</installer></appinfo>");
        try
        {
            using (new Dialogs())
            {
                var checker = new UpdateChecker();
                checker.ReadUpdateInfo();
                string installer = "";
                string version = "";

                Assert.True(checker.CheckForUpdate(ref installer, ref version));
                Assert.Equal(Path.Combine(Path.GetTempPath(), "setup-99.msi"), installer);
                Assert.Equal("installer bytes", File.ReadAllText(installer));
                File.Delete(installer);
            }
        }
        finally
        {
            site.Close();
            File.Delete(Path.Combine(Server.Root, Feed));
        }
    }

    [Fact]
    public void TheProgramsOwnVersionOffersNothing()
    {
        Server.Start();
        Server.Serve(Feed, "<appinfo><version>9.1.0.0</version><url>x</url><installer>" + Server.Url("productupdate/setup.msi") + "</installer></appinfo>");
        try
        {
            using (var dialogs = new Dialogs())
            {
                var checker = new UpdateChecker();
                checker.ReadUpdateInfo();
                string installer = "";
                string version = "";

                Assert.False(checker.CheckForUpdate(ref installer, ref version));
                Thread.Sleep(300);
                Assert.Empty(dialogs.Texts);
            }
        }
        finally
        {
            File.Delete(Path.Combine(Server.Root, Feed));
        }
    }
}
