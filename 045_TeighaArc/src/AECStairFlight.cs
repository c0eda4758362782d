/*
 * Wraps a native stair-flight object so .NET code can create, cast, persist and edit it. Each
 * member forwards to a CyneNix entry point using the native pointer in swigCPtr, then rethrows any
 * error the native side queued in SWIGPendingException. Creation and casting decide who owns the
 * native object. With a current MemoryTransaction, the transaction keeps the owning wrapper and
 * the caller gets a non-owning one; otherwise the caller owns it. Dispose frees the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECStairFlight : AECStairComponent {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairFlight(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairFlight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairFlight obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    // Locking this instance keeps two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, and the handle is zeroed below, so a
          // second Dispose skips the delete. A non-owning wrapper only drops its handle.
          swigCMemOwn = false;
          CyneNix.delete_AECStairFlight(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was still held, so the base class also releases the upcast
      // handle it was given.
      base.Dispose(disposing);
    }
  }

  public static AECStairFlight cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairFlight_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairFlight result = null;
    // With a transaction, two wrappers share one pointer. The owning one goes to the transaction,
    // which then controls when the native object is freed, and the caller gets a non-owning one
    // that must not be used after that. Without a transaction, the caller's wrapper owns the
    // pointer and frees it on Dispose.
    if(mt != null) {
      mt.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, true));
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, false) as AECStairFlight;
    } else {
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, true) as AECStairFlight;
    }

    // Native failures are only recorded during the call; this check turns them into a .NET
    // exception after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc()
   {
    // Passing false means that disposing the returned class descriptor never deletes the native
    // descriptor.
    global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairFlight_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairFlight_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the native object alone.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairFlight_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: under a MemoryTransaction the caller receives a
  /// non-owning wrapper and the transaction holds the owning one.
  /// </summary>
  public static AECStairFlight createObject() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairFlight_createObject();
    AECStairFlight result = null;
    if(mt != null) {
      mt.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, true));
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, false) as AECStairFlight;
    } else {
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlight), ret, true) as AECStairFlight;
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECStairFlight_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairFlight_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStairFlight_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is converted to OdResult without checking that it
    // names a defined member.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairFlight_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the other offset getters and setters pass the double straight through; nothing on
  /// this side checks its range or sign.
  /// </summary>
  public double GetStartLeftOffset() {
    double ret = CyneNix.AECStairFlight_GetStartLeftOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartLeftOffset(double dOffset) {
    CyneNix.AECStairFlight_SetStartLeftOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartRightOffset() {
    double ret = CyneNix.AECStairFlight_GetStartRightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartRightOffset(double dOffset) {
    CyneNix.AECStairFlight_SetStartRightOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndLeftOffset() {
    double ret = CyneNix.AECStairFlight_GetEndLeftOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndLeftOffset(double dOffset) {
    CyneNix.AECStairFlight_SetEndLeftOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndRightOffset() {
    double ret = CyneNix.AECStairFlight_GetEndRightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndRightOffset(double dOffset) {
    CyneNix.AECStairFlight_SetEndRightOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing. The native call gets the pointer of the caller's contour, so the outcome
  /// lands in the object that was passed in.
  /// </summary>
  public override void GetContour(Teigha.FacetModeler.Contour2D rContour) {
    CyneNix.AECStairFlight_GetContour(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Set(Teigha.FacetModeler.Segment2D rSegment) {
    CyneNix.AECStairFlight_Set(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(rSegment));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFullCircle(double dRadius, double dStartAngle, bool bClockwise) {
    CyneNix.AECStairFlight_SetFullCircle(swigCPtr, dRadius, dStartAngle, bClockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr  ptr) {
    // Takes a raw pointer rather than a wrapper, so it can be called with a native pointer that
    // has no wrapper.
    string ret = CyneNix.AECStairFlight_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
