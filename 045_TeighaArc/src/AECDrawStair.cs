/*
 * Gives managed code access to a native stair drawing object, one method per native entry point on
 * CyneNix. Each instance holds a handle to the native object and passes it, with the handles of
 * its other arguments, to the matching CyneNix function. After every native call it checks
 * CyneNix.SWIGPendingException and rethrows any error the native side queued, so failures surface
 * as managed exceptions. Whether this wrapper or the current MemoryTransaction deletes the native
 * object depends on the ownership flag chosen at creation and on Dispose. Geometry results
 * returned by value come back as new wrappers that own their native data.
 */
using Teigha.FacetModeler;
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// Derives from AECDrawCache, so code that handles the cache base type can take a stair drawer; the
/// draw and cache overrides below route to the stair-specific native functions.
/// </summary>
public class AECDrawStair : AECDrawCache {
  /// <summary>
  /// Pointer to the native stair object, typed for this class; HandleRef keeps this wrapper
  /// reachable while a P/Invoke call is using the pointer. Dispose resets it to zero, and that zero
  /// marks the wrapper as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock object for this instance only, so two threads disposing the same wrapper cannot both
  /// delete the native object.
  /// </summary>
  private Object locker = new Object();

  /// <summary>
  /// The base class gets the pointer converted by CyneNix.AECDrawStair_SWIGUpcast and the same
  /// ownership flag, while this class keeps the unconverted pointer for its own calls; cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawStair(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawStair_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing this object to native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawStair obj) {
    // A null wrapper becomes a handle holding IntPtr.Zero, so native functions receive a null
    // pointer instead of the call throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same release path as Dispose, so an owned native stair is freed even if
  /// Dispose is never called.
  /// </summary>
  ~AECDrawStair() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once, then clears the handle and lets the base class
  /// release its part.
  /// </summary>
  public override void Dispose() {
    // Once the handle is zero, a second Dispose skips the delete and only runs the finalizer
    // suppression and the base call.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // The flag is tested outside the lock to skip locking for non-owning wrappers, then tested
        // again inside it so a concurrent Dispose that won the race does not cause a second
        // delete.
        lock(locker) {
          // The ownership flag is cleared before delete_AECDrawStair runs, so a reentrant Dispose
          // sees the object as already released.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDrawStair(swigCPtr);
          }
        }
        // Clears the flag again outside the lock, covering the case where another thread deleted
        // the object after this thread's first check.
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later calls on this wrapper pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // No finalizer run is needed after an explicit release.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

/// <summary>
/// Converts a generic runtime object to a stair drawer by way of the native cast function.
/// </summary>
public new static AECDrawStair cast(Teigha.Core.OdRxObject pObj) {
    // A MemoryTransaction in progress decides who owns the result.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDrawStair ret = null;
    IntPtr ret_ptr = CyneNix.AECDrawStair_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With a transaction, two wrappers are made over the same pointer: one owning copy handed to
    // the transaction, and one non-owning copy returned. The native object then lives until the
    // transaction releases it, and disposing the returned wrapper does not delete it.
    if (mt != null) {
      mt.AddObject((AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
      ret = (AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false);
    }
    else {
      // With no transaction, the caller's wrapper owns the native object and deletes it on Dispose
      // or finalization.
      ret = (AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true);
    }
    // The pending-error check comes after the wrappers are built, so a failed native call throws
    // here even though a wrapper was already made.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor for the stair type; the wrapper is non-owning because the
  /// descriptor is not deleted through it.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawStair_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of this particular native object, which can differ from desc() when
  /// the instance is a derived type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawStair_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes protocolClass to the native lookup and wraps the result as non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawStair_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native stair drawer, following the same transaction ownership rule as cast.
  /// </summary>
  public new static AECDrawStair createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDrawStair ret = null;
    IntPtr ret_ptr = CyneNix.AECDrawStair_createObject();
    if (mt != null) {
      mt.AddObject((AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
      ret = (AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false);
    }
    else {
      ret = (AECDrawStair)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Draw entry point from AECDrawCache, passing the graphics context and two object ids to the
  /// stair implementation.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawStair_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawStair_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawStair_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ClearCache() {
    CyneNix.AECDrawStair_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three overloads differ only in which trailing arguments are passed, and each calls its own
  /// native entry point; dParam is written by the native call through the out parameter.
  /// </summary>
  public bool getCutPlaneParam(double dCutPlane, out double dParam, SWIGTYPE_p_double dTreadAngle, int pCutRiser) {
    bool ret = CyneNix.AECDrawStair_getCutPlaneParam__SWIG_0(swigCPtr, dCutPlane, out dParam, SWIGTYPE_p_double.getCPtr(dTreadAngle), pCutRiser);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the longer form but without pCutRiser.
  /// </summary>
  public bool getCutPlaneParam(double dCutPlane, out double dParam, SWIGTYPE_p_double dTreadAngle) {
    bool ret = CyneNix.AECDrawStair_getCutPlaneParam__SWIG_1(swigCPtr, dCutPlane, out dParam, SWIGTYPE_p_double.getCPtr(dTreadAngle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest form, taking only the cut plane height; the return value tells whether a parameter
  /// was found.
  /// </summary>
  public bool getCutPlaneParam(double dCutPlane, out double dParam) {
    bool ret = CyneNix.AECDrawStair_getCutPlaneParam__SWIG_2(swigCPtr, dCutPlane, out dParam);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static: works on any contour, line and origin passed in, without using this object's handle.
  /// </summary>
  public static bool getNearestIntersection(Contour2D rContour, Teigha.Core.OdGeLine2d lLine, Teigha.Core.OdGePoint2d ptOrigin, out double dParam) {
    bool ret = CyneNix.AECDrawStair_getNearestIntersection(Contour2D.getCPtr(rContour), Teigha.Core.OdGeLine2d.getCPtr(lLine), Teigha.Core.OdGePoint2d.getCPtr(ptOrigin), out dParam);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static like the previous method, with dBaseParam passed through as an extra value.
  /// </summary>
  public static bool getNearestIntersectionCapped(Contour2D rContour, Teigha.Core.OdGeLine2d lLine, Teigha.Core.OdGePoint2d ptOrigin, double dBaseParam, out double dParam) {
    bool ret = CyneNix.AECDrawStair_getNearestIntersectionCapped(Contour2D.getCPtr(rContour), Teigha.Core.OdGeLine2d.getCPtr(lLine), Teigha.Core.OdGePoint2d.getCPtr(ptOrigin), dBaseParam, out dParam);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNeedDrawDownComponents(AECGiDraw pGi, AECDbDispPropsStairPlan pDispProps) {
    bool ret = CyneNix.AECDrawStair_isNeedDrawDownComponents(swigCPtr, AECGiDraw.getCPtr(pGi), AECDbDispPropsStairPlan.getCPtr(pDispProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both cut plane heights come back through out parameters, so callers pass uninitialized locals.
  /// </summary>
  public void calculateStairCutPlanes(AECGiDraw pGi, bool bIsDrawDownComponent, out double dDefaultCutPlane, out double dBelowCutPlane) {
    CyneNix.AECDrawStair_calculateStairCutPlanes(swigCPtr, AECGiDraw.getCPtr(pGi), bIsDrawDownComponent, out dDefaultCutPlane, out dBelowCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Profile2D arguments are passed by handle, so rBelow and rAbove are native objects the call can
  /// fill in.
  /// </summary>
  public void stairCut(Teigha.TD.OdDbObjectId idProps, double dCutPlane, double dAngle, double dDistance, double dArrowSize, AECDbDispPropsStairPlan.BreakMark eMark, Profile2D rBelow, Profile2D rAbove) {
    // The BreakMark enum is passed as its underlying int.
    CyneNix.AECDrawStair_stairCut(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), dCutPlane, dAngle, dDistance, dArrowSize, (int)eMark, Profile2D.getCPtr(rBelow), Profile2D.getCPtr(rAbove));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool checkCorrectIntersection(double dAngle, double dCutPlane, Contour2D cntStair) {
    bool ret = CyneNix.AECDrawStair_checkCorrectIntersection(swigCPtr, dAngle, dCutPlane, Contour2D.getCPtr(cntStair));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double findCorrectAngle(double dAngle, double dCutPlane) {
    double ret = CyneNix.AECDrawStair_findCorrectAngle(swigCPtr, dAngle, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rLower and rUpper are passed by handle in the same way, as outputs for the lower and upper
  /// outlines.
  /// </summary>
  public void getOutlines(Teigha.TD.OdDbObjectId idProps, Profile2D rLower, Profile2D rUpper, double dDefaultCutPlane, double dDefaultFloor) {
    CyneNix.AECDrawStair_getOutlines(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), Profile2D.getCPtr(rLower), Profile2D.getCPtr(rUpper), dDefaultCutPlane, dDefaultFloor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getSpiralOutlines(Teigha.TD.OdDbObjectId idProps, Profile2D rLower, Profile2D rUpper, double dDefaultCutPlane, double dDefaultFloor) {
    CyneNix.AECDrawStair_getSpiralOutlines(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), Profile2D.getCPtr(rLower), Profile2D.getCPtr(rUpper), dDefaultCutPlane, dDefaultFloor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getPaths(Teigha.TD.OdDbObjectId idProps, Profile2D rLower, Profile2D rUpper, double dDefaultCutPlane) {
    CyneNix.AECDrawStair_getPaths(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), Profile2D.getCPtr(rLower), Profile2D.getCPtr(rUpper), dDefaultCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rLines is passed by handle as the output for the lines.
  /// </summary>
  public void getNosingLines(bool bRiser, Profile2D rLines) {
    CyneNix.AECDrawStair_getNosingLines(swigCPtr, bRiser, Profile2D.getCPtr(rLines));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes into the native line behind lLine and returns dBase through an out parameter.
  /// </summary>
  public void getRiserLine(uint iRiserIndex, Teigha.Core.OdGeLine2d lLine, out double dBase) {
    CyneNix.AECDrawStair_getRiserLine(swigCPtr, iRiserIndex, Teigha.Core.OdGeLine2d.getCPtr(lLine), out dBase);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double getRiserHeight(uint iRiserIndex) {
    double ret = CyneNix.AECDrawStair_getRiserHeight(swigCPtr, iRiserIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload with iComp calls a different native entry point from the overload without it.
  /// </summary>
  public double getLastRiserHeight(int iComp) {
    double ret = CyneNix.AECDrawStair_getLastRiserHeight__SWIG_0(swigCPtr, iComp);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with no arguments, calling the second native entry point.
  /// </summary>
  public double getLastRiserHeight() {
    double ret = CyneNix.AECDrawStair_getLastRiserHeight__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void drawPaths(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps, Profile2D rPaths, bool bLower) {
    CyneNix.AECDrawStair_drawPaths(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps), Profile2D.getCPtr(rPaths), bLower);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawNumbers(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps, double dDefaultCutPlane, bool bBelow) {
    CyneNix.AECDrawStair_drawNumbers(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps), dDefaultCutPlane, bBelow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes a props id and a graphics context; the next one takes explicit plane,
  /// angle and distance values. Both fill rLower and rUpper through their handles.
  /// </summary>
  public bool getCutters(Teigha.TD.OdDbObjectId idProps, Teigha.Core.OdGeLine2d rLower, Teigha.Core.OdGeLine2d rUpper, AECGiDraw pGi) {
    bool ret = CyneNix.AECDrawStair_getCutters__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), Teigha.Core.OdGeLine2d.getCPtr(rLower), Teigha.Core.OdGeLine2d.getCPtr(rUpper), AECGiDraw.getCPtr(pGi));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload taking explicit cut values.
  /// </summary>
  public bool getCutters(double dCutPlane, double dAngle, double dDistance, Teigha.Core.OdGeLine2d rLower, Teigha.Core.OdGeLine2d rUpper) {
    bool ret = CyneNix.AECDrawStair_getCutters__SWIG_1(swigCPtr, dCutPlane, dAngle, dDistance, Teigha.Core.OdGeLine2d.getCPtr(rLower), Teigha.Core.OdGeLine2d.getCPtr(rUpper));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAboveCutPlane(Teigha.TD.OdDbObjectId idProps, AECGiDraw pGi, bool bIsOverrideCutPlane) {
    bool ret = CyneNix.AECDrawStair_IsAboveCutPlane(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps), AECGiDraw.getCPtr(pGi), bIsOverrideCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void getRailingMask(Profile2D rProfile) {
    CyneNix.AECDrawStair_getRailingMask(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aResult is an opaque native vector passed by handle, so results are placed into it on the
  /// native side.
  /// </summary>
  public void getClearance(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult) {
    CyneNix.AECDrawStair_getClearance(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void UpdateStringerModel(AECStairStringerCompDef ptrStringerDef) {
    CyneNix.AECDrawStair_UpdateStringerModel(swigCPtr, AECStairStringerCompDef.getCPtr(ptrStringerDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is returned and iBase comes back through an out parameter.
  /// </summary>
  public uint getRiserCount(int iIndex, out uint iBase) {
    uint ret = CyneNix.AECDrawStair_getRiserCount(swigCPtr, iIndex, out iBase);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wrapper is created with ownership, so it frees the native vector returned by value;
  /// the same holds for the point, plane, profile, matrix and vector results below.
  /// </summary>
  public Teigha.Core.OdGeVector3d CalculateRiserSlopeDirection(uint iNumTread, double dRiserHeigth, double dTreadHeigth) {
    // The native pointer is wrapped before the pending-error check, so on failure the wrapper
    // exists but is never returned.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDrawStair_CalculateRiserSlopeDirection(swigCPtr, iNumTread, dRiserHeigth, dTreadHeigth), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint2d FindStartPoint(Contour2D cTread, Contour2D cLeftSide) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDrawStair_FindStartPoint(swigCPtr, Contour2D.getCPtr(cTread), Contour2D.getCPtr(cLeftSide)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePlane CreateCutterPlaneForSlopingTread(Teigha.Core.OdGeVector3d vRiserSlopeDir3d, double dHight, uint iTread) {
    Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.AECDrawStair_CreateCutterPlaneForSlopingTread(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vRiserSlopeDir3d), dHight, iTread), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Profile3D CreateCutterProfileForSlopingTread(Teigha.Core.OdGeVector3d vRiserSlopeDir3d, Teigha.Core.OdGePlane cutterPlane, double dHight, uint iTread) {
    Profile3D ret = new Profile3D(CyneNix.AECDrawStair_CreateCutterProfileForSlopingTread(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vRiserSlopeDir3d), Teigha.Core.OdGePlane.getCPtr(cutterPlane), dHight, iTread), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void getRailingsBaseline(int iIndex, Contour2D rResult, SWIGTYPE_p_StairTools__OffsetHistory pHst) {
    CyneNix.AECDrawStair_getRailingsBaseline__SWIG_0(swigCPtr, iIndex, Contour2D.getCPtr(rResult), SWIGTYPE_p_StairTools__OffsetHistory.getCPtr(pHst));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getRailingsBaseline(int iIndex, Contour2D rResult) {
    CyneNix.AECDrawStair_getRailingsBaseline__SWIG_1(swigCPtr, iIndex, Contour2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeMatrix2d CalcTreadTransform(int treadIdx) {
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECDrawStair_CalcTreadTransform(swigCPtr, treadIdx), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an opaque native vector wrapper that owns its storage; managed code cannot index it
  /// directly.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_OdSmartPtrT_AECStairStringerCompDef_t_t GetStringerCompDefs() {
    SWIGTYPE_p_std__vectorT_OdSmartPtrT_AECStairStringerCompDef_t_t ret = new SWIGTYPE_p_std__vectorT_OdSmartPtrT_AECStairStringerCompDef_t_t(CyneNix.AECDrawStair_GetStringerCompDefs(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to StairCreatorType without a range check, so an unknown value gives an
  /// enum value that matches no named member.
  /// </summary>
  public StairCreatorType GetStairShape() {
    int ret = CyneNix.AECDrawStair_GetStairShape__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairCreatorType)ret;
  }

  /// <summary>
  /// Static overload that reads the shape from a given AECDbStair rather than from this drawer.
  /// </summary>
  public static StairCreatorType GetStairShape(AECDbStair ptrStair) {
    int ret = CyneNix.AECDrawStair_GetStairShape__SWIG_1(AECDbStair.getCPtr(ptrStair));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairCreatorType)ret;
  }

  /// <summary>
  /// The native int is cast to StairCreatorPointType in the same way; the overload without
  /// hasTurnType calls a different native entry point.
  /// </summary>
  public StairCreatorPointType GetTurnType(bool hasTurnType) {
    int ret = CyneNix.AECDrawStair_GetTurnType__SWIG_0(swigCPtr, hasTurnType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairCreatorPointType)ret;
  }

  public StairCreatorPointType GetTurnType() {
    int ret = CyneNix.AECDrawStair_GetTurnType__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairCreatorPointType)ret;
  }

  /// <summary>
  /// Returns the native answer unchanged.
  /// </summary>
  public bool IsStairHasTurn() {
    bool ret = CyneNix.AECDrawStair_IsStairHasTurn(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMultilanding() {
    bool ret = CyneNix.AECDrawStair_IsMultilanding(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
