/*
 * Wraps a native door drawing object so managed code can create it, cast to it, ask for its
 * runtime class, and call its plan, elevation and model drawing and mesh routines. Most methods
 * pass this object's native handle and their arguments' handles to a CyneNix entry point, then
 * rethrow any exception the native side left pending. The class keeps its own handle beside the
 * upcast handle held by the base. Dispose deletes the native door only while this wrapper owns it,
 * then hands off to the base. For cast and createObject, ownership depends on whether a memory
 * transaction is active.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDrawDoor : AECDrawOpenFiller {
  /// <summary>
  /// Native pointer as this class sees it; the base constructor is given the upcast pointer
  /// instead, so the two values can differ. It is reset to zero after disposal, so repeated Dispose
  /// calls skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that stops a finalizer and an explicit Dispose from both deleting the native
  /// object.
  /// </summary>
  private object locker = new object ();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawDoor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawDoor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawDoor obj) {
    // A null wrapper maps to a zero handle, so native code gets a null pointer and no
    // NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawDoor() {
    // Runs the full Dispose, including base cleanup, so an owned native object is still deleted
    // when the caller never disposed it.
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) { 
          // Checked again inside the lock because another thread may have cleared ownership after
          // the outer check. Clearing the flag before the delete makes any later entrant skip it.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) { 
            swigCMemOwn = false;
            CyneNix.delete_AECDrawDoor(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Cleanup has already run, so the finalizer would only repeat it.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECDrawDoor cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDoor_cast(OdRxObject.getCPtr(pObj));
    AECDrawDoor ret = null;
    // With a transaction active, an owning wrapper (ownership flag true) is registered with it,
    // and the caller gets a second, non-owning wrapper over the same pointer. Only the
    // transaction's copy then deletes the native object. With no transaction, the returned wrapper
    // owns the object and deletes it on Dispose or finalization.
    if(mt != null)
    {
      mt.AddObject((AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false)
      ;
    }
    else
      ret = (AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)
      ;
    // Native errors are recorded rather than thrown across the boundary. This check rethrows them
    // in managed code once the call returns, and the methods below repeat it after their own
    // native calls.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The descriptor is wrapped with ownership false, so disposing the returned wrapper never
    // deletes the native class object.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDoor_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Unlike desc, this asks the native instance through its own handle. The result is again
    // non-owning.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDoor_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned extension object is wrapped without ownership, and a zero pointer from native
    // code passes straight to the helper.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDoor_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawDoor createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDoor_createObject();
    AECDrawDoor ret = null;
    // Same ownership split as cast: the transaction gets the owning wrapper, and the caller gets a
    // non-owning one over the new native door.
    if(mt != null)
    {
      mt.AddObject((AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false)
      ;
    }
    else
      ret = (AECDrawDoor)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)
      ;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    CyneNix.AECDrawDoor_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawDoor_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdGeInterval GetSillBase() {
    // Created with ownership true, so the interval wrapper deletes the returned native interval
    // when disposed.
    OdGeInterval ret = new OdGeInterval(CyneNix.AECDrawDoor_GetSillBase(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so any result can only reach the caller through the body handle, which the
  /// caller creates and must keep alive for the call.
  /// </summary>
  public void getModelFrameMesh(SWIGTYPE_p_FacetModeler__Body cFrameMesh) {
    CyneNix.AECDrawDoor_getModelFrameMesh(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(cFrameMesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload and the one without vCutters call separate native entry points; the managed side
  /// supplies no default for the missing vector.
  /// </summary>
  public void getModelStopMesh(SWIGTYPE_p_FacetModeler__Body cStopMesh, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t vCutters) {
    CyneNix.AECDrawDoor_getModelStopMesh__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(cStopMesh), SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(vCutters));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getModelStopMesh(SWIGTYPE_p_FacetModeler__Body cStopMesh) {
    CyneNix.AECDrawDoor_getModelStopMesh__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(cStopMesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool prepareContour(Contour2D cContour, double dPrepVal, double dBase) {
    // The bool comes straight from native code; this wrapper neither checks nor changes the
    // numbers going in.
    bool ret = CyneNix.AECDrawDoor_prepareContour(swigCPtr, Contour2D.getCPtr(cContour), dPrepVal, dBase);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void createFrameMeshFromContour(Profile3D cProfile, double dWidth, double dDepth, SWIGTYPE_p_FacetModeler__Body cFrameMesh) {
    CyneNix.AECDrawDoor_createFrameMeshFromContour(swigCPtr, Profile3D.getCPtr(cProfile), dWidth, dDepth, SWIGTYPE_p_FacetModeler__Body.getCPtr(cFrameMesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlan100Panel(AECGiDraw pGi, double dPercent) {
    // dPercent is forwarded as given; no range check happens on the managed side.
    CyneNix.AECDrawDoor_drawPlan100Panel(swigCPtr, AECGiDraw.getCPtr(pGi), dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlan100Direction(AECGiDraw pGi, double dPercent) {
    CyneNix.AECDrawDoor_drawPlan100Direction(swigCPtr, AECGiDraw.getCPtr(pGi), dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlan100Swing(AECGiDraw pGi, double dPercent, bool bStraightSwing) {
    CyneNix.AECDrawDoor_drawPlan100Swing(swigCPtr, AECGiDraw.getCPtr(pGi), dPercent, bStraightSwing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawElevArrow(AECGiDraw pGi, OdGeMatrix3d mTransform) {
    CyneNix.AECDrawDoor_drawElevArrow(swigCPtr, AECGiDraw.getCPtr(pGi), OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawElevSwing(AECGiDraw pGi, double dPercent, bool bReverseChevrons) {
    CyneNix.AECDrawDoor_drawElevSwing(swigCPtr, AECGiDraw.getCPtr(pGi), dPercent, bReverseChevrons);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aPanels is passed by native handle and the method returns void, so the panel contours can only
  /// come back through that vector.
  /// </summary>
  public void getPanelLines(double dO, bool bPlan50Offset, SWIGTYPE_p_std__vectorT_FacetModeler__Contour3D_t aPanels) {
    CyneNix.AECDrawDoor_getPanelLines(swigCPtr, dO, bPlan50Offset, SWIGTYPE_p_std__vectorT_FacetModeler__Contour3D_t.getCPtr(aPanels));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPanelLines(AECGiDraw pGi, double dO, bool bPlan50, bool bSingle) {
    // Two overloads map to two native entry points; the three-argument form supplies no managed
    // default for bSingle.
    CyneNix.AECDrawDoor_drawPanelLines__SWIG_0(swigCPtr, AECGiDraw.getCPtr(pGi), dO, bPlan50, bSingle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPanelLines(AECGiDraw pGi, double dO, bool bPlan50) {
    CyneNix.AECDrawDoor_drawPanelLines__SWIG_1(swigCPtr, AECGiDraw.getCPtr(pGi), dO, bPlan50);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlanFrame(AECGiDraw pGi) {
    CyneNix.AECDrawDoor_drawPlanFrame(swigCPtr, AECGiDraw.getCPtr(pGi));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlanStop(AECGiDraw pGi) {
    CyneNix.AECDrawDoor_drawPlanStop(swigCPtr, AECGiDraw.getCPtr(pGi));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlanSwing(AECGiDraw pGi, double dO, bool bStraight, bool bPlan50) {
    CyneNix.AECDrawDoor_drawPlanSwing(swigCPtr, AECGiDraw.getCPtr(pGi), dO, bStraight, bPlan50);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawModelSwing(AECGiDraw pGi, double dO, bool bStraight, bool bPlan50) {
    CyneNix.AECDrawDoor_drawModelSwing(swigCPtr, AECGiDraw.getCPtr(pGi), dO, bStraight, bPlan50);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlanDirection(AECGiDraw pGi, double dO, bool bPlan50) {
    CyneNix.AECDrawDoor_drawPlanDirection(swigCPtr, AECGiDraw.getCPtr(pGi), dO, bPlan50);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so the offset can only come back through vResult's native handle.
  /// </summary>
  public void getPlan50Offset(OdDbObjectId idProps, OdGeVector3d vResult) {
    CyneNix.AECDrawDoor_getPlan50Offset(swigCPtr, OdDbObjectId.getCPtr(idProps), OdGeVector3d.getCPtr(vResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlan50Frame(AECGiDraw pGi, OdDbObjectId idProps) {
    CyneNix.AECDrawDoor_drawPlan50Frame(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getPanel(double dO, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult) {
    CyneNix.AECDrawDoor_getPanel(swigCPtr, dO, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getGlass(double dO, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult) {
    CyneNix.AECDrawDoor_getGlass(swigCPtr, dO, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getSplitMesh(SWIGTYPE_p_FacetModeler__Body mOrigin, double dO, double dOffset, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult, bool bGlass) {
    // The bGlass overload and the four-argument form reach different native functions, and no
    // default for bGlass is applied here.
    CyneNix.AECDrawDoor_getSplitMesh__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(mOrigin), dO, dOffset, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult), bGlass);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getSplitMesh(SWIGTYPE_p_FacetModeler__Body mOrigin, double dO, double dOffset, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult) {
    CyneNix.AECDrawDoor_getSplitMesh__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(mOrigin), dO, dOffset, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
