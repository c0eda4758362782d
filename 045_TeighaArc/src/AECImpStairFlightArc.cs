/*
 * Wraps the arc-shaped stair flight using the same forwarding pattern as AECImpStairFlight: each
 * member passes this level's native pointer to a CyneNix entry and rethrows any pending native
 * exception. Its base receives the upcast pointer. It hides cast, createObject, desc and
 * referenceModule with new, and overrides the filer, contour and Set members. It adds a
 * full-circle setter that also takes a start angle and a direction.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECImpStairFlightArc : AECImpStairFlight {
  /// <summary>
  /// Separate from the field of the same name in AECImpStairFlight; each level holds its own view
  /// of the one native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECImpStairFlightArc_SWIGUpcast, so methods
  /// inherited from AECImpStairFlight act on the same native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpStairFlightArc(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpStairFlightArc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpStairFlightArc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECImpStairFlightArc() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // The check is made outside the lock to avoid locking, then repeated inside so that the
      // finalizer and an explicit call cannot both delete the object.
      if (swigCMemOwn) {
        lock (locker)
        {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before deleting; the flag is inherited, so AECImpStairFlight.Dispose,
            // reached through base.Dispose, sees it false and only zeroes its own handle.
            swigCMemOwn = false;
            CyneNix.delete_AECImpStairFlightArc(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Continues up the chain, and each level zeroes its own handle.
    base.Dispose();
  }

  /// <summary>
  /// Hides AECImpStairFlight.cast with new, so the version that runs depends on the type named at
  /// the call: AECImpStairFlight.cast(p) runs the base conversion and returns an AECImpStairFlight
  /// reference.
  /// </summary>
  public new static AECImpStairFlightArc cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpStairFlightArc_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpStairFlightArc obj = null;
    if (m != null)      
    {
      // With a transaction, an owning wrapper is handed to it and a non-owning one is returned;
      // otherwise the returned wrapper owns the object.
      m.AddObject((AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is not owning, so disposing it leaves the native class object alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightArc_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightArc_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpStairFlightArc_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static members cannot be overridden, so AECImpStairFlightArc.createObject must be named
  /// explicitly to reach the arc native constructor.
  /// </summary>
  public static new AECImpStairFlightArc createObject() {
    Teigha.Core.MemoryTransaction m = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpStairFlightArc_createObject();
    AECImpStairFlightArc obj = null;
    if (m != null)      
    {
      m.AddObject((AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpStairFlightArc)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpStairFlightArc_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Also hidden with new, so a call through an AECImpStairFlight reference runs the base version.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECImpStairFlightArc_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An override, so reading through any base reference reaches the arc entry; the native code
  /// comes back cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlightArc_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpStairFlightArc_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpStairFlightArc_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpStairFlightArc_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the virtual in AECImpStairFlight, so GetContour called on a base-typed reference
  /// still reaches the arc native code.
  /// </summary>
  public override void GetContour(Contour2D rContour) {
    CyneNix.AECImpStairFlightArc_GetContour(swigCPtr, Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Set(Segment2D seg) {
    CyneNix.AECImpStairFlightArc_Set(swigCPtr, Segment2D.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A new overload, not an override of SetFullCircle(double): calling SetFullCircle with one
  /// argument on an arc flight runs AECImpStairFlight's version, which calls the base native entry.
  /// </summary>
  public virtual void SetFullCircle(double dRadius, double dStartAngle, bool bClockwise) {
    CyneNix.AECImpStairFlightArc_SetFullCircle(swigCPtr, dRadius, dStartAngle, bClockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
