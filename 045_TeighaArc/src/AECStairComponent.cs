/*
 * Wraps a native AECStairComponent object. It can switch its left and right sides, return those
 * sides as AECGePolyline2d objects, fill a contour and set a width. Each call goes through CyneNix
 * with the stored pointer and then rethrows any exception the native code left pending. Methods
 * that return new wrappers (cast, createObject, GetLeftSide, GetRightSide) use the current
 * MemoryTransaction to decide ownership: an owning wrapper goes to the transaction and a
 * non-owning one is returned, otherwise the returned wrapper owns the object. Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECStairComponent : AECImpObj {
  /// <summary>
  /// Pointer to the native object for this class, separate from the upcast pointer the base keeps.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing pointer. A true cMemoryOwn hands responsibility for deleting the native
  /// object to this wrapper's Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairComponent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairComponent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument becomes a zero handle, so native functions receive a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the wrapper, so concurrent Dispose calls cannot delete the native object
  /// twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose finds no ownership and
          // deletes nothing.
          swigCMemOwn = false;
          CyneNix.delete_AECStairComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, the transaction receives an owning wrapper and the caller receives
  /// a non-owning one over the same pointer. With none, the caller's wrapper owns it.
  /// </summary>
  public static AECStairComponent cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairComponent ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, true));
      ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, false);
    }
    else
    {
      ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, true);
    }
    // The pending-exception check runs after wrapping, so a transaction may already hold its
    // wrapper when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairComponent_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairComponent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper picks the wrapper type for the returned object, and that wrapper does not
  /// own it.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new object follows the same ownership rule as cast.
  /// </summary>
  public static AECStairComponent createObject() {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairComponent_createObject();
    AECStairComponent ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, true));
      ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, false);
    }
    else
    {
      ret = (AECStairComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairComponent), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairComponent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairComponent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status code is converted to OdResult and returned to the caller.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStairComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the flag unchanged to the native side. Its effect on the left side is decided there.
  /// </summary>
  public void ToggleLeftSide(bool bCustomizationOn) {
    CyneNix.AECStairComponent_ToggleLeftSide(swigCPtr, bCustomizationOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The untyped helper's result is cast to AECGePolyline2d, so any other wrapper type throws
  /// InvalidCastException here. With a transaction, that cast happens on the owning wrapper before
  /// it is added.
  /// </summary>
  public AECGePolyline2d GetLeftSide() {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairComponent_GetLeftSide(swigCPtr);
    AECGePolyline2d ret = null;
    if (null != m_tr)
    {
      // This wrapper owns the polyline and goes to the transaction. The one returned below shares
      // the pointer without owning it.
      m_tr.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Right-side counterpart of ToggleLeftSide, forwarding the flag unchanged.
  /// </summary>
  public void ToggleRightSide(bool bCustomizationOn) {
    CyneNix.AECStairComponent_ToggleRightSide(swigCPtr, bCustomizationOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same steps and ownership rule as GetLeftSide, but for the right side.
  /// </summary>
  public AECGePolyline2d GetRightSide() {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairComponent_GetRightSide(swigCPtr);
    AECGePolyline2d ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's contour by pointer and returns nothing, so any result is left in that
  /// object. A null contour reaches native code as a null pointer.
  /// </summary>
  public virtual void GetContour(Teigha.FacetModeler.Contour2D rContour) {
    CyneNix.AECStairComponent_GetContour(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The width goes to native code without any range check in this wrapper.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECStairComponent_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup from a raw pointer, usable before a wrapper for that pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStairComponent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
