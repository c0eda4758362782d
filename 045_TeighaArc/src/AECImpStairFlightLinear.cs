/*
 * Wraps the straight stair flight using the same forwarding pattern as AECImpStairFlight: each
 * member passes this level's native pointer to a CyneNix entry and rethrows any exception left
 * pending. Besides overriding the filer, contour, Set and single-radius SetFullCircle members, it
 * exposes the flight's start and end points as newly created 2D point wrappers. Dispose shares the
 * inherited ownership flag with the base, so only one level deletes the native object.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECImpStairFlightLinear : AECImpStairFlight {
  /// <summary>
  /// This level's own pointer, separate from the upcast one stored by AECImpStairFlight.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast for the base and kept unchanged here; cMemoryOwn flows to the inherited flag
  /// that Dispose reads.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpStairFlightLinear(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpStairFlightLinear_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpStairFlightLinear obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECImpStairFlightLinear() {
    Dispose();
  }

  public override void Dispose() {
    // Same double-checked release as the base: tested outside the lock to avoid locking, then
    // again inside so that the finalizer and an explicit call cannot both delete the object.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker)
        {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing the inherited flag first stops AECImpStairFlight.Dispose, reached through
            // base.Dispose, from deleting the object a second time.
            swigCMemOwn = false;
            CyneNix.delete_AECImpStairFlightLinear(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed even when nothing was deleted, since this level has nothing left
    // to release.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Hides the base cast; call it through AECImpStairFlightLinear to get this type's native
  /// conversion.
  /// </summary>
  public new static AECImpStairFlightLinear cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpStairFlightLinear_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpStairFlightLinear obj = null;
    // With a transaction open, the transaction receives the owning wrapper and the caller gets a
    // non-owning one; without a transaction, the caller's wrapper owns the object.
    if (m != null)      
    {
      m.AddObject((AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightLinear_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightLinear_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result wrapper is not owning; protocolClass passes through getCPtr, so null becomes a
    // null pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightLinear_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hidden with new; naming AECImpStairFlightLinear is what selects the linear native constructor.
  /// </summary>
  public static new AECImpStairFlightLinear createObject() {
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpStairFlightLinear_createObject();
    AECImpStairFlightLinear obj = null;
    if (m != null)      
    {
      m.AddObject((AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlightLinear)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpStairFlightLinear_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hidden, not overridden, so a base-typed reference runs the base version.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECImpStairFlightLinear_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // Returns the native result code cast to OdResult for the caller to check.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlightLinear_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpStairFlightLinear_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlightLinear_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpStairFlightLinear_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetStartPoint() {
    // The point wrapper is created with ownership true, so it releases its native point when
    // disposed; each call returns a fresh wrapper.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECImpStairFlightLinear_GetStartPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint2d GetEndPoint() {
    // Built the same way as GetStartPoint: a new owning wrapper on each call.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECImpStairFlightLinear_GetEndPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetContour(Contour2D rContour) {
    // Overrides the base virtual, so a base-typed call reaches the linear contour code; any result
    // lands in rContour.
    CyneNix.AECImpStairFlightLinear_GetContour(swigCPtr, Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Set(Segment2D seg) {
    // seg passes through getCPtr, so a null segment reaches the native side as a null pointer.
    CyneNix.AECImpStairFlightLinear_Set(swigCPtr, Segment2D.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetFullCircle(double dRadius) {
    // Overrides the single-radius SetFullCircle, whereas the arc flight adds an overload instead;
    // a call through an AECImpStairFlight reference therefore reaches the linear entry.
    CyneNix.AECImpStairFlightLinear_SetFullCircle(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
