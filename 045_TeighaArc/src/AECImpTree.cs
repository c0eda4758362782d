/*
 * Wraps a native tree object. Its one type-specific operation, GetChildren, returns the child
 * collection as an AECImpArray wrapper. Native calls go through CyneNix with the stored handle,
 * and any pending native exception is rethrown after each call. Objects returned by createObject,
 * cast and GetChildren are owned by the current MemoryTransaction when one is open, and otherwise
 * by the returned wrapper.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;
using System.Runtime.InteropServices;

public class AECImpTree : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpTree(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpTree_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpTree obj) {
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before delete_AECImpTree and zeroing the handle after it make repeated
    // Dispose calls harmless.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }      
      base.Dispose(disposing);
    }
  }

  new public static AECImpTree cast(OdRxObject pObj) {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECImpTree_cast(OdRxObject.getCPtr(pObj));
  AECImpTree res = null;
  // An open transaction takes the owning wrapper. The returned wrapper is built with ownership
  // false, so disposing it does not delete the native object.
  if(mt != null) {
    mt.AddObject((AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, true));
    res = (AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, false);
  } else {
    res = (AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public static OdRxClass desc() {
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpTree_desc(), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxClass isA() {
// isA passes this object's handle, so its answer depends on the native object itself, while desc
// takes no handle. Both results are non-owning.
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpTree_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpTree_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public static AECImpTree createObject() {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECImpTree_createObject();
  AECImpTree res = null;
  if(mt != null) {
    mt.AddObject((AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, true));
    res = (AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, false);
  } else {
    res = (AECImpTree)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpTree), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpTree_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpTree_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpTree_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpTree_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECImpArray GetChildren() {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  // Each call builds a new wrapper for the returned pointer and follows the same transaction rule
  // as createObject.
  System.IntPtr ret = CyneNix.AECImpTree_GetChildren(swigCPtr);
  AECImpArray res = null;
  if(mt != null) {
    // The untyped helper is used and its result cast to AECImpArray; a non-null result of any
    // other wrapper type would make the cast throw InvalidCastException.
    mt.AddObject((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true));
    res = (AECImpArray)Helpers.odrxCreateObjectInternal(ret, false);
  } else {
    res = (AECImpArray)Helpers.odrxCreateObjectInternal(ret, true);
  }
   if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  protected static string getRealClassName(System.IntPtr ptr) {
    // Static and pointer-based, so no AECImpTree wrapper is needed to ask for the class name.
    string ret = CyneNix.AECImpTree_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
