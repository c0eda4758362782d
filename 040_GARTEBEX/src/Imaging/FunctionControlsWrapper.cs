/*
 * Wraps a native FunctionControls object that the constructor gets from
 * Module1.CreateFunctionControls and exposes it untyped through Native. Destroy and both Dispose
 * paths hand release to ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class FunctionControlsWrapper : IDisposable
    {
        private unsafe FunctionControls* _nativeObj;

        private bool _nativeSet;

        public unsafe FunctionControlsWrapper()
        {
            _nativeObj = null;
            _nativeSet = false;
            // The -1 and 0 arguments are passed as given; _nativeSet becomes true only after the
            // call returns, so a throwing call leaves _nativeObj null and the flag false.
            _nativeObj = Module1.CreateFunctionControls(-1, 0uL);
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
