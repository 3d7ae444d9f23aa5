using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    /// <summary>
    /// One object on the device: a storage, a folder or a file.
    /// </summary>
    public partial class Storage
    {
        /// <summary>
        /// Extensions are compared lowercased, so ".MP3" counts as audio.
        /// </summary>
        private static readonly string[] AudioExtensions = { ".mp3", ".wav", ".wma", ".ogg", ".m4a", ".aac", ".flac", ".amr" };

        internal Storage(IntPtr storagepointer)
        {
            // The caller may free its handle right after this, as CreateFolder does. The path is
            // therefore held in a handle this object owns.
            var path = (string)GCHandle.FromIntPtr(storagepointer).Target;
            this.storagePtr = GCHandle.Alloc(path);
            // Whether this is a folder is fixed here. Enumeration and Delete rely on it even if
            // the object changes later.
            this.folder = Directory.Exists(path);
            this.audiofile = !this.folder && Array.IndexOf(AudioExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0;
            this.datafile = !this.folder && !this.audiofile;
            // GetAttributes throws when the path no longer exists.
            this.@readonly = (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
        }

        public string Name
        {
            get { return Path.GetFileName(this.ObjectPath); }
        }

        private string ObjectPath
        {
            get { return (string)((GCHandle)this.storagePtr).Target; }
        }

        public IEnumerator GetEnumerator()
        {
            // A file enumerates as empty.
            return EnumerateChildren(this.folder ? this.ObjectPath : null);
        }

        /// <summary>Copies this file object into a folder on the computer.</summary>
        public void CopyTo(string computerFolder)
        {
            // An existing file of the same name is overwritten.
            File.Copy(this.ObjectPath, Path.Combine(computerFolder, this.Name), true);
        }

        /// <summary>Sends a file of the computer into this folder object.</summary>
        public void SendFile(string computerFile)
        {
            File.Copy(computerFile, Path.Combine(this.ObjectPath, Path.GetFileName(computerFile)), true);
        }

        /// <summary>Deletes this object, with everything in it when it is a folder.</summary>
        public void Delete()
        {
            if (this.folder)
            {
                Directory.Delete(this.ObjectPath, true);
            }
            else
            {
                File.Delete(this.ObjectPath);
            }
        }

        /// <summary>Creates a folder in this folder object and returns it.</summary>
        public Storage CreateFolder(string name)
        {
            var path = Path.Combine(this.ObjectPath, name);
            Directory.CreateDirectory(path);
            var handle = GCHandle.Alloc(path);
            try
            {
                return new Storage(GCHandle.ToIntPtr(handle));
            }
            finally
            {
                // The new Storage holds its own handle, so this temporary one can be freed at
                // once.
                handle.Free();
            }
        }

        internal static StorageEnumerator EnumerateChildren(string folderPath)
        {
            var objects = folderPath == null ? new string[0] : Directory.GetFileSystemEntries(folderPath);
            // An ordinal sort makes the first match a name search finds the same on every run.
            Array.Sort(objects, StringComparer.Ordinal);
            return new StorageEnumerator(GCHandle.ToIntPtr(GCHandle.Alloc(objects)));
        }

        private void Destruct()
        {
            if (this.storagePtr != null)
            {
                ((GCHandle)this.storagePtr).Free();
                this.storagePtr = null;
            }
        }
    }
}
