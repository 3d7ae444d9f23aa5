using System;
using System.IO;
using System.Linq;
using System.Threading;
using bratarex;
using Xunit;

public class DestinationTests
{
    private static readonly string[] DataFiles = { "price1.dat", "price2.dat", "title.dat" };

    [Fact]
    public void UsbMassStorageReadsTheAppPathAndBehindTheCheckCopiesToItsDataFolder()
    {
        string appPath = Temp.LicenseFolder(Temp.Folder(), "user7", "Secret", "LIC-123", "false");
        // old.dat must be gone afterwards: the data folder ends with exactly the three data files.
        Directory.CreateDirectory(Path.Combine(appPath, "data"));
        File.WriteAllText(Path.Combine(appPath, "data", "old.dat"), "old");
        Run.Settings(usbPath: appPath);
        using (var run = new Run().Start(DestinationType.AndroidUSBMassStorage))
        {
            Assert.Contains("SD Card Location: " + appPath, run.Status);

            run.CopyBehindLicenseCheck(DataFiles);

            Assert.True(run.Success, run.Message);
            Assert.Equal(DataFiles, Directory.GetFiles(Path.Combine(appPath, "data")).Select(Path.GetFileName).OrderBy(f => f));
            // Copies report their position as (n/3) in order. The file names may come in any
            // order, so they are sorted before comparing.
            Assert.Equal(new[] { "(1/3)", "(2/3)", "(3/3)" }, run.Copies.Select(copy => copy.Substring(copy.LastIndexOf('('))));
            Assert.Equal(DataFiles.Select(file => "Copy " + file), run.Copies.Select(copy => copy.Substring(0, copy.LastIndexOf(' '))).OrderBy(f => f));
        }
    }

    [Fact]
    public void AnAppPathWithoutLicTxtEndsTheRun()
    {
        string appPath = Temp.Folder();
        Run.Settings(usbPath: appPath);
        using (var run = new Run().Start(DestinationType.AndroidUSBMassStorage))
        {
            Assert.False(run.Success);
            // The whole message must match, not just its start.
            Assert.Equal(Path.Combine(appPath, "lic.txt") + " is not exist", run.Message);
        }
    }

    [Fact]
    public void SdCardIsTheDriveThatHoldsLicTxtAndBehindTheCheckGetsTheFiles()
    {
        using (var card = new SdCard())
        {
            // With "true" here, the status must show title search turned on.
            Temp.LicenseFolder(card.Root, "user7", "Secret", "LIC-123", "true");
            Run.Settings();
            using (var run = new Run().Start(DestinationType.SDCard))
            {
                // The server refuses the licence first; CopyBehindLicenseCheck then drives the
                // copy that follows the check.
                Assert.StartsWith("This license code is invalid", run.Message);
                Assert.Contains("SD Card Location: " + card.Root, run.Status);
                Assert.Contains("Download Title Search: True", run.Status);

                run.CopyBehindLicenseCheck(DataFiles);

                Assert.True(run.Success, run.Message);
                Assert.Equal(DataFiles, Directory.GetFiles(Path.Combine(card.Root, "data")).Select(Path.GetFileName).OrderBy(f => f));
            }
        }
    }

    [Fact]
    public void ALicTxtOfFewerThanFourLinesIsRefusedAsMisformatted()
    {
        using (var card = new SdCard())
        {
            Temp.LicenseFolder(card.Root, "user7", "Secret", "LIC-123");
            Run.Settings();
            using (var run = new Run().Start(DestinationType.SDCard))
            {
                Assert.False(run.Success);
                Assert.Contains(Path.Combine(card.Root, "lic.txt") + " does not have a correct format", run.Message);
            }
        }
    }

    [Fact]
    public void WithNoCardHoldingLicTxtTheRunSaysTheCardIsNotDetected()
    {
        Run.Settings();
        using (var run = new Run().Start(DestinationType.SDCard))
        {
            Assert.False(run.Success);
            // No SdCard is made here, so no drive holds lic.txt.
            Assert.StartsWith("Can not detect your SD card", run.Message);
        }
    }

    [Fact]
    public void PdaOverActiveSyncReadsPriceXmlAndBehindTheCheckReplacesItsDataFiles()
    {
        string pda = Temp.Folder();
        Directory.CreateDirectory(Path.Combine(pda, "Program Files", "SyvoVia"));
        File.WriteAllText(
            Path.Combine(pda, "Program Files", "SyvoVia", "price.xml"),
            "<settings><account><id>pdauser</id><pass>PdaPass</pass><license>PDA-LIC</license>" +
            "<download_title_search>False</download_title_search></account>" +
            "<local_drive><drive>\\Storage Card\\data</drive></local_drive></settings>");
        Directory.CreateDirectory(Path.Combine(pda, "Storage Card", "data"));
        File.WriteAllText(Path.Combine(pda, "Storage Card", "data", "old.dat"), "old");
        File.WriteAllLines(Path.Combine(pda, "Storage Card", "notfound.txt"), new[] { "9780000000001", "9780000000002" });
        Run.Settings();
        // The variable is process-wide, so finally clears it and later tests see no PDA.
        Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", pda);
        try
        {
            using (var run = new Run().Start(DestinationType.PDA))
            {
                Assert.StartsWith("This license code is invalid for user ID: pdauser", run.Message);
                Assert.Contains("Device Key: PDA-LIC", run.Status);
                Assert.Contains("SD Card Location: \\Storage Card\\data", run.Status);
                Temp.WaitFor(() => !File.Exists(Path.Combine(pda, "Storage Card", "notfound.txt")), "notfound.txt to be uploaded and deleted");

                run.CopyBehindLicenseCheck(DataFiles);

                Assert.True(run.Success, run.Message);
                Assert.Equal(DataFiles, Directory.GetFiles(Path.Combine(pda, "Storage Card", "data")).Select(Path.GetFileName).OrderBy(f => f));
            }

            // A price.xml without a password still goes on to the data request.
            File.WriteAllText(
                Path.Combine(pda, "Program Files", "SyvoVia", "price.xml"),
                "<settings><account><id>pdauser</id><license>PDA-LIC</license></account>" +
                "<local_drive><drive>\\Storage Card\\data</drive></local_drive></settings>");
            using (var run = new Run().Start(DestinationType.PDA))
            {
                Assert.StartsWith("This license code is invalid for user ID: pdauser", run.Message);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", null);
        }
    }

    [Fact]
    public void WithNoPdaOnActiveSyncTheRunEndsWithTheConnectError()
    {
        // The folder does not exist, so Connect throws the exact message checked below.
        Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", Path.Combine(Temp.Folder(), "absent"));
        try
        {
            Run.Settings();
            using (var run = new Run().Start(DestinationType.PDA))
            {
                Assert.False(run.Success);
                Assert.Equal("No PDA is connected through ActiveSync.", run.Message);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("RAPI_DEVICE_ROOT", null);
        }
    }

    [Fact]
    public void IPhoneUsesTheImportedAccountAndCopiesToTheCardOnlyWithCopySdCard()
    {
        var settings = bratarex.Properties.Settings.Default;
        settings.UserID = "phoneuser";
        settings.Password = "pw";
        settings.License = "PHONE-LIC";
        Run.Settings(manualInput: true);
        using (var run = new Run().Start((DestinationType)4))
        {
            Assert.StartsWith("This license code is invalid for user ID: phoneuser", run.Message);

            run.CopyBehindLicenseCheck(DataFiles);

            Assert.True(run.Success);
            Assert.Equal("Copy data files to " + Run.DataFolder + " complete.", run.Message);
            // Without copySdCard, nothing is copied to a device, and the files stay in
            // Run.DataFolder.
            Assert.Empty(run.Copies);
        }

        using (var card = new SdCard())
        {
            Temp.LicenseFolder(card.Root, "carduser", "pw", "CARD-LIC", "false");
            Run.Settings(manualInput: true, copySdCard: true);
            using (var run = new Run().Start((DestinationType)4))
            {
                // The account still comes from the settings (phoneuser), not from the card's
                // lic.txt (carduser).
                Assert.StartsWith("This license code is invalid for user ID: phoneuser", run.Message);
                Assert.Contains("SD Card Location: " + card.Root, run.Status);

                run.CopyBehindLicenseCheck(DataFiles);

                Assert.True(run.Success, run.Message);
                Assert.Equal("Update Completed. Please Soft-Reset your PDA and do a test scan.", run.Message);
                Assert.Equal(DataFiles, Directory.GetFiles(Path.Combine(card.Root, "data")).Select(Path.GetFileName).OrderBy(f => f));
            }
        }
    }

    [Fact]
    public void TheRemainingTimeCountsDownEverySecondDuringACopyAndStopsWithTheRun()
    {
        string appPath = Temp.LicenseFolder(Temp.Folder(), "user7", "Secret", "LIC-123", "false");
        Run.Settings(usbPath: appPath);
        using (var run = new Run().Start(DestinationType.AndroidUSBMassStorage))
        {
            // Each copy sleeps 800 ms, so three copies take about 2.4 seconds, long enough for the
            // once-a-second tick to fire.
            run.OnCopy = () => Thread.Sleep(800);
            run.CopyBehindLicenseCheck(DataFiles);

            // One estimate comes from the copy loop at the third file; the rest are the ticks.
            Assert.True(run.RemainingTimes.Count >= 2, "ticks: " + run.RemainingTimes.Count);

            run.Manager.Stop(true, "stop");
            // This wait lets any tick already under way finish before the count is taken.
            Thread.Sleep(1200);
            int afterStop = run.RemainingTimes.Count;
            // No estimate may be added in the 1.5 seconds after the stop.
            Thread.Sleep(1500);
            Assert.Equal(afterStop, run.RemainingTimes.Count);
        }
    }
}
