/*
 * Wraps a native anchor object that ties one entity to another, storing a transform matrix and an
 * ECS value. Calls go through CyneNix using the stored handle, and any pending native exception is
 * rethrown after each call. cast and createObject split ownership: when a memory transaction is
 * active it owns the native object, otherwise the returned wrapper does.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbAnchorEntToEnt : AECDbAnchorToRef {
  /// <summary>
  /// This class's own native handle, kept apart from the upcast pointer given to the base class.
  /// Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only if this wrapper owns it. The flag is cleared before deletion so
  /// a repeated Dispose does not delete again. The handle is always zeroed, and then the base class
  /// disposes its part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, the owning wrapper goes to the transaction and the caller receives
  /// a non-owning one. Without a transaction, the caller's wrapper owns the result.
  /// </summary>
  public static AECDbAnchorEntToEnt cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbAnchorEntToEnt retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, true) as AECDbAnchorEntToEnt);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, false) as AECDbAnchorEntToEnt;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, true) as AECDbAnchorEntToEnt;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToEnt_desc(), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToEnt_isA(swigCPtr), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast. The pending exception check runs after the wrappers exist.
  /// </summary>
  public static AECDbAnchorEntToEnt createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbAnchorEntToEnt_createObject();
      AECDbAnchorEntToEnt retObject = null;
      if(mt != null)
      {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, true) as AECDbAnchorEntToEnt);
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, false) as AECDbAnchorEntToEnt;
      }
      else
      {
        retObject = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToEnt), ret, true) as AECDbAnchorEntToEnt;
      }
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObject;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToEnt_GetAECType(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToEnt_referenceModule(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base GetTransform rather than overriding it, so a call through a base reference does
  /// not reach this method. The returned matrix wrapper is created with ownership of the native
  /// matrix it receives.
  /// </summary>
  public new Teigha.Core.OdGeMatrix3d GetTransform()
  {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbAnchorEntToEnt_GetTransform(swigCPtr), true);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransform(Teigha.Core.OdGeMatrix3d mMatrix) {
    CyneNix.AECDbAnchorEntToEnt_SetTransform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ECS is wrapped without ownership, so disposing the result does not delete native memory.
  /// </summary>
  public AECECS GetECS() {
    AECECS ret = new AECECS(CyneNix.AECDbAnchorEntToEnt_GetECS(swigCPtr), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native pointer of ecs. A null ecs sends a zero handle.
  /// </summary>
  public void SetECS(AECECS ecs) {
    CyneNix.AECDbAnchorEntToEnt_SetECS(swigCPtr, AECECS.getCPtr(ecs));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast to OdResult with no range check.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorEntToEnt_Reposition(swigCPtr, bUpdateAnchor);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToEnt_getRealClassName(ptr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
