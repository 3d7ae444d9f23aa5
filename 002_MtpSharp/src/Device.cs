using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    /// <summary>
    /// One connected device. Enumerating it gives its storages.
    /// </summary>
    public class Device : IEnumerable, IDisposable
    {
        private IntPtr devicePtr;

        internal Device(IntPtr devicepointer)
        {
            // The caller's handle is freed when its enumerator moves on. The target is therefore
            // held in a new handle that this device owns.
            this.devicePtr = GCHandle.ToIntPtr(GCHandle.Alloc(GCHandle.FromIntPtr(devicepointer).Target));
        }

        public string Name
        {
            get
            {
                var folder = Path.GetFileName(this.Folder);
                // For a folder like mtp:host=NAME, this gives NAME. Without '=', IndexOf gives -1
                // and the whole name is kept.
                return folder.Substring(folder.IndexOf('=') + 1);
            }
        }

        private string Folder
        {
            get { return (string)GCHandle.FromIntPtr(this.devicePtr).Target; }
        }

        public IEnumerator GetEnumerator()
        {
            return Storage.EnumerateChildren(this.Folder);
        }

        public override string ToString()
        {
            return this.Name;
        }

        private void Destruct()
        {
            if (this.devicePtr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(this.devicePtr).Free();
                this.devicePtr = IntPtr.Zero;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nothing is freed when disposing is false.
            if (disposing)
            {
                this.Destruct();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
