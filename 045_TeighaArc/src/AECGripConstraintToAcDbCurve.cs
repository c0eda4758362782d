/*
 * Wraps a native grip-constraint object and forwards each operation through CyneNix using the
 * stored native pointer, then rethrows any exception the native call left pending. Instances come
 * from createObject, cast or the pointer constructor. set hands a database object id to the native
 * object, and apply and transformBy run the native constraint against grip points or a matrix. Who
 * owns the native object depends on the current MemoryTransaction: inside one, the transaction
 * holds an owning wrapper and the caller gets a non-owning one; outside one, the caller's wrapper
 * owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    using Teigha.Core;
    using Teigha.TD;

    public class AECGripConstraintToAcDbCurve : AECGripConstraintCursorBased {
        /// <summary>
        /// Pointer to the native object as this derived type. The base constructor is given the
        /// upcast value instead, so each level holds its own pointer.
        /// </summary>
        private HandleRef swigCPtr;
        private Object locker = new Object();

        /// <summary>
        /// When cMemoryOwn is true, this wrapper is responsible for deleting the native object in
        /// Dispose.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGripConstraintToAcDbCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToAcDbCurve_SWIGUpcast(cPtr), cMemoryOwn) {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripConstraintToAcDbCurve obj) {
            // A null wrapper maps to a zero handle, so native calls receive a null pointer instead
            // of the wrapper throwing NullReferenceException.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock (this) {
                if (this.swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is cleared before the delete call, so even if the delete
                        // throws, no later Dispose tries to delete the same native object again.
                        swigCMemOwn = false;
                        CyneNix.delete_AECGripConstraintToAcDbCurve(swigCPtr);
                    }
                    // Zeroing the handle makes any later Dispose skip this block, while
                    // base.Dispose still runs on every call.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        public static AECGripConstraintToAcDbCurve cast(OdRxObject pObj) {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToAcDbCurve_cast(OdRxObject.getCPtr(pObj));
            AECGripConstraintToAcDbCurve ret = null;
            // With an active transaction, the pointer is wrapped twice. The owning wrapper goes to
            // the transaction and the caller gets a non-owning one, so disposing the result leaves
            // the native object alive until the transaction releases it.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, true) as AECGripConstraintToAcDbCurve);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, false) as AECGripConstraintToAcDbCurve;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, true) as AECGripConstraintToAcDbCurve;
            }
            // The check runs after wrapping, so a native failure reaches the caller as a thrown
            // exception rather than as the returned value.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static OdRxClass desc() {
            // The class descriptor is wrapped without ownership, so disposing the returned
            // OdRxClass does not delete it.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToAcDbCurve_desc(), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxClass isA() {
            // Unlike desc, this asks the native instance itself through swigCPtr, so it reports
            // the object's runtime class.
            OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToAcDbCurve_isA(swigCPtr), false) as OdRxClass;
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdRxObject queryX(OdRxClass protocolClass) {
            // The extension object comes back as a non-owning wrapper, and no target type is
            // passed to the helper.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToAcDbCurve_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECGripConstraintToAcDbCurve createObject() {
            MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ptr = CyneNix.AECGripConstraintToAcDbCurve_createObject();
            AECGripConstraintToAcDbCurve ret = null;
            // Same ownership split as cast. Without a transaction, the caller owns the new native
            // object and must dispose it.
            if(trans != null) {
                trans.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, true) as AECGripConstraintToAcDbCurve);
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, false) as AECGripConstraintToAcDbCurve;
            }
            else {
                ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToAcDbCurve), ptr, true) as AECGripConstraintToAcDbCurve;
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void set(OdDbObjectId idCurve) {
            // Only the id's handle crosses to native code, and this wrapper keeps no managed
            // reference to idCurve.
            CyneNix.AECGripConstraintToAcDbCurve_set(swigCPtr, OdDbObjectId.getCPtr(idCurve));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override AECGr_Result apply(OdGeVector3d vViewDir, OdGePoint3d ptGrip, OdGePoint3d ptNew) {
            // The native integer is cast straight to AECGr_Result, so a value outside the enum's
            // named members passes through unchanged.
            AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToAcDbCurve_apply(swigCPtr, OdGeVector3d.getCPtr(vViewDir), OdGePoint3d.getCPtr(ptGrip), OdGePoint3d.getCPtr(ptNew));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void transformBy(OdGeMatrix3d arg0) {
            CyneNix.AECGripConstraintToAcDbCurve_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(arg0));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        protected static string getRealClassName(IntPtr ptr) {
            // Static and pointer-based, so it reports a native class name from a raw pointer
            // without needing a wrapper instance.
            string ret = CyneNix.AECGripConstraintToAcDbCurve_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
