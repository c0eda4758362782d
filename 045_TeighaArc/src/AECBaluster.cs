/*
 * Wraps a native baluster object, which derives from a railing vertical component. Each call goes
 * to CyneNix with the stored handle, and any native exception left pending is rethrown. cast and
 * createObject return wrappers whose ownership depends on whether a memory transaction is current.
 * desc, isA and queryX return non-owning results. dxfInFields and dxfOutFields stream the
 * baluster's fields through a DXF filer, and Dispose frees the native object only while this
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECBaluster : AECRailingVerticalComponent {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECBaluster(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECBaluster_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECBaluster obj) {
    // Null maps to a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before delete_AECBaluster keeps a repeated or base-level Dispose
          // from deleting the same object.
          swigCMemOwn = false;
          CyneNix.delete_AECBaluster(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECBaluster cast(Teigha.Core.OdRxObject pObj) {
    // With a current transaction, the transaction receives an owning wrapper and the caller a
    // non-owning one. Without one, the caller's wrapper owns the result.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECBaluster_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECBaluster rtValue = null;
    if (txn != null) {
      txn.AddObject((AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, true));
      rtValue = (AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, false);
    } else {
      rtValue = (AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, true);
    }
    // Any exception left pending by the native cast is thrown only after the wrappers exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECBaluster_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The class descriptor is wrapped with ownership false, so disposing it frees nothing.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECBaluster_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried object is wrapped without ownership through the untyped helper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECBaluster_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECBaluster createObject() {
    // createObject follows the same transaction ownership split as cast.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECBaluster_createObject();
    AECBaluster rtValue = null;
    if (txn != null) {
      txn.AddObject((AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, true));
      rtValue = (AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, false);
    } else {
      rtValue = (AECBaluster) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECBaluster), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtValue;
  }

  public override ushort GetAECType() {
    // The type code comes straight from native code as a ushort.
    ushort ret = CyneNix.AECBaluster_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECBaluster_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is reinterpreted as OdResult.
    int ret = CyneNix.AECBaluster_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECBaluster_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer, so the real native class name can be read before a wrapper is
    // built.
    string ret = CyneNix.AECBaluster_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
