/*
 * Exposes the native AECDbAnchorToNRef object as a managed class derived from AECDbAnchorToRef. It
 * adds calls that count, read, find, remove and append AECSmartReference entries by uint index.
 * Every call forwards the pointer held in swigCPtr to CyneNix and then rethrows any pending native
 * error. When a memory transaction is open, cast and createObject hand the owning wrapper to it.
 * Otherwise the caller's wrapper owns the native object.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Each level keeps its own pointer. The base sees the pointer converted by
    /// AECDbAnchorToNRef_SWIGUpcast.
    /// </summary>
    public class AECDbAnchorToNRef : AECDbAnchorToRef {
        /// <summary>
        /// Dispose sets this to IntPtr.Zero, and that zero guards against a second native delete.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbAnchorToNRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorToNRef_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbAnchorToNRef obj) {
            // A null wrapper yields a zero handle rather than throwing.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        protected override void Dispose(bool disposing) {
          // The ownership flag is cleared before the delete, and the handle is zeroed afterwards.
          // A repeated Dispose therefore reaches only base.Dispose.
          lock(this) {
            if(swigCPtr.Handle != IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                CyneNix.delete_AECDbAnchorToNRef(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // This runs on every path, so the base levels release their handles too.
            base.Dispose(disposing);
          }
        }
        
        public static AECDbAnchorToNRef cast(Teigha.Core.OdRxObject pObj) {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorToNRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbAnchorToNRef ret = null;
            // With a transaction open, the caller gets a non-owning wrapper and the object's
            // lifetime is tied to the transaction.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                // The owning wrapper goes to the transaction. The wrapper built on the next line
                // passes false and never deletes.
                tr.AddObject((AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, true));
                ret = (AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, true);
            }
            // Native errors are checked only after wrapping, and are thrown in place of the
            // result.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static Teigha.Core.OdRxClass desc() {
            // The descriptor is wrapped without ownership.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToNRef_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToNRef_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // The result type is chosen by the untyped helper. The wrapper does not own the
            // result.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToNRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public static AECDbAnchorToNRef createObject() {
            global::System.IntPtr returnVal = CyneNix.AECDbAnchorToNRef_createObject();
            AECDbAnchorToNRef ret = null;
            // Same transaction ownership rule as cast.
            Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            if (tr != null)
            {
                tr.AddObject((AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, true));
                ret = (AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, false);
            }
            else
            {
                ret = (AECDbAnchorToNRef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToNRef), returnVal, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbAnchorToNRef_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void referenceModule() {
            CyneNix.AECDbAnchorToNRef_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The native int status is cast to OdResult.
            int ret = CyneNix.AECDbAnchorToNRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }
        
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbAnchorToNRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public uint GetReferenceCount() {
            // The count is unsigned, so an empty set returns 0 rather than a negative value.
            uint ret = CyneNix.AECDbAnchorToNRef_GetReferenceCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public AECSmartReference GetReferenceByIndex(uint iIndex) {
            // The returned wrapper is built with false. Disposing it does not free the native
            // reference it points to.
            AECSmartReference ret = new AECSmartReference(CyneNix.AECDbAnchorToNRef_GetReferenceByIndex(swigCPtr, iIndex), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public uint FindReference(AECSmartReference rReference) {
            // rReference is passed by its native pointer. The uint result is returned as the
            // native side gives it.
            uint ret = CyneNix.AECDbAnchorToNRef_FindReference(swigCPtr, AECSmartReference.getCPtr(rReference));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public void RemoveReference(uint iIndex) {
            // The index is uint, so negative values cannot be passed. Range checks are left to the
            // native call.
            CyneNix.AECDbAnchorToNRef_RemoveReference(swigCPtr, iIndex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public uint AppendReference(AECSmartReference rNewReference) {
            // The new reference is passed by native pointer. The uint result is returned
            // unchanged.
            uint ret = CyneNix.AECDbAnchorToNRef_AppendReference(swigCPtr, AECSmartReference.getCPtr(rNewReference));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        
        protected static string getRealClassName(global::System.IntPtr ptr) {
          // This works on a raw pointer, so it needs no wrapper instance.
          string ret = CyneNix.AECDbAnchorToNRef_getRealClassName(ptr);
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
