/*
 * Wraps a native property-set override container so managed code can create, cast, file through
 * DXF, count, read, add and remove its set overrides. Each method hands the held native handle to
 * a matching CyneNix function, then throws any exception left pending by that call before
 * returning. Ownership of native memory follows a flag: an owning wrapper deletes its object on
 * Dispose. When a MemoryTransaction is current, methods that return new objects register an owning
 * wrapper with the transaction and give the caller a non-owning one, so the native object lives
 * until the transaction ends.
 */
namespace Teigha.Arc {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Teigha.Core;
    using Teigha.TD;

    public class AECDbPropSetOverrideContainer : AECDbObject {
        /// <summary>
        /// Handle to the native object as this exact type, kept apart from the upcast pointer the
        /// base class holds; HandleRef keeps this wrapper alive while a native call is using it.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbPropSetOverrideContainer(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPropSetOverrideContainer_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbPropSetOverrideContainer obj) {
            // A null wrapper yields a zero handle, so native calls receive a null pointer instead
            // of failing on the managed side.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            // Locking on the instance keeps two Dispose calls from both reaching the native
            // delete.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if(swigCMemOwn) {
                        // The flag is cleared before deleting, and the handle is zeroed below, so
                        // a repeated Dispose skips the delete.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbPropSetOverrideContainer(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Base disposal runs whether or not this wrapper owned the native object.
                base.Dispose(disposing);
            }
        }

        public static AECDbPropSetOverrideContainer cast(OdRxObject pObj) {
  MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbPropSetOverrideContainer_cast(OdRxObject.getCPtr(pObj));
  AECDbPropSetOverrideContainer retVal = null;
  // Two wrappers share one pointer here: the owning one goes to the transaction, which frees the
  // object later, and the caller gets the non-owning one, so disposing it early deletes nothing.
  if(mtr != null)
  {
    mtr.AddObject((AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, true));
    retVal = (AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, false);
  } 
  else
  {
    retVal = (AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, true);
  }
  // Any exception recorded as pending during the native call is retrieved and thrown here instead
  // of returning the result.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public static OdRxClass desc() {
  // The class descriptor wrapper is non-owning, so disposing it never deletes the descriptor.
  OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbPropSetOverrideContainer_desc(), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public override OdRxClass isA() {
  OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbPropSetOverrideContainer_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public override OdRxObject queryX(OdRxClass protocolClass) {
  // Returned without ownership, so the caller's wrapper does not delete the protocol object.
  OdRxObject retVal = Helpers.odrxCreateObjectInternal(CyneNix.AECDbPropSetOverrideContainer_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        /// <summary>
        /// Follows the same transaction ownership rule as cast.
        /// </summary>
        public static AECDbPropSetOverrideContainer createObject() {
  MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbPropSetOverrideContainer_createObject();
  AECDbPropSetOverrideContainer retVal = null;
  if(mtr != null)
  {
    mtr.AddObject((AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, true));
    retVal = (AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, false);
  } 
  else
  {
    retVal = (AECDbPropSetOverrideContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropSetOverrideContainer), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public override ushort GetAECType() {
  ushort retVal = CyneNix.AECDbPropSetOverrideContainer_GetAECType(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public void referenceModule() {
    CyneNix.AECDbPropSetOverrideContainer_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

        public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
  int retVal = CyneNix.AECDbPropSetOverrideContainer_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  // The native result comes back as an int and is cast to OdResult.
  return (OdResult)retVal;
}

        public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbPropSetOverrideContainer_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

        public uint GetSetOverrideCount() {
  uint retVal = CyneNix.AECDbPropSetOverrideContainer_GetSetOverrideCount(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        /// <summary>
        /// The returned id follows the same rule: owned by the transaction when one is current,
        /// otherwise by the caller.
        /// </summary>
        public OdDbObjectId GetSetOverride(uint iIndex) {
  MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbPropSetOverrideContainer_GetSetOverride(swigCPtr, iIndex);
  OdDbObjectId retVal = null;
  if(mtr != null)
  {
    mtr.AddObject(new OdDbObjectId(ret, true));
    retVal = new OdDbObjectId(ret, false);
  } 
  else
  {
    retVal = new OdDbObjectId(ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public AECSmartReference GetSetOverrideObject(uint iIndex) {
  // This wrapper always owns its native reference and is never registered with a transaction, even
  // when one is current.
  AECSmartReference retVal = new AECSmartReference(CyneNix.AECDbPropSetOverrideContainer_GetSetOverrideObject(swigCPtr, iIndex), true);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        /// <summary>
        /// Takes a reference plus the property set definition id and returns an id wrapped under
        /// the transaction ownership rule.
        /// </summary>
        public OdDbObjectId AddSetOverride(AECSmartReference rRef, OdDbObjectId idPropertySetDef) {
  MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr ret = CyneNix.AECDbPropSetOverrideContainer_AddSetOverride(swigCPtr, AECSmartReference.getCPtr(rRef), OdDbObjectId.getCPtr(idPropertySetDef));
  OdDbObjectId retVal = null;
  if(mtr != null)
  {
    mtr.AddObject(new OdDbObjectId(ret, true));
    retVal = new OdDbObjectId(ret, false);
  } 
  else
  {
    retVal = new OdDbObjectId(ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return retVal;
}

        public void RemoveSetOverride(AECSmartReference rRef, OdDbObjectId idPropertySetDef) {
    // Takes the same reference-and-definition pair that AddSetOverride accepts.
    CyneNix.AECDbPropSetOverrideContainer_RemoveSetOverride(swigCPtr, AECSmartReference.getCPtr(rRef), OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer, so it can be used before any wrapper exists for that object.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr)
  {
    string ret = CyneNix.AECDbPropSetOverrideContainer_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  
/// <summary>
/// Overridable entry point that simply returns drawableType().
/// </summary>
public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
