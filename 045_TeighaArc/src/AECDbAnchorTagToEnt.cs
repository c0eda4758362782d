/*
 * Exposes the native AECDbAnchorTagToEnt object as a managed class. Every member passes the
 * pointer held in swigCPtr to a CyneNix entry point. After the call it checks
 * CyneNix.SWIGPendingException and rethrows any error recorded during the native call. Members
 * that return a new native object (cast, createObject, AttachAnchor) set its ownership from the
 * current memory transaction. Dispose deletes the native object only while this wrapper owns it,
 * then passes control to the base class chain.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Each level of the hierarchy keeps its own handle. The base receives an upcast pointer, so
    /// calls through base members reach the matching native base part.
    /// </summary>
    public class AECDbAnchorTagToEnt : AECDbAnchorToRef {
        /// <summary>
        /// Pointer for this class level. Dispose resets it to IntPtr.Zero, and that zero is what
        /// makes later Dispose calls skip the native delete.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbAnchorTagToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorTagToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorTagToEnt obj) {
            // A null wrapper maps to a HandleRef over IntPtr.Zero, so callers can pass null
            // through to native calls without dereferencing it.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        protected override void Dispose(bool disposing) {
          // Example: disposing twice. The first call clears swigCMemOwn, deletes the object and
          // zeroes the handle. The second call finds IntPtr.Zero and only runs base.Dispose.
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                CyneNix.delete_AECDbAnchorTagToEnt(swigCPtr);
              }
              // The handle is cleared whether or not the object was deleted, so this wrapper stops
              // referring to it either way.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // base.Dispose runs on every path, so each class level releases its own handle.
            base.Dispose(disposing);
          }
        }
        
        public static AECDbAnchorTagToEnt cast(Teigha.Core.OdRxObject pObj) {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorTagToEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorTagToEnt ret = null;
            // When a transaction is open, it takes ownership of the result. Otherwise the returned
            // wrapper owns it.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                // Two wrappers share one pointer. The owning one goes to the transaction, and the
                // returned one is built with false so its Dispose never deletes the object.
                tr.AddObject((AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, true));
                ret = (AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, true);
            }
            // The pending error is checked after the wrapper is built. If one exists, it is thrown
            // in place of the return value.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static Teigha.Core.OdRxClass desc() {
            // The class descriptor is wrapped with ownership false, so disposing it never deletes
            // the native descriptor.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorTagToEnt_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorTagToEnt_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // This uses the untyped odrxCreateObjectInternal, so the concrete wrapper type depends
            // on the native result. The wrapper does not own that result.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorTagToEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static AECDbAnchorTagToEnt createObject() {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorTagToEnt_createObject();
            AECDbAnchorTagToEnt ret = null;
            // Ownership follows the same transaction rule as cast.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                tr.AddObject((AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, true));
                ret = (AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorTagToEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorTagToEnt), returnVal, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorTagToEnt_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void referenceModule() {
            CyneNix.AECDbAnchorTagToEnt_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The native int status is cast to OdResult. No value check is made.
            int ret = CyneNix.AECDbAnchorTagToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorTagToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idMvBlock, Teigha.TD.OdDbObjectId idEntity) {
            // This is static and works on two object ids rather than an instance. The returned
            // OdDbObjectId follows the transaction ownership rule.
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorTagToEnt_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idMvBlock), Teigha.TD.OdDbObjectId.getCPtr(idEntity));
            Teigha.TD.OdDbObjectId ret = null;
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                tr.AddObject(new Teigha.TD.OdDbObjectId(returnVal, true));
                ret = new Teigha.TD.OdDbObjectId(returnVal, false);
            }
            else
            {
                ret = new Teigha.TD.OdDbObjectId(returnVal, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
            int ret = CyneNix.AECDbAnchorTagToEnt_Reposition(swigCPtr, bUpdateAnchor);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        
        /// <summary>
        /// This takes a raw pointer rather than a wrapper, so it can be called before any wrapper
        /// exists.
        /// </summary>
        protected static string getRealClassName(global::System.IntPtr ptr) {
          string ret = CyneNix.AECDbAnchorTagToEnt_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }


        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
        {
            // This forwards to the inherited drawableType.
            return drawableType();
        }

    }

}
