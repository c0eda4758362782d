/*
 * Wraps a native grip constraint configured by setRay with an OdGeRay3dExt, sending each call
 * through CyneNix with the stored native pointer and rethrowing any exception left pending.
 * Wrappers made by createObject or cast get ownership from the current MemoryTransaction: an open
 * transaction keeps the owning wrapper and the caller gets a non-owning one, while without a
 * transaction the caller owns the native object. apply checks the constraint for a view direction,
 * grip point and new point, and transformBy hands a matrix to the native object. Dispose deletes
 * the native object only if this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    using Teigha.Core;

    public class AECGripConstraintToLineRay : AECGripConstraintCursorBased {
        /// <summary>
        /// Native pointer as this derived type, distinct from the upcast pointer stored by the base
        /// class.
        /// </summary>
        private HandleRef swigCPtr;
        private Object locker = new Object();

        /// <summary>
        /// cMemoryOwn true means Dispose deletes the native object, while false means this wrapper
        /// only borrows it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGripConstraintToLineRay(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToLineRay_SWIGUpcast(cPtr), cMemoryOwn) {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripConstraintToLineRay obj) {
            // A null argument produces a zero handle, so native code receives a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is cleared before the delete, so an exception from it cannot
                        // lead to a second delete later.
                        swigCMemOwn = false;
                        CyneNix.delete_AECGripConstraintToLineRay(swigCPtr);
                    }
                    // Dropping the handle makes repeated Dispose calls skip the delete, and
                    // base.Dispose is still reached each time.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static AECGripConstraintToLineRay cast(OdRxObject pObj) {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToLineRay_cast(OdRxObject.getCPtr(pObj));
            AECGripConstraintToLineRay ret = null;
            // With a transaction open, the transaction receives the owning wrapper and the caller
            // gets a non-owning one over the same pointer, so the native object stays alive after
            // the caller disposes.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, true) as AECGripConstraintToLineRay);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, false) as AECGripConstraintToLineRay;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, true) as AECGripConstraintToLineRay;
            }
            // Checked after wrapping, so a native error is thrown here instead of being returned.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static OdRxClass desc() {
            // Static descriptor lookup whose result carries no ownership, so disposing it frees
            // nothing native.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToLineRay_desc(), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxClass isA() {
            // Asks the native instance, so the result is the object's runtime class, not just this
            // wrapper's type.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToLineRay_isA(swigCPtr), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxObject queryX(OdRxClass protocolClass) {
            // The extension object comes back wrapped without ownership.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToLineRay_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECGripConstraintToLineRay createObject() {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToLineRay_createObject();
            AECGripConstraintToLineRay ret = null;
            // Same rule as cast. Only without a transaction does the caller become the owner
            // responsible for disposing.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, true) as AECGripConstraintToLineRay);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, false) as AECGripConstraintToLineRay;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineRay), ptr, true) as AECGripConstraintToLineRay;
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void setRay(OdGeRay3dExt cRay) {
            // Only a handle to cRay is passed, and this wrapper keeps no managed reference to it.
            CyneNix.AECGripConstraintToLineRay_setRay(swigCPtr, OdGeRay3dExt.getCPtr(cRay));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override AECGr_Result apply(OdGeVector3d vViewDir, OdGePoint3d ptGrip, OdGePoint3d ptNew) {
            // The native integer becomes AECGr_Result by a plain cast, so values outside the
            // enum's named members are not rejected.
            AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToLineRay_apply(swigCPtr, OdGeVector3d.getCPtr(vViewDir), OdGePoint3d.getCPtr(ptGrip), OdGePoint3d.getCPtr(ptNew));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void transformBy(OdGeMatrix3d mTr) {
            CyneNix.AECGripConstraintToLineRay_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTr));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Static and pointer-based, so it can name the native class from a bare pointer.
            string ret = CyneNix.AECGripConstraintToLineRay_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
