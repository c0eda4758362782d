/*
 * Wraps the native base shared by opening objects and adds geometric queries on top of the
 * AECDrawCache wrapper. These cover the opening profile, the A/B position for a cut plane, the cut
 * planes of an entity, a side contour, the shape, the sill levels and the plan transform. Results
 * come back as a return value, through out parameters, or written into objects the caller passes
 * in by handle. Lifetime works as in the derived wrappers: ownership decides whether Dispose
 * deletes the native object, and cast and createObject give ownership to a current
 * MemoryTransaction when there is one.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc { 
using global::System;
using global::System.Runtime.InteropServices;

using Teigha.Core;

public class AECDrawOpeningBase : AECDrawCache {
  /// <summary>
  /// Pointer as this level's type. Derived wrappers hold their own copies, and AECDrawCache holds
  /// its upcast one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawOpeningBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawOpeningBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawOpeningBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawOpeningBase() {
    Dispose();
  }

  /// <summary>
  /// Releases this level's native object if owned, then chains to AECDrawCache.Dispose so the base
  /// level drops its handle too.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawOpeningBase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawOpeningBase cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawOpeningBase_cast(OdRxObject.getCPtr(pObj));
    AECDrawOpeningBase ret = null;
    if (mtr != null) {
      // The same pointer is wrapped twice. The transaction keeps the owning copy, and the caller
      // gets one that will not delete the object.
      mtr.AddObject((AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpeningBase_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpeningBase_isA(swigCPtr), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // A null protocolClass reaches the native side as a zero handle; the result is wrapped without
    // ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawOpeningBase_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawOpeningBase createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawOpeningBase_createObject();
    AECDrawOpeningBase ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawOpeningBase)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void UpdateFields() {
    CyneNix.AECDrawOpeningBase_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native call's bool. The profile itself goes into rResult, which the caller
  /// supplies and which is passed as a handle.
  /// </summary>
  public bool GetProfile(Profile3D rResult) {
    bool ret = CyneNix.AECDrawOpeningBase_GetProfile(swigCPtr, Profile3D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dCutPlane is an out parameter set by the native call; ePosition and rContext are passed as
  /// handles.
  /// </summary>
  public bool GetABPosition(SWIGTYPE_p_AECDrawCache__PlanPosition ePosition, out double dCutPlane, AECGiContext rContext) {
    bool ret = CyneNix.AECDrawOpeningBase_GetABPosition(swigCPtr, SWIGTYPE_p_AECDrawCache__PlanPosition.getCPtr(ePosition), out dCutPlane, AECGiContext.getCPtr(rContext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it works on the pEntity passed in rather than on this instance. It returns nothing,
  /// so the cut plane values come back through aCutPlanes.
  /// </summary>
  public static void GetCutPlanes(AECDrawCache pEntity, SWIGTYPE_p_std__vectorT_double_t aCutPlanes, AECGiContext rContext) {
    CyneNix.AECDrawOpeningBase_GetCutPlanes(AECDrawCache.getCPtr(pEntity), SWIGTYPE_p_std__vectorT_double_t.getCPtr(aCutPlanes), AECGiContext.getCPtr(rContext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native contour is wrapped with ownership false, so this wrapper does not take the contour
  /// over.
  /// </summary>
  public Contour2D GetOpeningSideContour(SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides oSide) {
    Contour2D ret = new Contour2D(CyneNix.AECDrawOpeningBase_GetOpeningSideContour(swigCPtr, SWIGTYPE_p_AECWallDrawing__OpeningCap__Sides.getCPtr(oSide)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native return value becomes a Shape through a plain cast.
  /// </summary>
  public Shape GetOpeningShape() {
    Shape ret = (Shape)CyneNix.AECDrawOpeningBase_GetOpeningShape(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with an explicit dCutPlane; the overload below calls a separate native entry point
  /// that takes no cut plane. Both set the two levels through out parameters.
  /// </summary>
  public void GetSillLevels(out double dLevelA, out double dLevelB, double dCutPlane) {
    CyneNix.AECDrawOpeningBase_GetSillLevels__SWIG_0(swigCPtr, out dLevelA, out dLevelB, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetSillLevels(out double dLevelA, out double dLevelB) {
    CyneNix.AECDrawOpeningBase_GetSillLevels__SWIG_1(swigCPtr, out dLevelA, out dLevelB);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so any result comes back through the mTransform the caller passes in.
  /// </summary>
  public void GetPlanTransform(OdGeMatrix3d mTransform) {
    CyneNix.AECDrawOpeningBase_GetPlanTransform(swigCPtr, OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
