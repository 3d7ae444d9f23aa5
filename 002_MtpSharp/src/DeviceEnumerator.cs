using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class DeviceEnumerator: IEnumerator, IDisposable
    {
		private IntPtr enumeratorPtr;
		private IntPtr currentDevicePtr;

        internal DeviceEnumerator(IntPtr enumeratorpointer)
        {
            this.enumeratorPtr = enumeratorpointer;
        }

		public virtual object Current
		{
			get
			{
				// Every read of Current wraps currentDevicePtr in a fresh Device. Repeated reads
				// yield distinct objects over one handle.
				return new Device(this.currentDevicePtr);
			}

		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destruct();
			}
		}

        public void Dispose()
        {
			// Disposing first and then suppressing finalization keeps native cleanup from running
			// twice.
			this.Dispose(true);
			GC.SuppressFinalize(this);
        }
	}
}
