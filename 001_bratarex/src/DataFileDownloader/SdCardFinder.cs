namespace DataFileDownloader
{
    using System;
    using System.IO;

    /// <summary>
    /// Finds the SD card: the first ready drive that holds a given file at its root.
    /// </summary>
    internal static class SdCardFinder
    {
        internal static string FindDriveWithFile(
            string fileName,
            bool manualInput)
        {
            foreach (var drive in DriveInfo.GetDrives())
            {
                try
                {
                    if (drive.IsReady && File.Exists(Path.Combine(drive.Name, fileName)))
                    {
                        return drive.Name;
                    }
                }
                catch (Exception)
                {
                }
            }

            throw new DriveNotFoundException(
                "Can not detect your SD card with " + fileName + " on it.");
        }
    }
}
