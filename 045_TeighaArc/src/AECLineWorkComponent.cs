/*
 * Wraps a native linework component and exposes creation, casting, runtime class lookup, DXF field
 * input and output, and three settable properties: a 16-bit index, a name and a description. Every
 * accessor is a round trip: it passes the stored handle and any argument to the CyneNix entry
 * point, then rethrows a pending native exception before returning. Objects returned by
 * createObject or cast tie their native lifetime either to the open memory transaction or to the
 * returned wrapper.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLineWorkComponent : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Keeps the unconverted pointer for this type's own calls, while the base class stores the
  /// upcast one; both refer to the same native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLineWorkComponent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLineWorkComponent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLineWorkComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means the wrapper was already disposed. In that case only the base class is
      // disposed again, and nothing native is deleted.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Dropping ownership before calling delete ensures that a second Dispose, once the lock
          // is released, never deletes the object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECLineWorkComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECLineWorkComponent cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLineWorkComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLineWorkComponent ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, true));
      ret = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, false);
    } else {
      ret = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, true) ;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLineWorkComponent_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLineWorkComponent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the non-typed creation helper, so the returned wrapper's class is not fixed here, and
    // the wrapper does not own the result.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLineWorkComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECLineWorkComponent createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLineWorkComponent_createObject();
    AECLineWorkComponent ret = null;
    // When a transaction is active, two wrappers share the new pointer. The owning one registered
    // with the transaction frees it when the transaction ends, and the returned one never frees
    // it, so disposing the result early does not delete the object.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, true));
      ret = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, false);
    } else {
      ret = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLineWorkComponent), cPtr, true) ;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECLineWorkComponent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLineWorkComponent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult without checking, so a code with
    // no named member still comes back as that number.
    int ret = CyneNix.AECLineWorkComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLineWorkComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the layout volume's 32-bit index, this index is a ushort, limited to 0 through 65535.
  /// </summary>
  public ushort GetIndex() {
    ushort ret = CyneNix.AECLineWorkComponent_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(ushort iIndex) {
    CyneNix.AECLineWorkComponent_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    // Returns a managed string, so a later SetName does not change a string already returned; call
    // this again to see the new name.
    string ret = CyneNix.AECLineWorkComponent_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECLineWorkComponent_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLwCompDescription() {
    string ret = CyneNix.AECLineWorkComponent_GetLwCompDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLwCompDescription(string strDescription) {
    CyneNix.AECLineWorkComponent_SetLwCompDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method is static and takes a raw pointer, so it can report the native class name before
  /// any wrapper exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLineWorkComponent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
