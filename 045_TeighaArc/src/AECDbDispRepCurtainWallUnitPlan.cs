/*
 * Wraps a native plan display representation, a sibling of the model representation under the same
 * curtain wall unit base, through CyneNix entry points named for the plan class. Each call
 * forwards this level's handle, wraps any pointer that comes back, and rethrows any pending native
 * exception afterwards. Who frees the native object depends on the ownership flag set at
 * construction and on whether a memory transaction is open when cast or createObject runs. Dispose
 * releases this level first and then hands off to the base chain.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Shares the base with the model class but not its entry points, so a plan wrapper never calls
/// model functions.
/// </summary>
public class AECDbDispRepCurtainWallUnitPlan : AECDbDispRepCurtainWallUnit {
  /// <summary>
  /// Holds the pointer as passed to the constructor, before the upcast sent to the base.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast runs before this body, so the base already holds its handle when this level stores
  /// cPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallUnitPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnitPlan_SWIGUpcast(cPtr),
      cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null reference gives IntPtr.Zero, which lets callers pass an absent plan object to native
  /// code.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallUnitPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposal order is plan level, then unit base, then further up. Only the first level that still
  /// sees the flag set calls delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnitPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Two wrappers share one pointer when a transaction is open. Only the one registered with the
  /// transaction is created with ownership.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnitPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnitPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallUnitPlan retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, true));
      retObject = (AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, true);

    // Placed after wrapping, so an error from the native cast still throws even though wrappers
    // were built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Static. Its descriptor is wrapped without ownership and is not freed by disposing the result.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Answers for the object's runtime class through this level's handle.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller does not own the returned object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnitPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a transaction the returned wrapper owns the new object and deletes it on Dispose.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnitPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnitPlan_createObject();
    AECDbDispRepCurtainWallUnitPlan retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, true));
      retObject = (AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnitPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan), ret, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Overrides the base type code with the one reported by the plan entry point.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallUnitPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides rather than overrides the base method, so the reference type used at the call site
  /// decides which entry point runs.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallUnitPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The filer is passed as its native handle, and the int result is converted to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallUnitPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Forwards the filer's handle; errors appear only as pending exceptions.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallUnitPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reachable only from this class or subclasses, and needs only a raw pointer.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallUnitPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same body as the base version, declared as an override so virtual dispatch lands here.
  /// </summary>
  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
