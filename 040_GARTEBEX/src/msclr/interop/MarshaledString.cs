/*
 * Copies a managed string into unmanaged memory as UTF-16, hands the pointer back through the
 * caller's char pointer, and keeps the handle so Free, reached from Destroy or either Dispose
 * path, can release it once.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace msclr.interop
{
    internal class MarshaledString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        /// <summary>
        /// _to_object must point at writable storage that receives the unmanaged string pointer.
        /// </summary>
        public unsafe MarshaledString(char** _to_object, string _from_object)
        {
            IntPtr intPtr;
            // StringToHGlobalUni allocates a null-terminated copy; for a null string it returns
            // IntPtr.Zero, so the caller receives a null pointer and Free has nothing to release.
            intPtr = Marshal.StringToHGlobalUni(_from_object);
            _ip = intPtr;
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(obj: this);
        }

        private void Destroy()
        {
            Free();
        }

        private void Free()
        {
            // Setting _ip back to zero after freeing makes repeated calls do nothing.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
            GC.KeepAlive(obj: this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Free();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(obj: this);
            GC.KeepAlive(obj: this);
        }
    }
}
