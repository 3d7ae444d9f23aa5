using System;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class DeviceEnumerator
    {
        private int position = -1;

        public virtual bool MoveNext()
        {
            // The previous Current's handle is freed on every move, so a caller must copy out its
            // target before moving on.
            this.FreeCurrent();
            var devices = (string[])GCHandle.FromIntPtr(this.enumeratorPtr).Target;
            // The position keeps rising past the end, so further calls keep returning false until
            // Reset.
            if (++this.position >= devices.Length)
            {
                return false;
            }

            // This handle holds the device folder path.
            this.currentDevicePtr = GCHandle.ToIntPtr(GCHandle.Alloc(devices[this.position]));
            return true;
        }

        public virtual void Reset()
        {
            this.FreeCurrent();
            this.position = -1;
        }

        private void FreeCurrent()
        {
            if (this.currentDevicePtr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(this.currentDevicePtr).Free();
                this.currentDevicePtr = IntPtr.Zero;
            }
        }

        private void Destruct()
        {
            this.FreeCurrent();
            if (this.enumeratorPtr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(this.enumeratorPtr).Free();
                this.enumeratorPtr = IntPtr.Zero;
            }
        }
    }
}
