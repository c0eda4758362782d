/*
 * Wraps a native anchor object that attaches an opening base to a wall, and forwards each call to
 * a matching CyneNix entry point through the held native handle. Objects come from createObject,
 * cast or the static AttachAnchor. Each of these checks the current memory transaction to decide
 * which managed wrapper owns the native object. After every native call the code checks
 * CyneNix.SWIGPendingException and rethrows any error raised on the native side, so failures
 * surface as managed exceptions. Dispose releases the native object only while this wrapper still
 * holds ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

    public class AECDbAnchorOpeningBaseToWall : AECDbAnchorEntToWall {
        private HandleRef swigCPtr;
        private object locker = new object();
    
        /// <summary>
        /// The base class gets the pointer converted by the upcast call, while this level keeps the
        /// original pointer. Each level then passes the pointer form that its own native calls
        /// expect. cMemoryOwn decides whether Dispose deletes the native object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbAnchorOpeningBaseToWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorOpeningBaseToWall_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorOpeningBaseToWall obj) {
            // A null wrapper maps to a zero handle, so callers can pass null through to native
            // calls without a separate check.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
              // A zero handle means this level was already disposed, so a second Dispose skips the
              // delete and only runs the base chain again.
              if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                  // The shared ownership flag is cleared before deleting, so base.Dispose, which
                  // sees the same flag, does not delete the same native object a second time.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDbAnchorOpeningBaseToWall(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
              base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Works like createObject, except that the native pointer comes from converting pObj to
        /// this type rather than from a new instance.
        /// </summary>
        public static new AECDbAnchorOpeningBaseToWall cast(Core.OdRxObject pObj) {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorOpeningBaseToWall_cast(Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorOpeningBaseToWall newObject = null;
            // With an active transaction, two wrappers share one pointer. The owning one goes to
            // the transaction, which frees the native object later. The caller gets a non-owning
            // one, so disposing it leaves the object alive. Without a transaction, the caller's
            // wrapper is the owner.
            if (mt != null) {
              mt.AddObject((AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, true));
              newObject = (AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, false);
            } else {
              newObject = (AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public new static Core.OdRxClass desc() {
            // The class descriptor is wrapped with ownership false, so disposing the returned
            // wrapper never deletes the native descriptor.
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorOpeningBaseToWall_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxClass isA() {
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorOpeningBaseToWall_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
            // The result is wrapped without ownership and without a fixed target type. The native
            // side decides the concrete wrapper, and the caller must not expect to free it.
            Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorOpeningBaseToWall_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECDbAnchorOpeningBaseToWall createObject() {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorOpeningBaseToWall_createObject();
            AECDbAnchorOpeningBaseToWall newObject = null;
            if (mt != null) {
              mt.AddObject((AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, true));
              newObject = (AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, false);
            } else {
              newObject = (AECDbAnchorOpeningBaseToWall)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorOpeningBaseToWall), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorOpeningBaseToWall_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECDbAnchorOpeningBaseToWall_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // The native result code is cast straight to Core.OdResult, so any value the native
            // side returns passes through unchanged.
            Core.OdResult ret = (Core.OdResult)CyneNix.AECDbAnchorOpeningBaseToWall_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorOpeningBaseToWall_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native call returns a new object id. The id wrapper follows the same ownership split
        /// as createObject: owned by the transaction when one is active, otherwise by the caller.
        /// </summary>
        public static TD.OdDbObjectId AttachAnchor(TD.OdDbObjectId idOpeningBase, TD.OdDbObjectId idWall) {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorOpeningBaseToWall_AttachAnchor(TD.OdDbObjectId.getCPtr(idOpeningBase), TD.OdDbObjectId.getCPtr(idWall));
            TD.OdDbObjectId newObject = null;
            if (mt != null) {
              mt.AddObject(new TD.OdDbObjectId(retval, true));
              newObject = new TD.OdDbObjectId(retval, false);
            } else {
              newObject = new TD.OdDbObjectId(retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        /// <summary>
        /// Takes a raw pointer rather than a wrapper, so it can name the native class before any
        /// managed object exists for it.
        /// </summary>
        protected new static string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECDbAnchorOpeningBaseToWall_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

      /// <summary>
      /// Goes through the Core.OdGiDrawable view of this object to call drawableType. The new
      /// modifier hides any inherited vb_drawableType.
      /// </summary>
      new public virtual Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Core.OdGiDrawable)this).drawableType(); }

    }

}
