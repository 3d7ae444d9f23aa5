namespace DownloadHelper {
    
    
    /// <summary>
    /// One data file to fetch: its name in the data folder, its address and its size in bytes.
    /// </summary>
    internal class FileEntry {
        
        internal string Name;
        
        internal string Url;
        
        internal long Size;
    }
}
