/*
 * Wraps a native standard-size opening so managed code can read its width, height, rise and leaf
 * values and move it through DXF filing. Each member passes swigCPtr to the matching CyneNix call
 * and rethrows any exception the native side left pending. createObject and cast set wrapper
 * ownership from the current MemoryTransaction, and Dispose deletes the native object only when
 * this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECStdSizeOpening : AECImpObj {
  /// <summary>
  /// Pointer as this type sees it; the base class was given the AECStdSizeOpening_SWIGUpcast form
  /// of the same object.
  /// </summary>
  internal new HandleRef swigCPtr;
  private new object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECStdSizeOpening(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStdSizeOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of an exception, so native code receives a null
  /// pointer.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStdSizeOpening obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so concurrent Dispose calls cannot both reach the delete.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the delete, so a repeated Dispose cannot free the pointer
        // twice, and the zeroed handle below makes later passes skip this block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStdSizeOpening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECStdSizeOpening cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStdSizeOpening_cast(OdRxObject.getCPtr(pObj));
    AECStdSizeOpening obj = null;
    // With an open transaction, the transaction receives the owning wrapper and the caller gets a
    // non-owning one over the same pointer; without one, the returned wrapper owns the native
    // object.
    if (txn != null)
    {
      txn.AddObject(obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, true));
      obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, false);
    }
    else
    {
      obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// desc describes the type itself, isA the instance's runtime class; both wrappers are
  /// non-owning.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStdSizeOpening_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStdSizeOpening_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECStdSizeOpening_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECStdSizeOpening createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStdSizeOpening_createObject();
    AECStdSizeOpening obj = null;
    // Same ownership rule as cast: the transaction, when present, keeps the owning wrapper.
    if (txn != null)
    {
      txn.AddObject(obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, true));
      obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, false);
    }
    else
    {
      obj = (AECStdSizeOpening)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStdSizeOpening), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStdSizeOpening_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECStdSizeOpening_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast to OdResult without checking it names a member.
  /// </summary>
  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStdSizeOpening_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECStdSizeOpening_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four getters return doubles read straight from the native object; this class has no
  /// setters for them.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECStdSizeOpening_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHeight() {
    double ret = CyneNix.AECStdSizeOpening_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRise() {
    double ret = CyneNix.AECStdSizeOpening_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetLeaf() {
    double ret = CyneNix.AECStdSizeOpening_GetLeaf(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and given a raw pointer, so no wrapper is needed to learn the class name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStdSizeOpening_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
