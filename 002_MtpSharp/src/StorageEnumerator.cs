using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class StorageEnumerator : IEnumerator, IDisposable
    {
        private IntPtr enumeratorPtr;
        private IntPtr currentStoragePtr;

        internal StorageEnumerator(IntPtr enumeratorpointer)
        {
            this.enumeratorPtr = enumeratorpointer;
        }

        public virtual object Current
        {
            get
            {
                // Each read of Current builds a new Storage over the same pointer, so two reads
                // give two separate wrappers sharing one native handle.
                return new Storage(this.currentStoragePtr);
            }

        }

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Destruct is reached only through the public Dispose, not from a finalizer path.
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
