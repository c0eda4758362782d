/*
 * Wraps a native display-theme object so managed code can create, cast, serialize and query it.
 * Each method passes the stored handle to a matching CyneNix entry point, then rethrows any
 * exception queued in CyneNix.SWIGPendingException. Instances come from cast or createObject, and
 * both check the current MemoryTransaction to decide which wrapper the caller receives. Dispose
 * releases the native object at most once, and the vb_ methods forward to inherited members.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps its own handle in swigCPtr next to the base class's handle. It inherits swigCMemOwn, which
/// decides whether Dispose deletes the native object.
/// </summary>
public class AECDbDisplayTheme : AECDbGeo {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECDbDisplayTheme_SWIGUpcast, while swigCPtr keeps
  /// cPtr unchanged. Inherited calls and this class's calls therefore each use their own form of
  /// the pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDisplayTheme(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDisplayTheme_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDisplayTheme obj) {
    // A null wrapper maps to a zero handle, so the native entry point receives a null pointer
    // instead of the call throwing NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means a repeated Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDisplayTheme(swigCPtr);
        }
        // With the handle zeroed, a second Dispose skips this block and goes straight to
        // base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this wrapper owned the native object, so the base part is always
      // released.
      base.Dispose(disposing);
    }
  }

  public static AECDbDisplayTheme cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayTheme_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDisplayTheme ret = null;
    // With an active transaction, two wrappers are built over the same pointer p. The one made
    // with true goes to the transaction and the one made with false is returned. With no
    // transaction, the caller gets the wrapper made with true.
    if (mt != null) {
      mt.AddObject((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, true));
      ret = ((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, false));
    } else {
      ret = ((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, true));
    }
    // The check runs after the wrapper is built, so a native failure surfaces as a thrown
    // exception rather than as a returned object.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new global::Teigha.Core.OdRxClass desc() {
    // Calls a static entry point that needs no instance; the descriptor is wrapped with false and
    // is not added to a transaction.
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDisplayTheme_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDisplayTheme_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Unlike cast, the result is wrapped without a target type and is never added to a
    // transaction.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDisplayTheme_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDisplayTheme createObject() {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayTheme_createObject();
    AECDbDisplayTheme ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, true));
      ret = ((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, false));
    } else {
      ret = ((AECDbDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayTheme), p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDisplayTheme_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDisplayTheme_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDisplayTheme_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult without checking that it names a defined member.
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDisplayTheme_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetScale() {
    double ret = CyneNix.AECDbDisplayTheme_GetScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScale(double dScale) {
    CyneNix.AECDbDisplayTheme_SetScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRealWidth() {
    double ret = CyneNix.AECDbDisplayTheme_GetRealWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRealHeight() {
    double ret = CyneNix.AECDbDisplayTheme_GetRealHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared static and new, so it hides the base version and works from a raw pointer without
  /// needing a wrapper.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDisplayTheme_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members from here on only forward to the inherited method of the same name without the
  /// prefix.
  /// </summary>
  public void vb_gripStatus(global::Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  public global::Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
    return material();
  }

  public virtual global::Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public global::Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }
}

}
