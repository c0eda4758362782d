/*
 * Wraps a native window display object for .NET. Each instance holds a pointer to the native
 * object, forwards every call to a matching CyneNix function, and then rethrows any exception the
 * native side left pending. Instances come from createObject or cast, which choose ownership based
 * on whether a memory transaction is current. Dispose, also run by the finalizer, frees the native
 * object only while this wrapper owns it. The corner-window, frame, sash and glass members expose
 * window geometry, while DispPropsDraw, UpdateFields and ClearCache override the base drawing
 * steps.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDrawWindow : AECDrawOpenFiller {
  /// <summary>
  /// Pointer to the native object as this type, kept apart from the upcast pointer given to the
  /// base constructor; set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that a finalizer and an explicit Dispose racing on the same object delete
  /// the native object at most once.
  /// </summary>
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawWindow(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawWindow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawWindow obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // managed exception being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawWindow() {
    // Runs the same path as an explicit Dispose; because Dispose calls GC.SuppressFinalize, an
    // object disposed by hand is not finalized again.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have released the object
          // between the outer test and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is dropped before the delete call, so a re-entrant Dispose finds nothing
            // left to free.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawWindow(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the memory, so later calls see a
      // null pointer and a second Dispose skips this block.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class then releases its own view of the same object.
    base.Dispose();
  }

  public static AECDrawWindow cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction current, the transaction receives an owning wrapper and the caller gets a
    // second, non-owning wrapper over the same pointer, so the native object lives until the
    // transaction ends; with none, the returned wrapper owns it.
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawWindow_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawWindow ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // This check runs after the wrapper is built, so on failure an owning wrapper may already be
    // registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Created with ownership false, so disposing this wrapper does not free the class descriptor.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindow_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindow_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the native object alone.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindow_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawWindow createObject() {
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership split as cast: inside a transaction two wrappers exist for one pointer, and
    // only the one held by the transaction owns it.
    IntPtr cPtr = CyneNix.AECDrawWindow_createObject();
    AECDrawWindow ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawWindow)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawWindow_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawWindow_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ClearCache() {
    CyneNix.AECDrawWindow_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdGeInterval GetSillBase() {
    // The interval wrapper is created with ownership true, so disposing it frees the native
    // interval it wraps.
    global::Teigha.Core.OdGeInterval ret = new global::Teigha.Core.OdGeInterval(CyneNix.AECDrawWindow_GetSillBase(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCornerWindowFields(Teigha.Core.OdGePlane plCutterWcs, double dAngle) {
    // The plane and angle go straight to native code as given; nothing is checked on this side.
    CyneNix.AECDrawWindow_SetCornerWindowFields(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plCutterWcs), dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getFrameBody(SWIGTYPE_p_FacetModeler__Body bodyFrame) {
    CyneNix.AECDrawWindow_getFrameBody(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyFrame));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so any result comes back only through the passed vector; dOpenPercent is
  /// passed through unchanged, as in getGlassBody.
  /// </summary>
  public void getSashBody(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t sashComponents, double dOpenPercent) {
    CyneNix.AECDrawWindow_getSashBody(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(sashComponents), dOpenPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getGlassBody(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t glassComponents, double dOpenPercent) {
    CyneNix.AECDrawWindow_getGlassBody(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(glassComponents), dOpenPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void updateCornerWindowParams() {
    CyneNix.AECDrawWindow_updateCornerWindowParams(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native bool is returned only after the pending-exception check, so a native error surfaces
  /// as an exception rather than as false.
  /// </summary>
  public bool getValidCornerWindowContour(Teigha.Core.OdGeMatrix3d mTransform, Contour2D cBB) {
    bool ret = CyneNix.AECDrawWindow_getValidCornerWindowContour(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform), Contour2D.getCPtr(cBB));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix3d GetCornerWindowRotation() {
    // The rotation, base point and cutter plane getters below each wrap their result with
    // ownership, so each returned object frees its own native value when disposed.
    global::Teigha.Core.OdGeMatrix3d ret = new global::Teigha.Core.OdGeMatrix3d(CyneNix.AECDrawWindow_GetCornerWindowRotation(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint3d GetCornerWindowRotationBase() {
    global::Teigha.Core.OdGePoint3d ret = new global::Teigha.Core.OdGePoint3d(CyneNix.AECDrawWindow_GetCornerWindowRotationBase(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePlane GetCornerWindowCutterForAnchoredPart() {
    global::Teigha.Core.OdGePlane ret = new global::Teigha.Core.OdGePlane(CyneNix.AECDrawWindow_GetCornerWindowCutterForAnchoredPart(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    // The source is passed as its base-object pointer; a null source becomes a zero handle through
    // getCPtr.
    CyneNix.AECDrawWindow_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
