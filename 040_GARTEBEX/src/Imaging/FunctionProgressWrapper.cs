/*
 * Wraps a native FunctionProgress object that the constructor gets from
 * Module1.CreateFunctionProgress and exposes it untyped through Native. Destroy and both Dispose
 * paths hand release to ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class FunctionProgressWrapper : IDisposable
    {
        private unsafe FunctionProgress* _nativeObj;

        private bool _nativeSet;

        public unsafe FunctionProgressWrapper()
        {
            _nativeObj = null;
            _nativeSet = false;
            // If CreateFunctionProgress throws, _nativeObj keeps the null set above and _nativeSet
            // stays false, because both are assigned only after the call returns.
            _nativeObj = Module1.CreateFunctionProgress();
            _nativeSet = true;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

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
