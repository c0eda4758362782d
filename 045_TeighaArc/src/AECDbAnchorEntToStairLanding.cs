/*
 * Wraps a native AECDbAnchorEntToStairLanding object held through a pointer. Each method forwards
 * to the matching CyneNix entry point and then rethrows any exception the native side left
 * pending. Instances come from the constructor, cast or createObject, and AttachAnchor takes an
 * entity id and a stair id and returns a new object id. Every factory first asks the MemoryManager
 * for the current MemoryTransaction. If one is open, the transaction receives an owning wrapper
 * and the caller gets a non-owning one. Otherwise the caller's wrapper owns the native object and
 * frees it in Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbAnchorEntToStairLanding : AECDbAnchorEntToCurve {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToStairLanding(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToStairLanding_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToStairLanding obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // lookup throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected
  override void Dispose(bool disposing) {
    lock(this) {
      // The inherited ownership flag is cleared before the delete so a second Dispose cannot free
      // the same object again. The handle is then zeroed so later calls skip this block.
      // base.Dispose runs in every case to release the base handle.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToStairLanding(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbAnchorEntToStairLanding cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToStairLanding_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorEntToStairLanding result = null;
    // With an open transaction, two wrappers share one pointer: the one added to the transaction
    // owns the native object, and the returned one never frees it.
    if (mt != null) {
      mt.AddObject((AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, true));
      result = (AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, false);
    } else {
      result = (AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, true);
    }
    // Native failures are stored rather than thrown across the boundary, so this check turns them
    // into a managed exception after the wrappers are built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing the returned OdRxClass leaves the
    // native one alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToStairLanding_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToStairLanding_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // This uses the untyped helper, so the managed type of the result is left to that helper, and
    // the wrapper never owns the object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToStairLanding_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorEntToStairLanding createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToStairLanding_createObject();
    AECDbAnchorEntToStairLanding result = null;
    if (mt != null) {
      mt.AddObject((AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, true));
      result = (AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, false);
    } else {
      result = (AECDbAnchorEntToStairLanding)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToStairLanding), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToStairLanding_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbAnchorEntToStairLanding_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToStairLanding_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToStairLanding_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This follows the same transaction rule as cast, but builds OdDbObjectId wrappers directly
  /// instead of going through the object factory.
  /// </summary>
  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idEntity, Teigha.TD.OdDbObjectId idStair) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorEntToStairLanding_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idEntity), Teigha.TD.OdDbObjectId.getCPtr(idStair));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      result = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper and hides the base method of the same name, so calls
  /// made through this type reach this class's native entry.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToStairLanding_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a virtual member that only returns the inherited drawableType() value.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
