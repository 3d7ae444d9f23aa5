/*
 * Drives a data-file update: it gets account credentials from a PDA, a card, an MTP device or
 * saved settings, has a downloader fetch files into a local data folder, then copies them to the
 * chosen destination. Start picks the credential source, and a worker's completion, or a direct
 * call for MTP and manual input, leads to StartDownload, which builds the downloader. The
 * downloader's completion callback starts the copy. Each outcome reaches callers through the
 * completed delegate, alongside the status, progress and remaining-time delegates they register.
 * Lines from a notfound.txt beside the credentials are uploaded in batches on their own worker.
 */
namespace DataFileDownloader
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using bratarex;
    using bratarex.com.telvanor.www1;
    using bratarex.Properties;
    using static DownloadEvents.DownloaderCallbacks;

    /// <summary>
    /// Holds one update run at a time in its fields. Each Start replaces the account worker, and
    /// each StartDownload replaces the downloader, so state from an earlier run is overwritten
    /// rather than reset.
    /// </summary>
    internal class DataFileDownloadManager
    {
        /// <summary>
        /// Lives in the user's Personal folder and is created by the constructor if absent. Local
        /// copies of lic.txt and notfound.txt fetched from an MTP device or PDA land here, and the
        /// data folder sits beneath it.
        /// </summary>
        private readonly string workFolder = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            "astdownloader");

        /// <summary>
        /// Receives per-file download progress, forwarded unchanged from the downloader by
        /// OnDownloaderProgress.
        /// </summary>
        private ProgressHandler downloadProgress;

        /// <summary>
        /// Start and StartDownload invoke this directly with no null test, so a status handler has
        /// to be added before Start is called.
        /// </summary>
        private StatusHandler statusMessage;

        /// <summary>
        /// Receives the final result as a success flag and a message. It is raised on an
        /// account-read failure, a download failure, the copy result, a manual-mode finish without
        /// a card copy, or Stop with a failure.
        /// </summary>
        private FinishedHandler completed;

        /// <summary>
        /// Gets the user id, password, device key and combined title-search flag just before the
        /// file request is made.
        /// </summary>
        private StartDownloadHandler accountInformation;

        /// <summary>
        /// Filled, together with the next three fields, by ReadLicenseFile, ReadPriceXml or
        /// LoadManualSettings, depending on the credential source.
        /// </summary>
        private string userId;

        private string password;

        private string license;

        private bool titleSearch;

        /// <summary>
        /// A new instance is made in each DownloadDataFiles call. Stop reaches it only once it
        /// exists, through the null-conditional call.
        /// </summary>
        private DownloadHelper.FileDownloader downloader;

        /// <summary>
        /// A new worker is made in each Start. Its CancellationPending flag also ends the PDA
        /// connection wait and the remaining-time loop, so Stop's CancelAsync ends those loops too.
        /// </summary>
        private BackgroundWorker accountWorker;

        /// <summary>
        /// For SDCard, this is the drive found holding lic.txt. For USB mass storage, it is the
        /// USBMassStorage setting. The copy target is this path plus "data".
        /// </summary>
        private string sdCardLocation;

        private DestinationType destination;

        /// <summary>
        /// Static and set only by InitializeMtpDevice, which has to run before Start with the
        /// AndroidMTP destination, because Start uses this field without a null test.
        /// </summary>
        private static MtpPhone mtpDevice;

        /// <summary>
        /// Static, and set by each constructor to the work folder plus "data". Start empties it,
        /// the downloader writes into it, and CopyDataFiles copies every file it holds.
        /// </summary>
        private static string dataFolder;

        private BackgroundWorker copyWorker;

        private CopyProgressHandler copyProgress;

        /// <summary>
        /// Carries the total byte size and file count that RequestFiles reports, raised once the
        /// request has returned.
        /// </summary>
        internal delegate void DownloadStartedHandler(long totalFilesSize, int totalFilesNumber);

        private RemainingTimeHandler remainingTime;

        /// <summary>
        /// Created only in GetInformationFromPda. The PDA delete and copy steps in CopyDataFiles
        /// and OnUploadNotFoundCompleted rely on that path having run first.
        /// </summary>
        private class_rapi rapi;

        /// <summary>
        /// Set by both the connect and disconnect callbacks. It wakes the wait in
        /// GetInformationFromPda, which then checks isConnected to tell the two apart.
        /// </summary>
        private System.Threading.AutoResetEvent connectionEvent;

        /// <summary>
        /// For a PDA, this is the local_drive value from price.xml. For MTP, it is the work folder.
        /// When non-empty, StartDownload reports it instead of sdCardLocation.
        /// </summary>
        private string deviceLocation;

        /// <summary>
        /// Shared without a lock between the copy loop, which sets it after each file, and the
        /// remaining-time worker, which caps it, decrements it and reports it every second.
        /// </summary>
        private long remainingSeconds;

        /// <summary>
        /// Receives the line that follows the title-search flag in lic.txt, or null when the file
        /// has no such line.
        /// </summary>
        private string licenseExtra;

        internal delegate void RemainingTimeHandler(long remainingTime);

        private DownloadStartedHandler downloadStarted;

        /// <summary>
        /// current is the 1-based index of the file about to be copied and total is the file count,
        /// not byte counts.
        /// </summary>
        internal delegate void CopyProgressHandler(
            long current,
            long total,
            string fileName);

        internal string UserID
        {
            get
            {
                return this.userId;
            }
        }

        internal string Password
        {
            get
            {
                return this.password;
            }
        }

        /// <summary>
        /// The device key handed to the downloader and the web service is the license value read
        /// from the credential source.
        /// </summary>
        internal string GetDeviceKey()
        {
            return this.license;
        }

        /// <summary>
        /// Adds without a lock. It builds a combined delegate from the value just read and stores
        /// it only if the field still holds that value. If another thread changed the field
        /// meanwhile, CompareExchange returns the newer value and the loop retries with it, so no
        /// concurrent add or remove is lost.
        /// </summary>
        internal void AddDownloadProgressHandler(
            ProgressHandler handler)
        {
            ProgressHandler current = this.downloadProgress;
            while (true)
            {
                ProgressHandler expected = current;
                ProgressHandler combined = (ProgressHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<ProgressHandler>(ref this.downloadProgress, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap retry as the add method. Delegate.Remove leaves the list
        /// unchanged when the handler is absent, and yields null when the last handler is removed.
        /// </summary>
        internal void RemoveDownloadProgressHandler(
            ProgressHandler handler)
        {
            ProgressHandler current = this.downloadProgress;
            while (true)
            {
                ProgressHandler expected = current;
                ProgressHandler combined = (ProgressHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<ProgressHandler>(ref this.downloadProgress, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same lock-free combine-and-swap loop as AddDownloadProgressHandler, applied to
        /// the status delegate.
        /// </summary>
        internal void AddStatusMessageHandler(
            StatusHandler handler)
        {
            StatusHandler current = this.statusMessage;
            while (true)
            {
                StatusHandler expected = current;
                StatusHandler combined = (StatusHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<StatusHandler>(ref this.statusMessage, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same lock-free removal loop as RemoveDownloadProgressHandler, for the status
        /// delegate.
        /// </summary>
        internal void RemoveStatusMessageHandler(
            StatusHandler handler)
        {
            StatusHandler current = this.statusMessage;
            while (true)
            {
                StatusHandler expected = current;
                StatusHandler combined = (StatusHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<StatusHandler>(ref this.statusMessage, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap add loop, for the completion delegate.
        /// </summary>
        internal void AddCompletedHandler(
            FinishedHandler handler)
        {
            FinishedHandler current = this.completed;
            while (true)
            {
                FinishedHandler expected = current;
                FinishedHandler combined = (FinishedHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<FinishedHandler>(ref this.completed, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap remove loop, for the completion delegate.
        /// </summary>
        internal void RemoveCompletedHandler(
            FinishedHandler handler)
        {
            FinishedHandler current = this.completed;
            while (true)
            {
                FinishedHandler expected = current;
                FinishedHandler combined = (FinishedHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<FinishedHandler>(ref this.completed, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap add loop, for the account-information delegate that
        /// StartDownload raises.
        /// </summary>
        internal void AddAccountInformationHandler(
            StartDownloadHandler handler)
        {
            StartDownloadHandler current = this.accountInformation;
            while (true)
            {
                StartDownloadHandler expected = current;
                StartDownloadHandler combined = (StartDownloadHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<StartDownloadHandler>(ref this.accountInformation, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap remove loop, for the account-information delegate.
        /// </summary>
        internal void RemoveAccountInformationHandler(
            StartDownloadHandler handler)
        {
            StartDownloadHandler current = this.accountInformation;
            while (true)
            {
                StartDownloadHandler expected = current;
                StartDownloadHandler combined = (StartDownloadHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<StartDownloadHandler>(ref this.accountInformation, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Only the work folder is created here. The data folder path is computed but not created.
        /// Because dataFolder is static, every new instance resets it to this same path.
        /// </summary>
        internal DataFileDownloadManager()
        {
            if (!Directory.Exists(this.workFolder))
            {
                Directory.CreateDirectory(this.workFolder);
            }

            dataFolder = System.IO.Path.Combine(this.workFolder, "data");
        }

        internal static void InitializeMtpDevice()
        {
            mtpDevice = new MtpPhone();
        }

        /// <summary>
        /// Deletes every file, and every subdirectory recursively, but keeps the directory itself.
        /// A missing directory leaves nothing to do after the console line.
        /// </summary>
        private static void EmptyDirectory(
            DirectoryInfo directory)
        {
            Console.WriteLine("Empty " + directory.FullName);

            if (!Directory.Exists(directory.FullName))
            {
                return;
            }

            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                subDirectory.Delete(true);
            }
        }

        /// <summary>
        /// The data folder is cleared first, so the later copy sends only files from this run. The
        /// chosen destination is stored because the copy and cleanup steps branch on it.
        /// </summary>
        internal void Start(
            DestinationType destination)
        {
            EmptyDirectory(new DirectoryInfo(dataFolder));
            this.destination = destination;
            // A fresh worker per call means handlers attached in an earlier Start do not fire
            // again here.
            this.accountWorker = new BackgroundWorker();
            this.accountWorker.WorkerSupportsCancellation = true;
            this.accountWorker.WorkerReportsProgress = true;
            this.statusMessage("Getting account information.  Please wait...");

            // With manual input, no device is read and no worker runs. The download starts on the
            // calling thread with the saved settings. An SD card location is looked up only when
            // CopySDCard is set, and the copy then goes to that card as for the SDCard destination.
            if (Settings.Default.ManualInput)
            {
                this.LoadManualSettings();

                if (Settings.Default.CopySDCard)
                {
                    // Searches for a drive holding lic.txt, passing the ManualInput setting, which
                    // is true on this path.
                    this.sdCardLocation = SdCardFinder
                        .FindDriveWithFile(
                            "lic.txt",
                            Settings.Default.ManualInput);
                    // The destination is overwritten so that OnDownloaderCompleted and
                    // CopyDataFiles treat this run as a card copy, whatever the caller passed.
                    this.destination = DestinationType.SDCard;
                }

                this.StartDownload();
                return;
            }

            // The PDA, SDCard and USB mass-storage sources are read on the worker. MTP is read on
            // the calling thread and then goes straight to the shared completion handler.
            switch (destination)
            {
                case DestinationType.PDA:
                    this.accountWorker.DoWork += new DoWorkEventHandler(
                        this.GetInformationFromPda);
                    break;
                case DestinationType.SDCard:
                    this.accountWorker.DoWork += new DoWorkEventHandler(
                        this.GetInformationFromSdCard);
                    break;
                case DestinationType.AndroidMTP:
                    mtpDevice.SelectAppFolder("syvovia");
                    var information = this.GetInformationFromMtpDevice();
                    // Hand-built arguments carry the result pair with no error and no
                    // cancellation, so OnAccountInformationCompleted handles MTP exactly like a
                    // worker result.
                    RunWorkerCompletedEventArgs eventArgs = new RunWorkerCompletedEventArgs(
                        information,
                        null,
                        false);
                    this.OnAccountInformationCompleted(this, eventArgs);
                    return;
                // Shares the SD-card reader, which takes the location from the USBMassStorage
                // setting instead of searching drives for this destination.
                case DestinationType.AndroidUSBMassStorage:
                    this.accountWorker.DoWork += new DoWorkEventHandler(
                        this.GetInformationFromSdCard);
                    break;
                default:
                    // Thrown after the data folder has been emptied and the first status message
                    // sent, but before any worker starts.
                    throw new ArgumentOutOfRangeException(nameof(destination));
            }

            // The completion handler is attached before RunWorkerAsync, so a fast worker cannot
            // finish unobserved.
            this.accountWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                this.OnAccountInformationCompleted);
            this.accountWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns a success pair, or a failure pair carrying the exception message, and never
        /// throws. Credentials are read from a local copy of the device's lic.txt, and any device
        /// notfound.txt is uploaded.
        /// </summary>
        private Interop.Status.FlagLabelPair GetInformationFromMtpDevice()
        {
            var result = default(Interop.Status.FlagLabelPair);

            try
            {
                // Pointing deviceLocation at the work folder makes StartDownload report it as the
                // location, instead of the unset card path.
                this.deviceLocation = this.workFolder;

                var path = System.IO.Path.Combine(this.workFolder, "lic.txt");

                // The stale local copy is removed first. If the device copy then produces no file,
                // ReadLicenseFile throws FileNotFoundException instead of reading old credentials.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                mtpDevice.CopyFileToComputer(
                    "lic.txt",
                    this.workFolder);

                this.ReadLicenseFile(
                    System.IO.Path.Combine(this.workFolder, "lic.txt"),
                    out this.userId,
                    out this.password,
                    out this.license,
                    out this.titleSearch,
                    out this.licenseExtra);

                // The password is lower-cased once it is known, and an empty or missing one is
                // left as it is.
                if (!string.IsNullOrEmpty(this.password))
                {
                    this.password = this.password.ToLower();
                }

                // Handling notfound.txt is best-effort: any failure here, such as the file being
                // absent on the device, is swallowed, and the license read still counts as a
                // success.
                try
                {
                    if (File.Exists(System.IO.Path.Combine(
                        this.workFolder,
                        "notfound.txt")))
                    {
                        File.Delete(
                            System.IO.Path.Combine(this.workFolder, "notfound.txt"));
                    }

                    mtpDevice.CopyFileToComputer(
                        "notfound.txt",
                        this.workFolder);

                    this.UploadNotFoundFile(
                        System.IO.Path.Combine(this.workFolder, "notfound.txt"));
                    // UploadNotFoundFile only starts a worker and returns, so the device copy is
                    // deleted without waiting for the upload result.
                    mtpDevice.DeleteFile("notfound.txt");
                }
                catch (Exception)
                {
                }

                result.flagValue = true;
                result.label = "Get license information";
            }
            catch (Exception exception)
            {
                result.flagValue = false;
                result.label = exception.Message;
            }

            return result;
        }

        /// <summary>
        /// Unlike the device readers, this path does not lower-case the password, and it leaves
        /// deviceLocation and licenseExtra as they were.
        /// </summary>
        private void LoadManualSettings()
        {
            this.userId = Settings.Default.UserID;
            this.password = Settings.Default.Password;
            this.license = Settings.Default.License;
            this.titleSearch = Settings.Default.TitleSearch;
        }

        /// <summary>
        /// For workers, this runs through the BackgroundWorker completion mechanism. For MTP, Start
        /// calls it directly. A failure sends the reader's message to the completion delegate, and
        /// a success moves on to the download.
        /// </summary>
        private void OnAccountInformationCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            var information = (Interop.Status.FlagLabelPair)e.Result;

            if (!information.flagValue)
            {
                this.completed(false, information.label);
                return;
            }

            this.StartDownload();
        }

        /// <summary>
        /// Reports the account details, with the password masked, then hands the credentials to the
        /// downloader. The title-search flag is the OR of the license value and the setting. For
        /// example, a license value of false with the setting true gives true.
        /// </summary>
        private void StartDownload()
        {
            this.statusMessage("User ID: " + this.UserID);
            this.statusMessage("Password: ********");
            this.statusMessage("Device Key: " + this.GetDeviceKey());
            this.statusMessage(
                "Download  Book and ther Media: " +
                Settings.Default.DownloadMedia);
            this.statusMessage(
                "Download  Non Media: " +
                Settings.Default.DownloadNonMedia);
            this.statusMessage(
                "Download Title Search: " +
                (this.titleSearch | Settings.Default.DownloadTitleSearch));

            // Subscribers get the password unmasked, even though the status line above hides it.
            this.accountInformation(
                this.UserID,
                this.Password,
                this.GetDeviceKey(),
                this.titleSearch | Settings.Default.DownloadTitleSearch);

            // deviceLocation is set on the PDA and MTP paths. Otherwise the card path is shown,
            // which stays null in manual mode without CopySDCard and so prints an empty location.
            if (!string.IsNullOrEmpty(this.deviceLocation))
            {
                this.statusMessage("SD Card Location: " + this.deviceLocation);
            }
            else
            {
                this.statusMessage("SD Card Location: " + this.sdCardLocation);
            }

            this.statusMessage("Computer Location: " + dataFolder);

            // Exceptions thrown while requesting files end the run through the completion
            // delegate. downloadStarted fires only after RequestFiles returns its totals.
            try
            {
                long totalFilesSize;
                int totalFilesNumber;
                this.DownloadDataFiles(out totalFilesSize, out totalFilesNumber);
                this.downloadStarted(totalFilesSize, totalFilesNumber);
            }
            catch (Exception exception)
            {
                this.completed(false, exception.Message);
            }
        }

        /// <summary>
        /// Handlers are attached before RequestFiles, so events raised during the request are not
        /// missed. The assembly version string is sent with the credentials.
        /// </summary>
        private void DownloadDataFiles(
            out long totalFilesSize,
            out int totalFilesNumber)
        {
            this.downloader = new DownloadHelper.FileDownloader(dataFolder);
            this.downloader.AddStatusHandler(
                this.OnDownloaderStatus);
            this.downloader.AddProgressHandler(
                this.OnDownloaderProgress);
            this.downloader.AddCompletedHandler(
                this.OnDownloaderCompleted);
            this.downloader.RequestFiles(
                this.UserID,
                this.Password,
                this.GetDeviceKey(),
                Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                out totalFilesSize,
                out totalFilesNumber);
        }

        /// <summary>
        /// Relays downloader status text to this class's own subscribers.
        /// </summary>
        private void OnDownloaderStatus(
            string message)
        {
            this.statusMessage(message);
        }

        /// <summary>
        /// Passes progress through unchanged, including the downloader's percent value.
        /// </summary>
        private void OnDownloaderProgress(
            long current,
            long total,
            string fileName,
            int percent)
        {
            this.downloadProgress(current, total, fileName, percent);
        }

        /// <summary>
        /// A failure goes straight to the completion delegate. On success, MTP copies inline on the
        /// current thread. Other destinations copy on a new worker unless the run is manual without
        /// CopySDCard. For example, ManualInput true and CopySDCard false leave the files in the
        /// data folder and report completion at once.
        /// </summary>
        private void OnDownloaderCompleted(
            bool success,
            string message)
        {
            if (success)
            {
                this.statusMessage(message);

                if (this.destination != DestinationType.AndroidMTP)
                {
                    if (!Settings.Default.ManualInput ||
                        Settings.Default.CopySDCard)
                    {
                        this.copyWorker = new BackgroundWorker();
                        this.copyWorker.DoWork += new DoWorkEventHandler(
                            this.OnCopyDoWork);
                        this.copyWorker.WorkerReportsProgress = true;
                        this.copyWorker.RunWorkerCompleted +=
                            this.OnCopyCompleted;
                        this.copyWorker.RunWorkerAsync();
                        return;
                    }

                    this.completed(
                        true,
                        $"Copy data files to {dataFolder} complete.");
                }
                else
                {
                    // Hand-built worker arguments let CopyDataFiles store its result in e.Result
                    // the same way it does under the worker.
                    var copyArgs = new DoWorkEventArgs(null);
                    this.CopyDataFiles(copyArgs);
                    var copyResult =
                        (Interop.Status.FlagLabelPair)
                        copyArgs.Result;
                    this.completed(copyResult.flagValue, copyResult.label);
                }

                return;
            }

            this.completed(false, message);
        }

        /// <summary>
        /// Forwards the copy result pair unchanged, since CopyDataFiles sets e.Result on every
        /// return path.
        /// </summary>
        private void OnCopyCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            var copyResult = (Interop.Status.FlagLabelPair)e.Result;
            this.completed(copyResult.flagValue, copyResult.label);
        }

        /// <summary>
        /// The first pass returns the first removable drive larger than 900,000,000 bytes. The
        /// second pass only improves the error message, naming the last removable drive smaller
        /// than that. A drive of exactly 900,000,000 bytes matches neither. Drives that throw, for
        /// instance when not ready, are skipped, and the method throws when no drive qualifies.
        /// </summary>
        private static string FindSdCard()
        {
            var message = "Can not locate a suitable SD card. ";
            var drives = DriveInfo.GetDrives();

            foreach (var driveInfo in drives)
            {
                try
                {
                    if (driveInfo.DriveType != DriveType.Removable)
                    {
                        continue;
                    }

                    if (driveInfo.TotalSize <= 900000000L)
                    {
                        continue;
                    }

                    return driveInfo.Name;
                }
                catch (Exception)
                {
                }
            }

            foreach (var smallDrive in drives)
            {
                try
                {
                    if (smallDrive.DriveType != DriveType.Removable ||
                        smallDrive.TotalSize >= 900000000L)
                    {
                        continue;
                    }

                    // For example, a removable drive E:\ of 512,000,000 bytes turns the message
                    // into "SD card E:\ is too small..." before the exception is thrown.
                    message =
                        "SD card " +
                        smallDrive.Name +
                        " is too small.  Your PDA only accepts 1 or 2GB card.";
                }
                catch (Exception)
                {
                }
            }

            throw new DriveNotFoundException(message);
        }

        internal void AddCopyProgressHandler(
            CopyProgressHandler handler)
        {
            CopyProgressHandler current = this.copyProgress;
            while (true)
            {
                CopyProgressHandler expected = current;
                CopyProgressHandler combined = (CopyProgressHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<CopyProgressHandler>(ref this.copyProgress, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        internal void RemoveCopyProgressHandler(
            CopyProgressHandler handler)
        {
            CopyProgressHandler current = this.copyProgress;
            while (true)
            {
                CopyProgressHandler expected = current;
                CopyProgressHandler combined = (CopyProgressHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<CopyProgressHandler>(ref this.copyProgress, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        private void OnCopyDoWork(
            object sender,
            DoWorkEventArgs e)
        {
            this.CopyDataFiles(e);
        }

        /// <summary>
        /// Copies every file in the data folder to the destination and writes a result pair into
        /// e.Result. The outer loop reruns the whole preparation and copy after the user swaps
        /// cards. Only one pass completes normally, and every other exit is a failure return.
        /// </summary>
        private void CopyDataFiles(
            DoWorkEventArgs e)
        {
            var directoryInfo = new DirectoryInfo(dataFolder);
            // The file list is taken once, so a restart after a card swap copies the same files
            // again from the first one.
            var dataFiles = directoryInfo.GetFiles("*.*");

            // Starts as success, and only failure paths overwrite this label.
            var result =
                new Interop.Status.FlagLabelPair
                {
                    flagValue = true,
                    label =
                        "Update Completed. Please Soft-Reset your PDA and do a test scan.",
                };

            while (true)
            {
                string cardDataFolder = null;

                // Card destinations clear the card's data folder first. Only files are deleted,
                // not subfolders, or the folder is created when missing.
                if (this.destination == DestinationType.SDCard ||
                    this.destination == DestinationType.AndroidUSBMassStorage)
                {
                    try
                    {
                        cardDataFolder =
                            System.IO.Path.Combine(this.sdCardLocation, "data");

                        if (Directory.Exists(cardDataFolder))
                        {
                            var files = Directory.GetFiles(cardDataFolder);

                            foreach (var path in files)
                            {
                                File.Delete(path);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(cardDataFolder);
                        }
                    }
                    catch (Exception prepareException)
                    {
                        // A preparation failure is fatal for USB mass storage. For SDCard, the
                        // user is asked repeatedly: No ends with failure, while Yes followed by a
                        // drive found by FindSdCard leaves the loop, and the continue below
                        // retries preparation on the new card.
                        for (var message = prepareException.Message;;)
                        {
                            if (this.destination != DestinationType.SDCard)
                            {
                                result.flagValue = false;
                                result.label =
                                    prepareException.Message;
                                break;
                            }

                            if (TopMostMessageBox.Show(
                                    message +
                                    "\r\nPlease insert another SD card.",
                                    "Error",
                                    MessageBoxButtons.YesNo) !=
                                DialogResult.Yes)
                            {
                                result.flagValue = false;
                                result.label =
                                    prepareException.Message +
                                    " \r\nPlease insert another SD card.";
                                break;
                            }

                            TopMostMessageBox.Show(
                                "Insert a new SD card, then click OK");

                            try
                            {
                                this.sdCardLocation = FindSdCard();
                                break;
                            }
                            catch (Exception findException)
                            {
                                // When no card is found, the new message is shown in the next
                                // prompt, and the user decides again.
                                message = findException.Message;
                            }
                        }

                        if (!result.flagValue)
                        {
                            e.Result = result;
                            return;
                        }

                        continue;
                    }
                }
                else if (this.destination == DestinationType.PDA)
                {
                    try
                    {
                        // The PDA branch clears the device's data files in one call, and any error
                        // ends the copy with that message.
                        this.rapi.delete_device_data_files(this.deviceLocation);
                    }
                    catch (Exception deleteException)
                    {
                        result.flagValue = false;
                        result.label = deleteException.Message;
                        e.Result = result;
                        return;
                    }
                }
                else if (this.destination == DestinationType.AndroidMTP)
                {
                    // MTP prepares a "data" subfolder on the device. There is no error handling at
                    // this step.
                    mtpDevice.PrepareSubfolder("data");
                }

                // Both counters are reset on each pass, so after a restart the rate and remaining
                // time are measured afresh.
                long copiedSize = 0;
                long bytesLeft = dataFiles.Sum(x => x.Length);

                // Runs the once-per-second countdown alongside the copy. The copy loop refreshes
                // its shared value after each file.
                var timerWorker =
                    new BackgroundWorker();
                timerWorker.DoWork += this.OnRemainingTimeDoWork;
                timerWorker.RunWorkerAsync();

                var copyStart = DateTime.Now;
                var restart = false;

                for (var k = 0; k < dataFiles.Length; k++)
                {
                    // Reported before the copy starts. For the third of ten files, handlers get
                    // (3, 10, name).
                    this.copyProgress(k + 1, dataFiles.Length, dataFiles[k].Name);

                    if (this.destination == DestinationType.SDCard ||
                        this.destination == DestinationType.AndroidUSBMassStorage)
                    {
                        try
                        {
                            // Existing files on the card are overwritten. The paths are joined
                            // with a backslash.
                            File.Copy(
                                dataFolder + "\\" + dataFiles[k].Name,
                                cardDataFolder + "\\" + dataFiles[k].Name,
                                true);
                        }
                        catch (Exception copyException)
                        {
                            // Unlike the preparation step, both card destinations get the prompt
                            // here. A card found after Yes sets restart, which abandons this file
                            // loop and makes the outer loop prepare the new card and copy every
                            // file again.
                            for (var message = copyException.Message;;)
                            {
                                if (TopMostMessageBox.Show(
                                        message +
                                        "\r\nInsert another SD card.",
                                        "Error",
                                        MessageBoxButtons.YesNo) !=
                                    DialogResult.Yes)
                                {
                                    result.flagValue = false;
                                    result.label = copyException.Message;
                                    break;
                                }

                                TopMostMessageBox.Show(
                                    "Insert a new SD card, then click OK.");

                                try
                                {
                                    this.sdCardLocation = FindSdCard();
                                    break;
                                }
                                catch (Exception findException)
                                {
                                    message = findException.Message;
                                }
                            }

                            if (!result.flagValue)
                            {
                                e.Result = result;
                                return;
                            }

                            restart = true;
                            break;
                        }
                    }
                    else if (this.destination == DestinationType.PDA)
                    {
                        try
                        {
                            // The PDA copy takes the file name, the source folder and the device
                            // location. Any error ends the whole copy.
                            this.rapi.copy_from_PC_to_device(
                                dataFiles[k].Name,
                                dataFolder,
                                this.deviceLocation);
                        }
                        catch (Exception copyException)
                        {
                            result.flagValue = false;
                            result.label = copyException.Message;
                            e.Result = result;
                            return;
                        }
                    }
                    else if (this.destination == DestinationType.AndroidMTP)
                    {
                        mtpDevice.SendFileToSubfolder(
                            dataFiles[k].Name,
                            dataFolder,
                            "data");
                    }

                    // The rate uses the total bytes copied over the elapsed time. For example,
                    // 10,000,000 bytes after 5,000 ms gives 1000 × 10,000,000 / 5,000 = 2,000,000
                    // bytes per second.
                    var timeSpan = DateTime.Now - copyStart;
                    copiedSize += dataFiles[k].Length;
                    var bytesPerSecond =
                        1000L * copiedSize / timeSpan.TotalMilliseconds;
                    // bytesLeft is reduced only after bytesPerSecond is computed, so it now holds
                    // the bytes still to copy. For example, 30,000,000 bytes left at 2,000,000
                    // bytes per second gives 15 remaining seconds.
                    bytesLeft -= dataFiles[k].Length;
                    this.remainingSeconds = (long)(bytesLeft / bytesPerSecond);

                    // The estimate has a floor of one second, so the last file, which leaves 0
                    // bytes, still reports 1.
                    if (this.remainingSeconds == 0L)
                    {
                        this.remainingSeconds = 1L;
                    }

                    // The first two files only update the shared value. From the third file, k =
                    // 2, each file also raises remainingTime directly.
                    if (k >= 2)
                    {
                        this.remainingTime(this.remainingSeconds);
                    }
                }

                // A card swap restarts the outer loop. Otherwise the single pass is done.
                if (restart)
                {
                    continue;
                }

                break;
            }

            e.Result = result;
        }

        /// <summary>
        /// The shared value is capped before each decrement: at 3000 seconds for any destination,
        /// 300 for SDCard and 700 for MTP. For example, 1,200 on SDCard becomes 300, then 299,
        /// which is reported.
        /// </summary>
        private void OnRemainingTimeDoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // This ticks once per second until the run is stopped, and reports remainingSeconds
            // minus one each time. It shares remainingSeconds with the copy loop, which overwrites
            // the value after every file.
            while (!this.accountWorker.CancellationPending)
            {
                System.Threading.Thread.Sleep(1000);

                if (this.remainingSeconds > 3000L)
                {
                    this.remainingSeconds = 3000L;
                }

                if (this.destination == DestinationType.SDCard &&
                    this.remainingSeconds > 300L)
                {
                    this.remainingSeconds = 300L;
                }

                if (this.destination == DestinationType.AndroidMTP &&
                    this.remainingSeconds > 700L)
                {
                    this.remainingSeconds = 700L;
                }

                this.remainingSeconds--;
                this.remainingTime(this.remainingSeconds);
            }
        }

        internal void AddRemainingTimeHandler(
            RemainingTimeHandler handler)
        {
            RemainingTimeHandler current = this.remainingTime;
            while (true)
            {
                RemainingTimeHandler expected = current;
                RemainingTimeHandler combined = (RemainingTimeHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<RemainingTimeHandler>(ref this.remainingTime, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        internal void RemoveRemainingTimeHandler(
            RemainingTimeHandler handler)
        {
            RemainingTimeHandler current = this.remainingTime;
            while (true)
            {
                RemainingTimeHandler expected = current;
                RemainingTimeHandler combined = (RemainingTimeHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<RemainingTimeHandler>(ref this.remainingTime, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Runs on the account worker and returns its pair through e.Result. An exception anywhere
        /// in the main block, including a null location rejected by Path.Combine, becomes a failure
        /// pair carrying the exception message.
        /// </summary>
        private void GetInformationFromSdCard(
            object sender,
            DoWorkEventArgs e)
        {
            Console.WriteLine("GetInformationFromSDCard");
            var result = default(Interop.Status.FlagLabelPair);

            try
            {
                // SDCard searches the drives for one holding lic.txt, while USB mass storage takes
                // the configured path as it is.
                this.sdCardLocation =
                    this.destination == DestinationType.SDCard
                        ? SdCardFinder.FindDriveWithFile(
                            "lic.txt",
                            Settings.Default.ManualInput)
                        : Settings.Default.USBMassStorage;

                this.ReadLicenseFile(
                    System.IO.Path.Combine(this.sdCardLocation, "lic.txt"),
                    out this.userId,
                    out this.password,
                    out this.license,
                    out this.titleSearch,
                    out this.licenseExtra);

                if (!string.IsNullOrEmpty(this.password))
                {
                    this.password = this.password.ToLower();
                }

                // The card's notfound.txt is uploaded best-effort. Deleting it waits for the
                // upload result in OnUploadNotFoundCompleted.
                try
                {
                    this.UploadNotFoundFile(
                        System.IO.Path.Combine(
                            this.sdCardLocation,
                            "notfound.txt"));
                }
                catch (Exception)
                {
                }

                result.flagValue = true;
                result.label = "Get license information";
            }
            catch (Exception exception)
            {
                result.flagValue = false;
                result.label = exception.Message;
            }

            e.Result = result;
        }

        /// <summary>
        /// Reads lines until the end of the file or the first empty line, trimming each one. For
        /// example, the lines "a", "  b ", "", "c" give ["a", "b"]. A missing file or an empty list
        /// starts nothing. Otherwise the upload runs on a new worker and this method returns at
        /// once.
        /// </summary>
        private void UploadNotFoundFile(
            string path)
        {
            if (!File.Exists(path))
            {
                return;
            }

            var list = new System.Collections.Generic.List<string>();

            using (var streamReader = new StreamReader(path))
            {
                for (var line = streamReader.ReadLine();
                     !string.IsNullOrEmpty(line);
                     line = streamReader.ReadLine())
                {
                    list.Add(line.Trim());
                }
            }

            if (list.Count == 0)
            {
                return;
            }

            var uploadWorker =
                new BackgroundWorker();
            uploadWorker.DoWork += this.OnUploadNotFoundDoWork;
            uploadWorker.RunWorkerCompleted +=
                this.OnUploadNotFoundCompleted;
            uploadWorker.RunWorkerAsync(list);
        }

        /// <summary>
        /// For SDCard, the card's notfound.txt is deleted only when the upload returned true. For a
        /// PDA, the device copy is deleted whatever the upload result. For other destinations,
        /// nothing is done here; the MTP path deletes its device file itself.
        /// </summary>
        private void OnUploadNotFoundCompleted(
            object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (this.destination == DestinationType.SDCard &&
                !string.IsNullOrEmpty(this.sdCardLocation))
            {
                if ((bool)e.Result &&
                    File.Exists(
                        System.IO.Path.Combine(this.sdCardLocation, "notfound.txt")))
                {
                    try
                    {
                        File.Delete(
                            System.IO.Path.Combine(this.sdCardLocation, "notfound.txt"));
                    }
                    catch (Exception)
                    {
                    }
                }

                return;
            }

            if (this.destination != DestinationType.PDA)
            {
                return;
            }

            try
            {
                // The device copy sits in the parent of deviceLocation. For example, "\Card\data"
                // gives "\Card\notfound.txt". A root path has no parent, so nothing is deleted.
                var directoryName = System.IO.Path.GetDirectoryName(this.deviceLocation);

                if (directoryName == null)
                {
                    return;
                }

                var path = System.IO.Path.Combine(directoryName, "notfound.txt");
                this.rapi.delete_device_file(path);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Requests a login token, and asks once more when the first answer is null or allows zero
        /// requests; the second answer is used either way. Lines are then sent in batches of 20, so
        /// 45 lines go as 20, 20 and 5. Any exception sets the result to false, and batches already
        /// sent stay sent.
        /// </summary>
        private void OnUploadNotFoundDoWork(
            object sender,
            DoWorkEventArgs e)
        {
            var list = e.Argument as System.Collections.Generic.List<string>;

            try
            {
                var liveService =
                    new LiveService();

                byte status;
                string message;
                var loginToken =
                    liveService.GetLoginToken(
                        this.userId,
                        this.Password,
                        this.GetDeviceKey(),
                        4,
                        out status,
                        out message);

                if (loginToken == null || loginToken.NumberOfRequestsAllowed == 0)
                {
                    loginToken =
                        liveService.GetLoginToken(
                            this.userId,
                            this.Password,
                            this.GetDeviceKey(),
                            4,
                            out status,
                            out message);
                }

                while (list != null && list.Count > 0)
                {
                    System.Collections.Generic.List<string> range;

                    if (list.Count > 20)
                    {
                        range = list.GetRange(0, 20);
                        list.RemoveRange(0, 20);
                    }
                    else
                    {
                        range = list.GetRange(0, list.Count);
                        list.Clear();
                    }

                    // The token is passed by ref, so the service can replace it between batches.
                    liveService.InsertNotFound(
                        range.ToArray(),
                        ref loginToken);
                }

                e.Result = true;
            }
            catch (Exception)
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// lic.txt holds the user id, password, license and title-search flag on the first four
        /// lines, with an optional fifth line. A missing or empty line among the first four throws
        /// FormatException. Because callers pass fields as out arguments, lines already read stay
        /// in those fields when it throws.
        /// </summary>
        private void ReadLicenseFile(
            string path,
            out string fileUserId,
            out string filePassword,
            out string fileLicense,
            out bool fileTitleSearch,
            out string fileExtra)
        {
            Console.WriteLine("ReadLicenseFile " + path);

            if (!File.Exists(path))
            {
                throw new FileNotFoundException(path + " is not exist");
            }

            using (var streamReader = new StreamReader(path))
            {
                fileUserId = streamReader.ReadLine();
                filePassword = streamReader.ReadLine();
                fileLicense = streamReader.ReadLine();
                var titleSearchText = streamReader.ReadLine();

                if (string.IsNullOrEmpty(fileUserId) ||
                    string.IsNullOrEmpty(filePassword) ||
                    string.IsNullOrEmpty(fileLicense) || string.IsNullOrEmpty(titleSearchText))
                {
                    throw new FormatException(
                        "\r\n" +
                        path +
                        " does not have a correct format. \r\nPlease put this card back to PDA then tap menu->account->save and try again");
                }

                // Only "true" in any letter case gives true. For example, "True" gives true, while
                // "yes" gives false.
                fileTitleSearch = string.Compare(titleSearchText, "true", StringComparison.OrdinalIgnoreCase) == 0;
                fileExtra = streamReader.ReadLine();
            }
        }

        /// <summary>
        /// Connects to the PDA, waits for a connection callback, then copies and parses price.xml
        /// for the credentials and the device location. e.Result is set early, so each failure
        /// return still has a result for the completion handler.
        /// </summary>
        private void GetInformationFromPda(
            object sender,
            DoWorkEventArgs e)
        {
            var result = default(Interop.Status.FlagLabelPair);
            this.connectionEvent = new System.Threading.AutoResetEvent(false);
            this.rapi = new class_rapi();

            // The callbacks are subscribed before connecting. The AutoResetEvent stays set until a
            // wait consumes it, so a signal that comes before the loop is not lost.
            this.rapi.evt_disconnect_device +=
                this.OnDeviceDisconnected;

            this.rapi.evt_connect_device +=
                this.OnDeviceConnected;

            // ConnectDevice fills in label through ref. When it fails, the worker returns at
            // once with that message.
            result.flagValue = this.rapi.ConnectDevice(ref result.label);
            e.Result = result;

            if (!result.flagValue)
            {
                return;
            }

            var signalled = false;

            // Polls once per second, so Stop's cancellation ends the wait within about a second
            // even when no callback arrives.
            while (!this.accountWorker.CancellationPending && !signalled)
            {
                signalled = this.connectionEvent.WaitOne(1000);
            }

            // A disconnect also wakes the wait, so the actual connection state is checked here.
            if (!this.rapi.isConnected())
            {
                result.flagValue = false;
                result.label = "Can not connect to PDA, choose Download to SD card";
            }
            else
            {
                string errorMessage = null;

                // price.xml is copied into the Personal folder, which is created first if it is
                // missing.
                var priceXmlPath =
                    Environment.GetFolderPath(
                        Environment.SpecialFolder.Personal);

                if (!Directory.Exists(priceXmlPath))
                {
                    Directory.CreateDirectory(priceXmlPath);
                }

                priceXmlPath = System.IO.Path.Combine(priceXmlPath, "price.xml");

                if (!this.rapi.copy_from_device_to_PC(
                        priceXmlPath,
                        "\\Program Files\\SyvoVia\\price.xml",
                        ref errorMessage))
                {
                    result.flagValue = false;
                    result.label = errorMessage;
                    e.Result = result;
                }
                else if (!this.ReadPriceXml(
                             priceXmlPath,
                             ref this.userId,
                             ref this.password,
                             ref this.license,
                             ref this.titleSearch,
                             ref this.deviceLocation,
                             ref errorMessage))
                {
                    result.flagValue = false;
                    result.label = errorMessage;
                }
                else if (string.IsNullOrEmpty(this.deviceLocation))
                {
                    result.flagValue = false;
                    result.label =
                        "Can not detect your SD card.  Please insert SD card, soft reset your PDA and try again.";
                }
                else
                {
                    // The password is made lower case here, just as it is on the licence-file
                    // paths, where a missing one stays missing.
                    if (!string.IsNullOrEmpty(this.password))
                    {
                        this.password =
                            this.password.ToLower();
                    }

                    // The device's notfound.txt is looked for in the parent of the device location
                    // and copied into the work folder. Failures at any step are ignored.
                    try
                    {
                        var directoryName = System.IO.Path.GetDirectoryName(this.deviceLocation);

                        if (directoryName != null)
                        {
                            var deviceNotFoundPath =
                                System.IO.Path.Combine(directoryName, "notfound.txt");
                            var notFoundPath =
                                System.IO.Path.Combine(this.workFolder, "notfound.txt");

                            if (this.rapi.copy_from_device_to_PC(
                                    notFoundPath,
                                    deviceNotFoundPath,
                                    ref errorMessage))
                            {
                                this.UploadNotFoundFile(notFoundPath);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            e.Result = result;
        }

        /// <summary>
        /// Streams the XML file. Element names at depth 1 set the current section, and at depth 2
        /// they set the current field. Each text node goes to the output chosen by the latest field
        /// name, for example
        /// &lt;root&gt;&lt;account&gt;&lt;id&gt;u1&lt;/id&gt;&lt;/account&gt;&lt;/root&gt; sets the
        /// user id to "u1". Outputs with no matching text keep their earlier values. It returns
        /// false with the exception message on any read error.
        /// </summary>
        private bool ReadPriceXml(
            string path,
            ref string xmlUserId,
            ref string xmlPassword,
            ref string xmlLicense,
            ref bool xmlTitleSearch,
            ref string xmlLocalDrive,
            ref string errorMessage)
        {
            XmlTextReader xmlTextReader = null;

            try
            {
                xmlTextReader = new XmlTextReader(path);
                // With no resolver, the reader does not fetch external entities or DTDs that the
                // file refers to.
                xmlTextReader.XmlResolver = null;
                string fieldName = null;
                string sectionName = null;

                while (xmlTextReader.Read())
                {
                    if (XmlNodeType.Element == xmlTextReader.NodeType)
                    {
                        switch (xmlTextReader.Depth)
                        {
                            case 1:
                            {
                                sectionName = xmlTextReader.Name;

                                break;
                            }

                            case 2:
                                fieldName = xmlTextReader.Name;

                                break;
                        }
                    }

                    if (XmlNodeType.Text != xmlTextReader.NodeType)
                    {
                        continue;
                    }

                    // Fields not listed here fall through, and their text is stored as the drive
                    // only when the current section is local_drive.
                    switch (fieldName)
                    {
                        case "id":
                            xmlUserId = xmlTextReader.Value;

                            continue;
                        case "pass":
                            xmlPassword = xmlTextReader.Value;

                            continue;
                        case "license":
                            xmlLicense = xmlTextReader.Value;

                            continue;
                        case "download_title_search":
                            // Only "True" in any letter case sets the flag, and any other value
                            // clears it.
                            xmlTitleSearch = string.Compare(
                                    "True",
                                    xmlTextReader.Value,
                                    StringComparison.OrdinalIgnoreCase) ==
                                0;

                            continue;
                    }

                    if ("local_drive" == sectionName)
                    {
                        xmlLocalDrive = xmlTextReader.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                if (xmlTextReader != null)
                {
                    xmlTextReader.Close();
                }

                errorMessage = ex.Message;
                return false;
            }

            xmlTextReader.Close();
            return true;
        }

        /// <summary>
        /// Both connection callbacks only wake the waiting worker, which then decides by calling
        /// isConnected.
        /// </summary>
        private void OnDeviceConnected()
        {
            this.connectionEvent.Set();
        }

        private void OnDeviceDisconnected()
        {
            this.connectionEvent.Set();
        }

        /// <summary>
        /// Cancels the account worker, which also ends the PDA wait and any remaining-time loop,
        /// since both poll that worker. It then stops the downloader if one exists. Only a failure
        /// raises the completion delegate here. A running copy loop does not check cancellation.
        /// </summary>
        internal void Stop(
            bool success,
            string message)
        {
            if (this.accountWorker != null)
            {
                this.accountWorker.CancelAsync();
            }

            this.downloader?.Stop();

            if (!success)
            {
                this.completed(false, message);
            }
        }

        /// <summary>
        /// Uses the same lock-free combine-and-swap loop, for the delegate that StartDownload
        /// raises after RequestFiles.
        /// </summary>
        internal void AddDownloadStartedHandler(
            DownloadStartedHandler handler)
        {
            DownloadStartedHandler current = this.downloadStarted;
            while (true)
            {
                DownloadStartedHandler expected = current;
                DownloadStartedHandler combined = (DownloadStartedHandler)Delegate.Combine(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<DownloadStartedHandler>(ref this.downloadStarted, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same lock-free removal loop, for the download-started delegate.
        /// </summary>
        internal void RemoveDownloadStartedHandler(
            DownloadStartedHandler handler)
        {
            DownloadStartedHandler current = this.downloadStarted;
            while (true)
            {
                DownloadStartedHandler expected = current;
                DownloadStartedHandler combined = (DownloadStartedHandler)Delegate.Remove(expected, handler);
                current = System.Threading.Interlocked.CompareExchange<DownloadStartedHandler>(ref this.downloadStarted, combined, expected);
                if ((object)current == (object)expected)
                {
                    break;
                }
            }
        }
    }
}
