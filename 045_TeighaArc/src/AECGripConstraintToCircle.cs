/*
 * Wraps a native grip constraint that setCircle configures with an OdGeCircArc3d, forwarding each
 * call through CyneNix and rethrowing any exception the native side left pending. createObject and
 * cast build wrappers whose ownership follows the current MemoryTransaction: the transaction keeps
 * the owning copy when one exists, and otherwise the returned wrapper owns the native object.
 * apply evaluates the native constraint for a view direction, grip point and new point, and
 * transformBy passes a matrix to the native object. Dispose deletes the native object only when
 * this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    using Teigha.Core;
    using Teigha.TD;

    public class AECGripConstraintToCircle : AECGripConstraintCursorBased {
        /// <summary>
        /// Native pointer for this derived type, kept apart from the upcast pointer that the base
        /// class receives.
        /// </summary>
        private HandleRef swigCPtr;
        private Object locker = new Object();

        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object. A wrapper built with false
        /// only forgets its handle.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGripConstraintToCircle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToCircle_SWIGUpcast(cPtr), cMemoryOwn) {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripConstraintToCircle obj) {
            // Passing null yields a zero handle rather than dereferencing the missing wrapper.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Clearing the flag first means a failed or repeated Dispose cannot issue
                        // a second delete for the same pointer.
                        swigCMemOwn = false;
                        CyneNix.delete_AECGripConstraintToCircle(swigCPtr);
                    }
                    // After this, the handle check fails on later calls, but base.Dispose is still
                    // invoked each time.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static AECGripConstraintToCircle cast(OdRxObject pObj) {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToCircle_cast(OdRxObject.getCPtr(pObj));
            AECGripConstraintToCircle ret = null;
            // Inside a transaction, two wrappers share one pointer: the transaction's copy owns it
            // and the returned one does not, so the native object outlives the caller's Dispose.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, true) as AECGripConstraintToCircle);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, false) as AECGripConstraintToCircle;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, true) as AECGripConstraintToCircle;
            }
            // Wrapping happens before this check, so a native error is rethrown here as a managed
            // exception instead of being returned.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static OdRxClass desc() {
            // Static lookup of the class descriptor, which is wrapped without ownership so callers
            // never free it by disposing.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToCircle_desc(), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxClass isA() {
            // Goes through the instance pointer, so the returned class is the native object's
            // actual class.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToCircle_isA(swigCPtr), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxObject queryX(OdRxClass protocolClass) {
            // Returned as a non-owning wrapper, so disposing it does not delete the native
            // extension object.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToCircle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECGripConstraintToCircle createObject() {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToCircle_createObject();
            AECGripConstraintToCircle ret = null;
            // With no active transaction, the caller alone owns the new native object and is
            // responsible for disposing it.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, true) as AECGripConstraintToCircle);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, false) as AECGripConstraintToCircle;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToCircle), ptr, true) as AECGripConstraintToCircle;
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void setCircle(OdGeCircArc3d cCircle) {
            // Only a handle to cCircle is passed to native code, and this wrapper holds no managed
            // reference to it afterwards.
            CyneNix.AECGripConstraintToCircle_setCircle(swigCPtr, OdGeCircArc3d.getCPtr(cCircle));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override AECGr_Result apply(OdGeVector3d vViewDir, OdGePoint3d ptGrip, OdGePoint3d ptNew) {
            // The native result is cast directly to AECGr_Result, with no range check, so unnamed
            // values come through as they are.
            AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToCircle_apply(swigCPtr, OdGeVector3d.getCPtr(vViewDir), OdGePoint3d.getCPtr(ptGrip), OdGePoint3d.getCPtr(ptNew));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void transformBy(OdGeMatrix3d mTr) {
            CyneNix.AECGripConstraintToCircle_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTr));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Takes a raw pointer, so it can report the native class name without a wrapper for
            // that pointer.
            string ret = CyneNix.AECGripConstraintToCircle_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
