/*
 * Pairs an array of file entries with two text fields.
 */
namespace DownloadModels {
    
    
    internal struct FileGroup {
        
        internal DownloadHelper.FileEntry[] Entries;
        
        internal string FirstText;
        
        internal string SecondText;
    }
}
