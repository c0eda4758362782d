/*
 * Wraps a native statistics object whose only query, getObjectsSize, returns an unsigned 64-bit
 * figure with no status code. The public constructor creates and owns a new native instance, while
 * the pointer constructor wraps an existing one with the ownership it is given. Dispose, also run
 * by the finalizer, deletes an owned instance once under a per-instance lock and then zeroes the
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

    public class OdTvStatistic : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object. It is cleared before the delete, so a
        /// racing second call skips it.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Stores the pointer and ownership flag exactly as given. No native call is made here.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public OdTvStatistic(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(OdTvStatistic obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        private object locker = new object();
        ~OdTvStatistic() {
            Dispose();
        }

        public virtual void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                    lock(locker) {
                        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvStatistic(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Chains to the pointer constructor with ownership true, so the new native instance is
        /// stored before the pending-exception check runs.
        /// </summary>
        public OdTvStatistic() : this(TV_GlobalsPINVOKE.new_OdTvStatistic(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public ulong getObjectsSize() {
            ulong ret = TV_GlobalsPINVOKE.OdTvStatistic_getObjectsSize(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
