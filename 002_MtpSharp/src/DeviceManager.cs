using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class DeviceManager : IEnumerable, IDisposable
    {
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Destruct runs only on explicit disposal. The disposing-false path frees nothing.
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
