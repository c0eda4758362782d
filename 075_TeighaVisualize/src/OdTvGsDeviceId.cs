/*
 * Wraps a native device identifier so .NET code can hold it and open the device it refers to.
 * Whether this wrapper owns the native object depends on the cMemoryOwn flag. The constructor
 * gives the upcast pointer to the base class and keeps the raw pointer here. Dispose releases the
 * native object once, then calls the base Dispose. Each openObject overload checks for a current
 * memory transaction: with none, the returned device owns its native object; with one, the
 * returned device only borrows it, and a second, owning wrapper is registered with the
 * transaction.
 */
namespace Teigha.Visualize {
    using System;
    using System.Runtime.InteropServices;
    public class OdTvGsDeviceId : OdTvId {
        private HandleRef swigCPtr;
        /// <summary>
        /// Serializes the native delete so a finalizer and an explicit Dispose cannot both run it.
        /// </summary>
        private object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public OdTvGsDeviceId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsDeviceId_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(OdTvGsDeviceId obj) {
            // A null wrapper yields a zero handle, so native calls receive a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~OdTvGsDeviceId()  {
            Dispose();
        }

        public override void Dispose() {
            if(swigCPtr.Handle!=IntPtr.Zero) {
                if(swigCMemOwn) {
                    lock(locker) {
                        // Rechecked under the lock because another thread may have released the
                        // object after the outer test. Ownership is cleared before the delete, so
                        // a repeat call skips it.
                        if(swigCPtr.Handle!=IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvGsDeviceId(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // The finalizer is suppressed once the pointer is released, and the base class then
            // releases its own handle.
            GC.SuppressFinalize(this);
            base.Dispose();
        }

        
        /// <summary>
        /// The native result code is written into rc, and mode is passed to native code as an int.
        /// </summary>
        public OdTvGsDevice openObject(OpenMode mode, ref OdTvResult rc) {
			Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsDeviceId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
            OdTvGsDevice ret = (IntPtr.Zero == cPtr) ? null : new OdTvGsDevice(cPtr, transaction == null);
			if((transaction != null) && (ret != null)) transaction.AddObject(new OdTvGsDevice(cPtr, true));
            // The pending-exception check runs after the transaction has registered its owning
            // wrapper, so that wrapper stays registered even when this throws.
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OdTvGsDevice openObject(OpenMode mode) {
			Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsDeviceId_openObject__SWIG_1(swigCPtr, (int)mode);
            OdTvGsDevice ret = (IntPtr.Zero == cPtr) ? null : new OdTvGsDevice(cPtr, transaction == null);
			if((transaction != null) && (ret != null)) transaction.AddObject(new OdTvGsDevice(cPtr, true));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OdTvGsDevice openObject() {
			Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsDeviceId_openObject__SWIG_2(swigCPtr);
            OdTvGsDevice ret = (IntPtr.Zero == cPtr) ? null : new OdTvGsDevice(cPtr, transaction == null);
			if((transaction != null) && (ret != null)) transaction.AddObject(new OdTvGsDevice(cPtr, true));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates a new native identifier that this wrapper owns.
        /// </summary>
        public OdTvGsDeviceId() : this(TV_GlobalsPINVOKE.new_OdTvGsDeviceId(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
