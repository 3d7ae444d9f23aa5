using System;
using System.Runtime.InteropServices;

namespace MtpSharp
{
    public partial class StorageEnumerator
    {
        private int position = -1;

        public virtual bool MoveNext()
        {
            this.FreeCurrent();
            var objects = (string[])GCHandle.FromIntPtr(this.enumeratorPtr).Target;
            if (++this.position >= objects.Length)
            {
                return false;
            }

            this.currentStoragePtr = GCHandle.ToIntPtr(GCHandle.Alloc(objects[this.position]));
            return true;
        }

        public virtual void Reset()
        {
            this.FreeCurrent();
            this.position = -1;
        }

        private void FreeCurrent()
        {
            if (this.currentStoragePtr != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(this.currentStoragePtr).Free();
                this.currentStoragePtr = IntPtr.Zero;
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
