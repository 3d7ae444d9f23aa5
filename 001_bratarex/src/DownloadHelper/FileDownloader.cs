namespace DownloadHelper
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using bratarex.com.telvanor.www;
    using bratarex.Properties;
    using static DownloadEvents.DownloaderCallbacks;

    /// <summary>
    /// Asks the data server for the list of data files and fetches them into the data folder.
    /// </summary>
    internal class FileDownloader
    {
        private readonly string dataFolder;

        private StatusHandler status;

        private ProgressHandler progress;

        private FinishedHandler completed;

        private volatile bool stopped;

        internal FileDownloader(string dataFolder)
        {
            this.dataFolder = dataFolder;
        }

        internal void AddStatusHandler(StatusHandler handler)
        {
            // Handlers add up, so one registered twice is called twice. All handlers run on the
            // fetch thread, not on the caller's thread.
            this.status = (StatusHandler)Delegate.Combine(this.status, handler);
        }

        internal void AddProgressHandler(ProgressHandler handler)
        {
            this.progress = (ProgressHandler)Delegate.Combine(this.progress, handler);
        }

        internal void AddCompletedHandler(FinishedHandler handler)
        {
            this.completed = (FinishedHandler)Delegate.Combine(this.completed, handler);
        }

        /// <summary>
        /// The server checks the account and licence here. When it refuses, its text is thrown;
        /// otherwise the listed files are fetched in the background.
        /// </summary>
        internal void RequestFiles(
            string userId,
            string password,
            string deviceKey,
            string version,
            out long totalSize,
            out int fileCount)
        {
            // These are bit flags: media is 1, non-media 2 and title search 4. For example, media
            // with title search gives 5.
            int downloadOptions =
                (Settings.Default.DownloadMedia ? 1 : 0) |
                (Settings.Default.DownloadNonMedia ? 2 : 0) |
                (Settings.Default.DownloadTitleSearch ? 4 : 0);
            string outputText = null;
            data_file_type[] files = null;
            string uniqueKey = null;
            string licenseFullUrl = null;

            if (!new DownloadService().GetFileUrls_DataDownloader_91(
                    userId,
                    password,
                    deviceKey,
                    version,
                    downloadOptions,
                    ref outputText,
                    ref files,
                    ref uniqueKey,
                    ref licenseFullUrl))
            {
                // On refusal, outputText holds the server's own text, which becomes the message.
                throw new ApplicationException(outputText);
            }

            // A missing list counts as empty: the size and count are 0, and the fetch still
            // reports completion with 0 files.
            FileEntry[] entries = (files ?? new data_file_type[0])
                .Select(f => new FileEntry { Name = f.file_name, Url = f.file_url, Size = f.file_size })
                .ToArray();
            totalSize = entries.Sum(entry => entry.Size);
            fileCount = entries.Length;
            // This returns before any file is fetched. The result arrives only through the
            // completed handlers.
            this.FetchFiles(entries);
        }

        /// <summary>Fetches the entries into the data folder on a background thread.</summary>
        internal void FetchFiles(FileEntry[] entries)
        {
            // The folder is made on the caller's thread, so a folder that cannot be created throws
            // to the caller.
            Directory.CreateDirectory(this.dataFolder);
            var thread = new Thread(() => this.Fetch(entries));
            thread.IsBackground = true;
            thread.Start();
        }

        internal void Stop()
        {
            // The flag is checked only after each read. Once stopped, no completion is reported.
            this.stopped = true;
        }

        private void Fetch(FileEntry[] entries)
        {
            var clock = Stopwatch.StartNew();
            long fetchedBytes = 0;

            foreach (var entry in entries)
            {
                var path = Path.Combine(this.dataFolder, entry.Name);
                this.status?.Invoke("Download " + entry.Name);

                try
                {
                    using (var response = WebRequest.Create(entry.Url).GetResponse())
                    using (var source = response.GetResponseStream())
                    using (var target = File.Create(path))
                    {
                        // ContentLength is -1 when the server does not send it, so the listed size
                        // is used instead. When neither is above 0, no progress is reported for
                        // that file.
                        long size = response.ContentLength > 0 ? response.ContentLength : entry.Size;
                        long current = 0;
                        var buffer = new byte[65536];
                        int count;

                        // Each file starts with a report of 0 bytes, by which the window tells
                        // that a new file has begun.
                        if (size > 0)
                        {
                            this.progress?.Invoke(0, size, path, 0);
                        }

                        while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // The bytes just read are not written once a stop is seen.
                            if (this.stopped)
                            {
                                return;
                            }

                            target.Write(buffer, 0, count);
                            current += count;
                            // fetchedBytes spans all files, so the rate is the average since the
                            // fetch began. For example, 3,000,000 bytes in 1,500 ms give 2000.
                            fetchedBytes += count;

                            // Bytes per millisecond are kilobytes (of 1,000 bytes) per second.
                            int kbps = (int)(fetchedBytes / Math.Max(1L, clock.ElapsedMilliseconds));
                            if (size > 0)
                            {
                                this.progress?.Invoke(current, size, path, kbps);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The partly written file is removed. File.Delete does not throw when the file
                    // was never created.
                    File.Delete(path);
                    // Failures after a stop are silent.
                    if (!this.stopped)
                    {
                        this.completed?.Invoke(false, "Can not download " + entry.Name + ": " + ex.Message);
                    }

                    // The first failing file ends the whole fetch, and later entries are not
                    // tried.
                    return;
                }
            }

            if (!this.stopped)
            {
                this.completed?.Invoke(true, "Download " + entries.Length + " data files complete.");
            }
        }
    }
}
