using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class Storage : IEnumerable, IDisposable
    {
        private ValueType storagePtr;

        private bool folder;
        private bool datafile;
        private bool audiofile;
        private bool @readonly;

        /// <summary>
        /// U1 marshals the result as a one-byte boolean rather than the default four-byte one. The
        /// same applies to the other three flag getters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool isFolder()
        {
            return this.folder;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isReadOnly()
        {
            return this.@readonly;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isDataFile()
        {
            return this.datafile;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool isAudioFile()
        {
            return this.audiofile;
        }


        public ValueType GetDate()
        {
            return File.GetLastWriteTime(this.ObjectPath);
        }

        public virtual string ToString()
        {
            return this.Name;
        }

		/// <summary>
		/// Destruct runs only on an explicit Dispose. A call with disposing false does nothing
		/// here.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destruct();
			}
		}

        public void Dispose()
        {
            // Cleanup runs first. SuppressFinalize then keeps the collector from finalizing an
            // object whose handles are already freed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
	}
}
