/*
 * Declares the delegate signatures a downloader uses to report status text, to be started with
 * credentials, to report its finish and to report byte progress.
 */
namespace DownloadEvents {
    
    
    internal static class DownloaderCallbacks {
        
        internal delegate void StatusHandler(string status);
        
        internal delegate void StartDownloadHandler(
                    string userID, 
                    string password, 
                    string licenseKey, 
                    bool downloadTitle);
        
        internal delegate void FinishedHandler(bool success, string status);
        
        /// <summary>
        /// Both sizes are longs, so files past 2 GB can still be reported.
        /// </summary>
        internal delegate void ProgressHandler(
                    long currentSize, 
                    long totalSize, 
                    string dstFile, 
                    int currentBPS);
    }
}
