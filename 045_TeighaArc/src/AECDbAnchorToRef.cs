/*
 * Exposes the native AECDbAnchorToRef object as a managed class derived from AECDbAnchor.
 * AECDbAnchorTagToEnt and AECDbAnchorToNRef derive from it. It reads and sets a referenced object
 * id and reads references by index. Each member calls CyneNix with the pointer held in swigCPtr
 * and rethrows any error the native call left pending. Results that create native objects take
 * their ownership from the current memory transaction. Dispose releases the native object only
 * while this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Derived classes pass their own upcast pointers into this constructor and keep separate
    /// handles.
    /// </summary>
    public class AECDbAnchorToRef : AECDbAnchor {
        /// <summary>
        /// Pointer for this level. It is reset to IntPtr.Zero once Dispose has run.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbAnchorToRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorToRef_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorToRef obj) {
            // Null maps to a zero HandleRef, so native calls receive a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        protected override void Dispose(bool disposing) {
          // Example: if the wrapper was built with cMemoryOwn false, no delete happens. The handle
          // is still zeroed and base.Dispose still runs.
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                // The flag is cleared before the delete, so the object cannot be deleted twice
                // through this wrapper.
                swigCMemOwn = false;
                CyneNix.delete_AECDbAnchorToRef(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }
        
        public static AECDbAnchorToRef cast(Teigha.Core.OdRxObject pObj) {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorToRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorToRef ret = null;
            // With a transaction, the transaction owns the result. Without one, the returned
            // wrapper does.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                // The owning wrapper is handed to the transaction. The one returned next is
                // non-owning.
                tr.AddObject((AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, true));
                ret = (AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, true);
            }
            // The pending native error is thrown after wrapping, in place of ret.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static Teigha.Core.OdRxClass desc() {
            // The descriptor is wrapped without ownership.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRef_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRef_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // Built by the untyped helper, with no ownership.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static AECDbAnchorToRef createObject() {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorToRef_createObject();
            AECDbAnchorToRef ret = null;
            // Same ownership rule as cast.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                tr.AddObject((AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, true));
                ret = (AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorToRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRef), returnVal, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorToRef_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void referenceModule() {
            CyneNix.AECDbAnchorToRef_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The native int status becomes OdResult by a plain cast.
            int ret = CyneNix.AECDbAnchorToRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorToRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public Teigha.TD.OdDbObjectId GetReference() {
            // The returned OdDbObjectId follows the transaction ownership rule used by
            // createObject.
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorToRef_GetReference__SWIG_0(swigCPtr);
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
        
        public void SetReference(Teigha.TD.OdDbObjectId idReference) {
            // The id is passed by native pointer.
            CyneNix.AECDbAnchorToRef_SetReference(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idReference));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public uint GetReferenceCount() {
            // The count is unsigned.
            uint ret = CyneNix.AECDbAnchorToRef_GetReferenceCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public bool GetReference(uint iIndex, AECSmartReference rRef) {
            // This overload takes an index and an AECSmartReference passed by native pointer. It
            // returns the native bool unchanged.
            bool ret = CyneNix.AECDbAnchorToRef_GetReference__SWIG_1(swigCPtr, iIndex, AECSmartReference.getCPtr(rRef));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        protected static string getRealClassName(global::System.IntPtr ptr) {
          // Works from a raw pointer, without a wrapper instance.
          string ret = CyneNix.AECDbAnchorToRef_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }


        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
        {
            // Forwards to the inherited drawableType.
            return drawableType();
        }

    }

}
