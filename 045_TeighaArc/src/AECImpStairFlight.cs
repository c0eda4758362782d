/*
 * Wraps a native stair-flight object so managed code can create it, cast to it, read and write it
 * through DWG and DXF filers, and edit its start and end offsets, width and outline. Every member
 * passes the stored native pointer to a CyneNix entry point and then rethrows any exception the
 * native side left pending. The class keeps its own pointer to the native object, while its base
 * receives the upcast form of the same pointer. The inherited swigCMemOwn flag decides whether
 * Dispose deletes the native object, and createObject and cast set that ownership from the current
 * memory transaction.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECImpStairFlight : AECImpStairComponent {
  /// <summary>
  /// Pointer to the native object as this type sees it; the base class holds the upcast form in a
  /// field of its own, and each level clears its own field in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that an explicit Dispose and the finalizer cannot both delete the native
  /// object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base constructor; Dispose later reads the inherited swigCMemOwn flag to
  /// decide whether this wrapper deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpStairFlight(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpStairFlight_SWIGUpcast(cPtr), cMemoryOwn) {
    // The unconverted pointer is kept here for calls specific to this type, while the base was
    // given the upcast one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpStairFlight obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECImpStairFlight() {
    // Runs only if Dispose was not called first, because Dispose suppresses finalization.
    Dispose();
  }

  public override void Dispose() {
    // The outer checks skip the lock when the handle is already zero or the object is not owned;
    // the same test is repeated under the lock so that two racing callers delete the native object
    // at most once.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete so that any later call sees the object as already
            // released.
            swigCMemOwn = false;
            CyneNix.delete_AECImpStairFlight(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any further Dispose a no-op for this level.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // base.Dispose runs last; swigCMemOwn is inherited, so it is already false there whenever this
    // level deleted the object.
    base.Dispose();
  }

  public static AECImpStairFlight cast(Teigha.Core.OdRxObject pObj) {
    // With a memory transaction open, an owning wrapper is added to the transaction and a second,
    // non-owning wrapper over the same pointer is returned, so disposing the result does not
    // delete the object; with no transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpStairFlight_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpStairFlight obj = null;
    if (m != null)      
    {
      m.AddObject((AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // The pending check runs after the wrappers are built, so a native error still reaches the
    // caller as an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so the class descriptor is not deleted when this wrapper is
    // disposed.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlight_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlight_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // protocolClass goes through getCPtr, so null becomes a null pointer; the returned wrapper
    // does not own its object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlight_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpStairFlight createObject() {
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership choice as cast: the transaction owns the object when one is open, otherwise
    // the caller does.
    IntPtr ret = CyneNix.AECImpStairFlight_createObject();
    AECImpStairFlight obj = null;
    if (m != null)      
    {
      m.AddObject((AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpStairFlight_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so a call through a base-class reference runs the base
  /// version, not this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECImpStairFlight_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native result code is cast to OdResult unchanged and returned for the caller to check.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlight_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpStairFlight_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlight_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpStairFlight_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartLeftOffset() {
    // Offsets are read and written straight through; nothing on the managed side checks their
    // range, so any limits belong to the native object.
    double ret = CyneNix.AECImpStairFlight_GetStartLeftOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartLeftOffset(double dOffset) {
    CyneNix.AECImpStairFlight_SetStartLeftOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartRightOffset() {
    double ret = CyneNix.AECImpStairFlight_GetStartRightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartRightOffset(double dOffset) {
    CyneNix.AECImpStairFlight_SetStartRightOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndLeftOffset() {
    double ret = CyneNix.AECImpStairFlight_GetEndLeftOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndLeftOffset(double dOffset) {
    CyneNix.AECImpStairFlight_SetEndLeftOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndRightOffset() {
    double ret = CyneNix.AECImpStairFlight_GetEndRightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndRightOffset(double dOffset) {
    CyneNix.AECImpStairFlight_SetEndRightOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual so the arc and linear flights can route to their own native contour code; nothing is
  /// returned, so any result is in the supplied rContour.
  /// </summary>
  public virtual void GetContour(Contour2D rContour) {
    CyneNix.AECImpStairFlight_GetContour(swigCPtr, Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void Set(Segment2D seg) {
    CyneNix.AECImpStairFlight_Set(swigCPtr, Segment2D.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes only a radius; AECImpStairFlightArc adds a separate three-argument overload rather than
  /// overriding this one.
  /// </summary>
  public virtual void SetFullCircle(double dRadius) {
    CyneNix.AECImpStairFlight_SetFullCircle(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base width setter so that it reaches this type's native entry.
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpStairFlight_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
