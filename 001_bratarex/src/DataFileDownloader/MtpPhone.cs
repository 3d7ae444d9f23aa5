namespace DataFileDownloader
{
    using System;
    using System.IO;
    using MtpSharp;

    /// <summary>
    /// The Android phone in media-device (MTP) mode, reached through MtpSharp. The app folder is
    /// a folder at the top of one of its storages.
    /// </summary>
    internal class MtpPhone
    {
        private readonly Device device;

        private Storage appFolder;

        /// <summary>Opens the first connected device; throws when there is none.</summary>
        internal MtpPhone()
        {
            // Only the first device is used. With several, that is the one whose folder sorts
            // first in ordinal order.
            using (var manager = new DeviceManager())
            {
                foreach (Device found in manager)
                {
                    this.device = found;
                    break;
                }
            }

            if (this.device == null)
            {
                throw new IOException("No media device is connected.");
            }
        }

        internal void SelectAppFolder(
            string folderName)
        {
            // Every storage is searched in turn. A file of that name is passed over, and the
            // search goes on to the next storage.
            foreach (Storage storage in this.device)
            {
                this.appFolder = FindChild(storage, folderName);
                if (this.appFolder != null && this.appFolder.isFolder())
                {
                    return;
                }
            }

            throw new DirectoryNotFoundException(
                "Can not find the folder " + folderName + " on " + this.device.Name);
        }

        internal void CopyFileToComputer(
            string fileName,
            string computerFolder)
        {
            // SelectAppFolder must have succeeded first, or appFolder gives no folder to search.
            var file = FindChild(this.appFolder, fileName);
            if (file == null)
            {
                throw new FileNotFoundException(fileName + " is not exist on " + this.device.Name);
            }

            file.CopyTo(computerFolder);
        }

        internal void DeleteFile(
            string fileName)
        {
            // A file that is not there is ignored.
            FindChild(this.appFolder, fileName)?.Delete();
        }

        /// <summary>Creates the subfolder when it is missing and removes the files in it.</summary>
        internal void PrepareSubfolder(
            string folderName)
        {
            var folder = FindChild(this.appFolder, folderName) ?? this.appFolder.CreateFolder(folderName);
            // Only files are deleted and subfolders stay. The children are listed before the loop,
            // so deleting them does not disturb it.
            foreach (Storage child in folder)
            {
                if (!child.isFolder())
                {
                    child.Delete();
                }
            }
        }

        internal void SendFileToSubfolder(
            string fileName,
            string computerFolder,
            string folderName)
        {
            // PrepareSubfolder must have run first; without the subfolder, FindChild gives null
            // and this call throws.
            FindChild(this.appFolder, folderName).SendFile(Path.Combine(computerFolder, fileName));
        }

        private static Storage FindChild(
            Storage folder,
            string name)
        {
            foreach (Storage child in folder)
            {
                // Names match ignoring case, and the first match in ordinal order wins.
                if (string.Equals(child.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return child;
                }
            }

            return null;
        }
    }
}
