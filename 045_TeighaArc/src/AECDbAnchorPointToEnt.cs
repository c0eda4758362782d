/*
 * Wraps a native anchor that ties a point to another entity. Every call is passed to a CyneNix
 * function keyed on this class, using the handle this level stores. New wrappers from createObject
 * or cast consult the current memory transaction to choose who owns the native object: the
 * transaction or the caller. Each native call is followed by a check that turns a pending native
 * error into a thrown managed exception. Dispose frees the native object only once, and only when
 * ownership is still held.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

    public class AECDbAnchorPointToEnt : AECDbAnchorEntToEnt {
        private HandleRef swigCPtr;
        private object locker = new object();
    
        /// <summary>
        /// Keeps the unconverted pointer here, while the parent receives the result of the upcast
        /// call. This lets each inheritance level call native functions with its own pointer.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbAnchorPointToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorPointToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorPointToEnt obj) {
            // Returns a zero handle for null, which native calls receive as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
              if(swigCPtr.Handle != IntPtr.Zero) {
                // Deletion happens only if this wrapper owns the native object. Clearing the flag
                // first stops the base Dispose from freeing it again.
                if (swigCMemOwn) {
                  swigCMemOwn = false;
                  CyneNix.delete_AECDbAnchorPointToEnt(swigCPtr);
                }
                // The handle is reset even for non-owning wrappers, so later native calls through
                // this object get a zero pointer.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
              }
              base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Converts pObj's native pointer to this anchor type. The wrapping and ownership steps
        /// then match createObject.
        /// </summary>
        public static new AECDbAnchorPointToEnt cast(Core.OdRxObject pObj) {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorPointToEnt_cast(Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorPointToEnt newObject = null;
            // A current transaction receives the wrapper that owns the object, and the returned
            // twin does not own it. Without one, the returned wrapper owns it and deletes it on
            // Dispose.
            if (mt != null) {
              mt.AddObject((AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, true));
              newObject = (AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, false);
            } else {
              newObject = (AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public new static Core.OdRxClass desc() {
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorPointToEnt_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxClass isA() {
            // The descriptor is returned without ownership, so the native runtime keeps it alive
            // regardless of what the caller disposes.
            Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbAnchorPointToEnt_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
            // The caller gets a wrapper that does not own the extension object.
            Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorPointToEnt_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECDbAnchorPointToEnt createObject() {
            Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr retval = CyneNix.AECDbAnchorPointToEnt_createObject();
            AECDbAnchorPointToEnt newObject = null;
            if (mt != null) {
              mt.AddObject((AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, true));
              newObject = (AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, false);
            } else {
              newObject = (AECDbAnchorPointToEnt)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorPointToEnt), retval, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return newObject;
        }

        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorPointToEnt_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECDbAnchorPointToEnt_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
            // The native status value is cast to Core.OdResult.
            Core.OdResult ret = (Core.OdResult)CyneNix.AECDbAnchorPointToEnt_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorPointToEnt_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Works from a raw pointer, before any wrapper exists.
        /// </summary>
        protected new static string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECDbAnchorPointToEnt_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

      /// <summary>
      /// Calls drawableType through this object's Core.OdGiDrawable view.
      /// </summary>
      new public virtual Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Core.OdGiDrawable)this).drawableType(); }

    }

}
