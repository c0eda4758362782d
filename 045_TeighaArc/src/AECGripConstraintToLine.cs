/*
 * Wraps a native grip constraint set up through setLine with an OdGeLine3d. Every member calls
 * into CyneNix with the stored pointer and then rethrows any pending native exception. Lifetime
 * follows the active MemoryTransaction: createObject and cast give the transaction an owning
 * wrapper and the caller a non-owning one, or give the caller ownership when no transaction is
 * open. apply runs the native constraint for a view direction, grip point and new point, returning
 * an AECGr_Result, and transformBy forwards a matrix.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    using Teigha.Core;

    public class AECGripConstraintToLine : AECGripConstraintCursorBased {
        /// <summary>
        /// Pointer to the native object as this type. The base was handed the upcast pointer, so
        /// each level disposes through its own field.
        /// </summary>
        private HandleRef swigCPtr;
        private Object locker = new Object();

        /// <summary>
        /// Ownership is fixed at construction by cMemoryOwn and later cleared once Dispose has
        /// deleted the native object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGripConstraintToLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToLine_SWIGUpcast(cPtr), cMemoryOwn) {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripConstraintToLine obj) {
            // Null maps to a zero handle, which native code receives as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag is reset before delete, so no path through a second Dispose can
                        // delete the native object twice.
                        swigCMemOwn = false;
                        CyneNix.delete_AECGripConstraintToLine(swigCPtr);
                    }
                    // A zero handle marks this level as released, and base.Dispose runs
                    // regardless.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static AECGripConstraintToLine cast(OdRxObject pObj) {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToLine_cast(OdRxObject.getCPtr(pObj));
            AECGripConstraintToLine ret = null;
            // An open transaction takes the owning wrapper, while the caller receives a non-owning
            // wrapper over the same pointer, so the caller's Dispose leaves the native object in
            // place.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, true) as AECGripConstraintToLine);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, false) as AECGripConstraintToLine;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, true) as AECGripConstraintToLine;
            }
            // This runs only after the wrapper exists, turning a native failure into a managed
            // exception here.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static OdRxClass desc() {
            // The descriptor is returned without ownership, so disposing it leaves the native
            // class description intact.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToLine_desc(), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxClass isA() {
            // Queries the instance rather than the type, so it reflects the native object's real
            // class.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToLine_isA(swigCPtr), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxObject queryX(OdRxClass protocolClass) {
            // The extension is wrapped without ownership and without a requested managed type.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToLine_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECGripConstraintToLine createObject() {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToLine_createObject();
            AECGripConstraintToLine ret = null;
            // Ownership follows the same rule as cast. Outside a transaction, the caller must
            // dispose the returned wrapper to free the native object.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, true) as AECGripConstraintToLine);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, false) as AECGripConstraintToLine;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLine), ptr, true) as AECGripConstraintToLine;
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void setLine(OdGeLine3d cLine) {
            // Only a handle to cLine crosses to native code, and no managed reference to it is
            // kept here.
            CyneNix.AECGripConstraintToLine_setLine(swigCPtr, OdGeLine3d.getCPtr(cLine));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override AECGr_Result apply(OdGeVector3d vViewDir, OdGePoint3d ptGrip, OdGePoint3d ptNew) {
            // The native value is cast to AECGr_Result without validation, so values outside the
            // named members reach the caller unchanged.
            AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToLine_apply(swigCPtr, OdGeVector3d.getCPtr(vViewDir), OdGePoint3d.getCPtr(ptGrip), OdGePoint3d.getCPtr(ptNew));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void transformBy(OdGeMatrix3d mTr) {
            CyneNix.AECGripConstraintToLine_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTr));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Works from a raw pointer, with no wrapper instance required.
            string ret = CyneNix.AECGripConstraintToLine_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
