using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    /// <summary>
    /// Devices are read from the gvfs mount that Linux desktops make of MTP phones:
    /// $XDG_RUNTIME_DIR/gvfs/mtp:host=NAME/, one folder for each storage.
    /// </summary>
    public partial class DeviceManager
    {
        private IntPtr devicesPtr;

        public DeviceManager()
        {
            // When XDG_RUNTIME_DIR is unset, this becomes the relative path "gvfs" under the
            // current directory.
            var gvfs = Path.Combine(Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR") ?? string.Empty, "gvfs");
            var devices = Directory.Exists(gvfs) ? Directory.GetDirectories(gvfs, "mtp:host=*") : new string[0];
            // An ordinal sort keeps the device order the same whatever the culture or file system.
            Array.Sort(devices, StringComparer.Ordinal);
            this.devicesPtr = GCHandle.ToIntPtr(GCHandle.Alloc(devices));
        }

        public IEnumerator GetEnumerator()
        {
            var devices = GCHandle.FromIntPtr(this.devicesPtr).Target;
            // Each enumerator gets its own handle to the same array and frees it itself. The
            // manager's handle stays valid.
            return new DeviceEnumerator(GCHandle.ToIntPtr(GCHandle.Alloc(devices)));
        }

        private void Destruct()
        {
            if (this.devicesPtr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(this.devicesPtr).Free();
                this.devicesPtr = IntPtr.Zero;
            }
        }
    }
}
