/*
 * Holds a raw pointer to a native CrackDetectionServerObject plus an ownership flag, exposes the
 * pointer through Native, and sends Destroy and both Dispose paths to ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class CrackDetectionServerObjectWrapper : IDisposable
    {
        private unsafe CrackDetectionServerObject* _nativeObj;

        private bool _nativeSet;

        private void Destroy()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Returns the stored pointer as is, without passing ownership to the caller.
        /// </summary>
        public unsafe void* Native => (void*)_nativeObj;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(obj: this);
            GC.KeepAlive(obj: this);
        }
    }
}
