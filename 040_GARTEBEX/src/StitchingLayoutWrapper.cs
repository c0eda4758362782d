/*
 * Owns a 40-byte native StitchingLayout built in place, either empty or as a copy of another
 * wrapper's layout, and reads its first int as PlaneIndex. Here _nativeSet true means this wrapper
 * releases the layout. Both constructors set it, and ReleaseNative and the Native setter call
 * ReleaseStitchingLayout and free the block only while it is true. op_Assign swaps in a fresh copy
 * through the Native setter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX
{
    public partial class StitchingLayoutWrapper : IDisposable
    {
        private unsafe StitchingLayout* _nativeObj;

        /// <summary>
        /// True while _nativeObj is to be released by this wrapper; the Native setter also sets it,
        /// so pointers handed in are released later as well.
        /// </summary>
        private bool _nativeSet;

        public unsafe StitchingLayoutWrapper(StitchingLayoutWrapper rhs)
        {
            _nativeObj = null;
            _nativeSet = false;
            StitchingLayout* ptr = (StitchingLayout*)Module1.AllocateMemory(40uL);
            // value is set only after construction returns; the finally block uses it to free the
            // block on a throw.
            bool value = false;
            StitchingLayout* nativeObj;
            try
            {
                // A null rhs throws inside this try, so the raw 40 bytes are freed before the
                // exception escapes.
                nativeObj = ((ptr != null) ? Module1.ConstructStitchingLayout(ptr, rhs._nativeObj) : ((StitchingLayout*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 40uL);
                }
            }
            _nativeObj = nativeObj;
            // Set even if allocation returned null; ReleaseNative still skips a null pointer.
            _nativeSet = true;
        }

        public unsafe StitchingLayoutWrapper()
        {
            _nativeObj = null;
            _nativeSet = false;
            StitchingLayout* ptr = (StitchingLayout*)Module1.AllocateMemory(40uL);
            bool value = false;
            StitchingLayout* nativeObj;
            try
            {
                nativeObj = ((ptr != null) ? Module1.ConstructStitchingLayout(ptr) : ((StitchingLayout*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 40uL);
                }
            }
            _nativeObj = nativeObj;
            _nativeSet = true;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        [SpecialName]
        public unsafe StitchingLayoutWrapper op_Assign(StitchingLayoutWrapper rhs)
        {
            // Copying first means that assigning a wrapper to itself reads the layout before the
            // setter releases it.
            StitchingLayoutWrapper copy = new StitchingLayoutWrapper(rhs);
            // The setter releases the current layout if flagged, then takes the copy's pointer
            // with _nativeSet true.
            Native = copy._nativeObj;
            // Clearing the temporary's fields stops it from releasing the layout now held here.
            copy._nativeObj = null;
            copy._nativeSet = false;
            return this;
        }

        /// <summary>
        /// Reads the first int of the layout and needs a live pointer.
        /// </summary>
        public unsafe int PlaneIndex => *(int*)_nativeObj;

        public unsafe void* Native
        {
            get
            {
                return (void*)_nativeObj;
            }
            set
            {
                StitchingLayout* ptr = _nativeObj;
                if (ptr != null && _nativeSet)
                {
                    StitchingLayout* ptr2 = ptr;
                    Module1.ReleaseStitchingLayout(ptr2);
                    Module1.delete(ptr2, 40uL);
                }
                _nativeObj = (StitchingLayout*)value;
                _nativeSet = true;
            }
        }

        private unsafe void ReleaseNative()
        {
            StitchingLayout* ptr = _nativeObj;
            // After release both fields are reset, so later calls find nothing to free.
            if (ptr != null && _nativeSet)
            {
                StitchingLayout* ptr2 = ptr;
                Module1.ReleaseStitchingLayout(ptr2);
                Module1.delete(ptr2, 40uL);
                _nativeObj = null;
                _nativeSet = false;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
