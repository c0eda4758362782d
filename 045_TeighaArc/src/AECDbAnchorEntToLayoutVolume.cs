/*
 * Wraps a native anchor object that derives from AECDbAnchorEntToLayoutCell and adds no properties
 * of its own, only type lookup, creation, casting, DXF field I/O and disposal. Each call forwards
 * swigCPtr to a CyneNix function and rethrows any pending native error afterward. createObject and
 * cast register an owning wrapper with an open memory transaction and hand back a non-owning one.
 * Dispose frees the native object only when owned and then always calls the base Dispose.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Property access such as index, rotations and flags comes only from the
/// AECDbAnchorEntToLayoutCell chain.
/// </summary>
public class AECDbAnchorEntToLayoutVolume : AECDbAnchorEntToLayoutCell {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base gets the upcast pointer, and this class keeps cPtr for its own CyneNix calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToLayoutVolume(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToLayoutVolume_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToLayoutVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A zero handle skips the native delete. Ownership is cleared before deleting, so a second
  /// Dispose cannot delete twice, and base.Dispose runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToLayoutVolume(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is current, the transaction receives the wrapper built with true and the
  /// caller gets one built with false. Otherwise the caller's wrapper is built with true.
  /// </summary>
  public static AECDbAnchorEntToLayoutVolume cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbAnchorEntToLayoutVolume_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbAnchorEntToLayoutVolume ret;
      if (mt != null) {
          mt.AddObject((AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, true));
          ret = (AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, false);
      } else {
          ret = (AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
}

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutVolume_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutVolume_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToLayoutVolume_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast, applied to a newly created native object.
  /// </summary>
  public static AECDbAnchorEntToLayoutVolume createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbAnchorEntToLayoutVolume_createObject();
      AECDbAnchorEntToLayoutVolume ret;
      if (mt != null) {
          mt.AddObject((AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, true));
          ret = (AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, false);
      } else {
          ret = (AECDbAnchorEntToLayoutVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutVolume), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToLayoutVolume_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToLayoutVolume_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToLayoutVolume_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToLayoutVolume_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and keyed by raw pointer; new hides the inherited version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToLayoutVolume_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The cast throws InvalidCastException at run time unless the class hierarchy includes
  /// OdGiDrawable.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Teigha.Core.OdGiDrawable)this).drawableType(); }

}

}
