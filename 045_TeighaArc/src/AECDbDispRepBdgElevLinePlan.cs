/*
 * Wraps a native AECDbDispRepBdgElevLinePlan object, which derives from the clip-volume
 * representation, and forwards every operation through CyneNix. swigCPtr holds the pointer at this
 * level, and the base keeps its own upcast copy. Dispose clears this level before calling the
 * base, and the shared swigCMemOwn flag makes sure at most one level deletes the object. Static
 * cast and createObject wrap a fresh pointer and decide ownership by whether a MemoryTransaction
 * is current. After each native call, a pending native exception is turned into a thrown managed
 * exception before any result is returned.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepBdgElevLinePlan : AECDbDispRepClipVol {
  /// <summary>
  /// Separate from the base's handle because the derived and upcast pointers may differ; zero once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast natively before reaching AECDbDispRepClipVol, while this level stores the
  /// unconverted pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepBdgElevLinePlan(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgElevLinePlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native entry points receive a null pointer rather than this
  /// method throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgElevLinePlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance serializes concurrent Dispose calls; clearing swigCMemOwn first means
  /// a repeat call finds nothing to delete and only resets the handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgElevLinePlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this level owned or still held a pointer, so base cleanup always
      // runs.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Two wrappers share one pointer when a transaction is active: the one added to the transaction
  /// owns the object, and the returned one does not, so disposing the returned wrapper leaves the
  /// object alive.
  /// </summary>
  public static new AECDbDispRepBdgElevLinePlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLinePlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgElevLinePlan ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, true));
      ret = (AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so the descriptor outlives any disposal of the returned object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Produces an untyped, non-owning wrapper for whatever the protocol query returns.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgElevLinePlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership follows the same transaction rule as cast; without a transaction the caller must
  /// dispose the result to delete the native object.
  /// </summary>
  public static AECDbDispRepBdgElevLinePlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLinePlan_createObject();
    AECDbDispRepBdgElevLinePlan ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, true));
      ret = (AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLinePlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgElevLinePlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgElevLinePlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status is cast directly to OdResult, so an unknown code arrives as an unnamed enum
  /// value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgElevLinePlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgElevLinePlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer with no instance, hiding the base version of the same name.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgElevLinePlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so that subclasses such as AECDbDispRepBdgElevLinePlan100 can override it; here it
  /// just returns drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
