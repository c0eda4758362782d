/*
 * Wraps a native column grid object in a managed class, sending each call through a CyneNix
 * interop entry point with the pointer held in swigCPtr. The factory methods cast, createObject
 * and CreateAECObject turn a returned native pointer into a wrapper. When a MemoryTransaction is
 * active, they hand an owning wrapper to that transaction. After each native call, an exception
 * left pending by the native side is rethrown in managed code. Dispose deletes the native object
 * only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbColumnGrid : AECDbLayoutGrid2d {
  /// <summary>
  /// Native pointer typed for this class; the constructor gives the base class the upcast pointer
  /// instead, so each level keeps its own handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn sets whether Dispose deletes the native object; pass false for pointers owned
  /// elsewhere.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbColumnGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbColumnGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbColumnGrid obj) {
    // A null wrapper maps to a zero handle, so native calls given it receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete call, so a second Dispose cannot delete the same
        // native object again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbColumnGrid(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so a repeated Dispose skips this
        // block and only reaches the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbColumnGrid cast(Teigha.Core.OdRxObject pObj) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbColumnGrid_cast(OdRxObject.getCPtr(pObj));
            global::Teigha.Arc.AECDbColumnGrid ret = null;
            // With a transaction open, two wrappers share cPtr: the one handed to the transaction
            // owns it (true), and the returned one does not (false), so only one of them deletes
            // the native object.
            if (mt != null)
            {
                mt.AddObject(((global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true)));
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, false);
            }
            else
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true);

            // The pending check comes after wrapping, so on a native failure the wrapper is
            // already built (and registered, if a transaction is open) before the throw.
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  public static OdRxClass desc() {
            // The class descriptor is wrapped without ownership, so disposing the result never
            // deletes it.
            OdRxClass ret = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbColumnGrid_desc(), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  public override OdRxClass isA() {
            OdRxClass ret = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbColumnGrid_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
            // The queried protocol object is wrapped without ownership and returned as a plain
            // OdRxObject, not as a typed wrapper.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbColumnGrid_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  public static AECDbColumnGrid createObject() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Uses the same ownership split as cast, based on whether a transaction is current.
            global::System.IntPtr cPtr = CyneNix.AECDbColumnGrid_createObject();
            AECDbColumnGrid ret = null;
            if (mt != null)
            {
                mt.AddObject(((global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true)));
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, false);
            }
            else
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true);

            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbColumnGrid_GetAECType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
       CyneNix.AECDbColumnGrid_referenceModule(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbColumnGrid_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    // The native status integer is cast directly to OdResult.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbColumnGrid_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECDbColumnGrid CreateAECObject(OdDbObjectId idBlock) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // The block id is passed as a native pointer. Ownership of the result follows the same
            // transaction rule as cast.
            global::System.IntPtr cPtr = CyneNix.AECDbColumnGrid_CreateAECObject(OdDbObjectId.getCPtr(idBlock));
            AECDbColumnGrid ret = null;
            if (mt != null)
            {
                mt.AddObject(((global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true)));
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, false);
            }
            else
                ret = (global::Teigha.Arc.AECDbColumnGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbColumnGrid), cPtr, true);

            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and given a raw pointer, so it can be called without a wrapper instance.
    string ret = CyneNix.AECDbColumnGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

public void vb_gripStatus(Teigha.Core.GripStat status) {
      gripStatus(status);
}
/// <summary>
/// These vb_ helpers call the base implementation explicitly, so overrides in subclasses are
/// bypassed.
/// </summary>
public Teigha.TD.Visibility vb_visibility() {
      return base.visibility();
}
public string vb_material() {
      return base.material();
}
/// <summary>
/// Unlike the base-bound helpers, this one calls the virtual member, so an override in a subclass
/// is used.
/// </summary>
public virtual Teigha.TD.CollisionType vb_collisionType() {
      return collisionType();
}
public string vb_linetype() {
      return base.linetype();
}
public Teigha.Core.LineWeight vb_lineWeight() {
      return base.lineWeight();
}
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
}
}
}
