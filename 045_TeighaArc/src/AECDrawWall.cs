/*
 * Wraps a native wall-drawing object so managed code can query and regenerate its geometry.
 * Objects come from three places: the public constructor given a raw pointer, cast, and
 * createObject. cast and createObject check the current MemoryTransaction to decide whether the
 * returned wrapper or the transaction owns the native object. Dispose deletes the native wall at
 * most once under a per-instance lock and then hands off to AECDrawCache. Each returned wrapper is
 * built either as owner of its native memory (true) or as a view of it (false), and that flag
 * decides whether disposing it frees anything.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance holds a native wall pointer. Every member forwards to CyneNix and
/// rethrows any pending native error before returning. Bodies, profiles and vectors passed in as
/// parameters are native objects owned by the caller.
/// </summary>
public class AECDrawWall : AECDrawCache {
  /// <summary>
  /// Raw pointer to the native wall, kept apart from the base class's upcast pointer. HandleRef
  /// keeps this wrapper reachable until each native call that receives it returns. Dispose resets
  /// it to a zero handle, so any call made after disposal passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose. It makes the ownership check and the native delete one
  /// atomic step when the finalizer and an explicit Dispose race.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// The upcast pointer goes to AECDrawCache, so base members address the base part of the native
  /// object. This class keeps the original pointer for its own calls. cMemoryOwn decides whether
  /// Dispose deletes the native wall.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle rather than throwing, so every member that accepts an
  /// AECDrawWall argument, such as GetCornerWindowsFor, passes a null native pointer for null.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawWall obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs if Dispose was never called, because Dispose suppresses finalization.
  /// It reuses the same release path.
  /// </summary>
  ~AECDrawWall() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native wall only while this wrapper still owns it, then clears the handle whether
  /// or not it owned it. Repeated calls do nothing on the native side, because the handle is
  /// already zero.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // This unlocked check skips the lock for non-owning wrappers. The condition is checked again
      // inside the lock, because another thread may have deleted the object in between.
      if (swigCMemOwn) {
        lock (locker) {
          // Ownership is cleared before delete_AECDrawWall runs. A second thread that gets the
          // lock afterwards fails this test and does not delete twice.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawWall(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Runs for non-owning wrappers too. After this, members forward a zero pointer instead of
      // one the native side may already have freed.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // Runs last, so the base releases its upcast pointer only after the derived native object has
    // been dealt with.
    base.Dispose();
  }

  /// <summary>
  /// Converts a generic object into a wall wrapper over the pointer that AECDrawWall_cast returns.
  /// Ownership depends on whether a memory transaction is active when the call is made.
  /// </summary>
  public static AECDrawWall cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction garbage = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDrawWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawWall ret = null;
    
    // Inside a transaction, two wrappers are made over the same pointer. The owning one is
    // registered with the transaction. The one returned does not own the pointer, so disposing it
    // leaves the native object for the transaction to handle.
    if (garbage != null) {
      garbage.AddObject(((AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true))));
      ret = (AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false));
    } else {
      // With no transaction active, the caller's wrapper owns the pointer and must be disposed, or
      // finalized, to delete it.
      ret = (AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
    }
    
    // The pending-error check comes after the wrappers are built, so in the transaction branch the
    // owning wrapper is already registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the result never deletes
  /// native class data.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWall_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same non-owning wrapping as desc, but taken from this instance's native pointer.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWall_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol object is wrapped as a non-owner. A null protocolClass is sent to native code as
  /// a zero pointer through getCPtr.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a fresh native wall, and ownership follows the same transaction rule as cast. Inside a
  /// transaction the caller gets a non-owning view. Outside one the caller gets the owner.
  /// </summary>
  public static AECDrawWall createObject() {
    global::Teigha.Core.MemoryTransaction garbage = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDrawWall_createObject();
    AECDrawWall ret = null;
    
    if (garbage != null) {
      garbage.AddObject(((AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true))));
      ret = (AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false));
    } else {
      ret = (AECDrawWall)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
    }
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateEndCaps() {
    CyneNix.AECDrawWall_UpdateEndCaps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the AECDrawCache drawing entry. Both object ids and the drawing context are sent as
  /// native pointers, so none of them is copied on the managed side.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawWall_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ClearCache() {
    CyneNix.AECDrawWall_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawWall_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bTryToUpdateIfHasNot is passed straight to the native check. The parameterless overload below
  /// calls a separate native entry point and does not supply this flag from the managed side.
  /// </summary>
  public bool HasValidGeometry(bool bTryToUpdateIfHasNot) {
    bool ret = CyneNix.AECDrawWall_HasValidGeometry__SWIG_0(swigCPtr, bTryToUpdateIfHasNot);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasValidGeometry() {
    bool ret = CyneNix.AECDrawWall_HasValidGeometry__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void UpdateFields() {
    CyneNix.AECDrawWall_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void WallAppended() {
    CyneNix.AECDrawWall_WallAppended(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void WallModified() {
    CyneNix.AECDrawWall_WallModified(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void WallErased() {
    CyneNix.AECDrawWall_WallErased(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// drawModel, drawPlan, drawSketch and drawGraph share one shape: the drawing context and
  /// properties id are forwarded unchanged, and only the native entry point differs.
  /// </summary>
  public void drawModel(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECDrawWall_drawModel(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawPlan(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECDrawWall_drawPlan(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawSketch(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECDrawWall_drawSketch(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void drawGraph(AECGiDraw pGi, Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECDrawWall_drawGraph(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native boolean unchanged. The outcome is visible afterwards through numSections
  /// and getSection.
  /// </summary>
  public bool GenerateSections() {
    bool ret = CyneNix.AECDrawWall_GenerateSections(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// pSec is forwarded as a native pointer and is not owned by this call. It is the same wrapper
  /// type that getSection returns.
  /// </summary>
  public void modifiedSection(SWIGTYPE_p_AECWallDrawing__WallSection pSec) {
    CyneNix.AECDrawWall_modifiedSection(swigCPtr, SWIGTYPE_p_AECWallDrawing__WallSection.getCPtr(pSec));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setCleanupMatrix(Teigha.Core.OdGeMatrix2d rmTrans2D) {
    CyneNix.AECDrawWall_setCleanupMatrix(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(rmTrans2D));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The matrix is wrapped without ownership, so disposing it does not free native memory.
  /// getCleanupMatrixInv below follows the same rule.
  /// </summary>
  public Teigha.Core.OdGeMatrix2d getCleanupMatrix() {
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECDrawWall_getCleanupMatrix(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix2d getCleanupMatrixInv() {
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECDrawWall_getCleanupMatrixInv(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four graphline, baseline and centerline getters all wrap their segment without ownership.
  /// The returned objects view data held on the native side and are not freed when disposed.
  /// </summary>
  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D getNotOffsettedGraphline() {
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.AECDrawWall_getNotOffsettedGraphline(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D getGraphline() {
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.AECDrawWall_getGraphline(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D getBaseline() {
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.AECDrawWall_getBaseline(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D getCenterline() {
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.AECDrawWall_getCenterline(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the segment getters above, the contour is wrapped with ownership, so the caller's
  /// wrapper frees its native copy. The two WCS variants below do the same.
  /// </summary>
  public Contour2D GetCenterLine() {
    Contour2D ret = new Contour2D(CyneNix.AECDrawWall_GetCenterLine(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D GetCenterLineWCS() {
    Contour2D ret = new Contour2D(CyneNix.AECDrawWall_GetCenterLineWCS(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D GetCenterLineExtendedToCleanupWCS() {
    Contour2D ret = new Contour2D(CyneNix.AECDrawWall_GetCenterLineExtendedToCleanupWCS(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All three radii are written directly by native code through the out parameters. They are
  /// assigned before the pending-error check, so they hold whatever native code wrote even when an
  /// exception follows.
  /// </summary>
  public void getCleanupRadiuses(out double dStartR, out double dEndR, out double dMiddleR) {
    CyneNix.AECDrawWall_getCleanupRadiuses(swigCPtr, out dStartR, out dEndR, out dMiddleR);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void removeCleanupNode(SWIGTYPE_p_AECWallDrawing__ICleanupNode pNode) {
    CyneNix.AECDrawWall_removeCleanupNode(swigCPtr, SWIGTYPE_p_AECWallDrawing__ICleanupNode.getCPtr(pNode));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// dParam goes to native code unchanged together with the node pointer. This managed side does
  /// not check the parameter range or whether the node was already added.
  /// </summary>
  public void addCleanupNode(SWIGTYPE_p_AECWallDrawing__ICleanupNode pNode, double dParam) {
    CyneNix.AECDrawWall_addCleanupNode(swigCPtr, SWIGTYPE_p_AECWallDrawing__ICleanupNode.getCPtr(pNode), dParam);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Results go into the caller-supplied native vector of profiles. The wrapper neither creates nor
  /// clears that vector.
  /// </summary>
  public void GetComponentBaseProfile(uint iCompIndex, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t vecProfiles) {
    CyneNix.AECDrawWall_GetComponentBaseProfile(swigCPtr, iCompIndex, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t.getCPtr(vecProfiles));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both output vectors are caller-owned native containers that native code fills. The cutter
  /// bodies and their ids come back in two separate collections.
  /// </summary>
  public void GetOpeningCutters(SWIGTYPE_p_std__vectorT_FacetModeler__Body_t vBodyCutters, SWIGTYPE_p_std__vectorT_OdDbObjectId_t vCuttersIds) {
    CyneNix.AECDrawWall_GetOpeningCutters(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(vBodyCutters), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(vCuttersIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getWallHeights wraps its result without ownership, whereas getWallHeightsWcs just below wraps
  /// with ownership. Only the WCS result must be disposed to free native memory.
  /// </summary>
  public SWIGTYPE_p_AECWallDrawing__Heights getWallHeights() {
    SWIGTYPE_p_AECWallDrawing__Heights ret = new SWIGTYPE_p_AECWallDrawing__Heights(CyneNix.AECDrawWall_getWallHeights(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECWallDrawing__Heights getWallHeightsWcs() {
    SWIGTYPE_p_AECWallDrawing__Heights ret = new SWIGTYPE_p_AECWallDrawing__Heights(CyneNix.AECDrawWall_getWallHeightsWcs(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The coordinate system comes back as an owning wrapper, so disposing it releases the native
  /// copy.
  /// </summary>
  public SWIGTYPE_p_AECECS GetECS() {
    SWIGTYPE_p_AECECS ret = new SWIGTYPE_p_AECECS(CyneNix.AECDrawWall_GetECS(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numComponents() {
    uint ret = CyneNix.AECDrawWall_numComponents(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The component is wrapped without ownership. The index is forwarded unchecked, so valid values
  /// depend on numComponents on the native side.
  /// </summary>
  public WallComponent getComponent(uint iIndex) {
    WallComponent ret = new WallComponent(CyneNix.AECDrawWall_getComponent(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer turns into null here, so callers must null-check the end cap for
  /// positions that have none.
  /// </summary>
  public SWIGTYPE_p_AECWallDrawing__EndCap getWallEndcapAt(int iPosition) {
    IntPtr cPtr = CyneNix.AECDrawWall_getWallEndcapAt(swigCPtr, iPosition);
    SWIGTYPE_p_AECWallDrawing__EndCap ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECWallDrawing__EndCap(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint numSections() {
    uint ret = CyneNix.AECDrawWall_numSections(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like getComponent, this forwards the index without a bounds check and returns a non-owning
  /// view. Valid indices are governed by numSections.
  /// </summary>
  public SWIGTYPE_p_AECWallDrawing__WallSection getSection(uint iIndex) {
    SWIGTYPE_p_AECWallDrawing__WallSection ret = new SWIGTYPE_p_AECWallDrawing__WallSection(CyneNix.AECDrawWall_getSection(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasCustomGeometry() {
    bool ret = CyneNix.AECDrawWall_hasCustomGeometry(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasInterferences() {
    bool ret = CyneNix.AECDrawWall_hasInterferences(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null, and the returned cap does not own its native memory.
  /// </summary>
  public SWIGTYPE_p_AECWallDrawing__OpeningCap getOpeningCap(SWIGTYPE_p_AECWallDrawing__WallOpeningTypes eType) {
    IntPtr cPtr = CyneNix.AECDrawWall_getOpeningCap__SWIG_0(swigCPtr, SWIGTYPE_p_AECWallDrawing__WallOpeningTypes.getCPtr(eType));
    SWIGTYPE_p_AECWallDrawing__OpeningCap ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECWallDrawing__OpeningCap(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The opening geometry comes back through a native out pointer and is wrapped with ownership, so
  /// the caller must dispose ptrOpeningGeo.
  /// </summary>
  public SWIGTYPE_p_AECWallDrawing__OpeningCap getOpeningCap(out AECDbGeo ptrOpeningGeo, SWIGTYPE_p_AECWallDrawing__OpeningCap rOverride) {
    IntPtr zero = IntPtr.Zero;
    
    try {
      IntPtr cPtr = CyneNix.AECDrawWall_getOpeningCap__SWIG_1(swigCPtr, out zero, SWIGTYPE_p_AECWallDrawing__OpeningCap.getCPtr(rOverride));
      SWIGTYPE_p_AECWallDrawing__OpeningCap ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECWallDrawing__OpeningCap(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    finally {
      // The finally block assigns the out parameter even if native code raised an error, which C#
      // requires on every exit path. If native code never wrote the pointer, zero is wrapped.
      ptrOpeningGeo = ((AECDbGeo)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(zero, true)));
    }
  }

  /// <summary>
  /// Unlike getCleanupMatrix, this matrix is wrapped with ownership and freed when disposed.
  /// </summary>
  public Teigha.Core.OdGeMatrix2d GetWCS() {
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECDrawWall_GetWCS(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bodyResult is an output that native code fills for component iCompIndex. The same output-body
  /// pattern runs through ApplyFeatures, GetSweep, GetShrinkWrap and GetCutLineCutter.
  /// </summary>
  public void GetBaseBody(uint iCompIndex, SWIGTYPE_p_FacetModeler__Body bodyResult) {
    CyneNix.AECDrawWall_GetBaseBody(swigCPtr, iCompIndex, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bSkipOpenings is forwarded as given. The two-argument overload below uses a separate native
  /// entry point without this flag.
  /// </summary>
  public void ApplyFeatures(uint iCompIndex, SWIGTYPE_p_FacetModeler__Body bodyResult, bool bSkipOpenings) {
    CyneNix.AECDrawWall_ApplyFeatures__SWIG_0(swigCPtr, iCompIndex, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult), bSkipOpenings);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ApplyFeatures(uint iCompIndex, SWIGTYPE_p_FacetModeler__Body bodyResult) {
    CyneNix.AECDrawWall_ApplyFeatures__SWIG_1(swigCPtr, iCompIndex, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ApplyInterferences(SWIGTYPE_p_FacetModeler__Body bodyResult) {
    CyneNix.AECDrawWall_ApplyInterferences__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The operation enum is passed as an int, so the native side receives its numeric value.
  /// </summary>
  public void GetCustomGeometry(uint iCompIndex, AECWallCustomGeometry.OdGiVisualStyleProperties_Operation eOp, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t aResult) {
    CyneNix.AECDrawWall_GetCustomGeometry__SWIG_0(swigCPtr, iCompIndex, (int)eOp, SWIGTYPE_p_std__vectorT_FacetModeler__Body_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetSweep(uint iCompIndex, SWIGTYPE_p_FacetModeler__Body bodyResult) {
    CyneNix.AECDrawWall_GetSweep__SWIG_0(swigCPtr, iCompIndex, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetShrinkWrap(SWIGTYPE_p_FacetModeler__Body bodyResult) {
    CyneNix.AECDrawWall_GetShrinkWrap(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetCutLineCutter(SWIGTYPE_p_FacetModeler__Body bodyCutter) {
    CyneNix.AECDrawWall_GetCutLineCutter(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(bodyCutter));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// intCutlineY is filled in place by native code, and nothing is returned.
  /// </summary>
  public void GetCutLineInterval(Teigha.Core.OdGeInterval intCutlineY) {
    CyneNix.AECDrawWall_GetCutLineInterval(swigCPtr, Teigha.Core.OdGeInterval.getCPtr(intCutlineY));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// dCornerAngle is written through an out parameter, while the plane and both points are native
  /// objects that native code receives by pointer. The boolean result comes straight from native
  /// code.
  /// </summary>
  public bool InCornerAngleToOtherWall(bool bIsCornerOnStart, Teigha.TD.OdDbObjectId idWindow, bool bUpdateOtherWall, out double dCornerAngle, Teigha.Core.OdGePlane plNodeWindowCutterWcs, Teigha.Core.OdGePoint3d ptOutside, Teigha.Core.OdGePoint3d ptInside) {
    bool ret = CyneNix.AECDrawWall_InCornerAngleToOtherWall(swigCPtr, bIsCornerOnStart, Teigha.TD.OdDbObjectId.getCPtr(idWindow), bUpdateOtherWall, out dCornerAngle, Teigha.Core.OdGePlane.getCPtr(plNodeWindowCutterWcs), Teigha.Core.OdGePoint3d.getCPtr(ptOutside), Teigha.Core.OdGePoint3d.getCPtr(ptInside));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FindCornerWindowInCleanupLink(SWIGTYPE_p_std__vectorT_OdDbObjectId_t vecCornerWindows) {
    bool ret = CyneNix.AECDrawWall_FindCornerWindowInCleanupLink(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(vecCornerWindows));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasOtherWallsInCornerWindow(bool bIsCornerOnStart, SWIGTYPE_p_OdDbObjectIdArray arLinkWalls) {
    bool ret = CyneNix.AECDrawWall_HasOtherWallsInCornerWindow(swigCPtr, bIsCornerOnStart, SWIGTYPE_p_OdDbObjectIdArray.getCPtr(arLinkWalls));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two results come back through out parameters, bThisIncoming and dMeasureOffset, alongside the
  /// boolean return value. The frame and corner points travel as native pointers.
  /// </summary>
  public bool InitPlanOpeningByNoRefCW(AECDbWindow ptrWindow, bool bMoveInsideCorner, out bool bThisIncoming, Profile3D c3DFrame, Teigha.Core.OdGePoint2d ptOutsideCorner, Teigha.Core.OdGePoint2d ptInsideCorner, out double dMeasureOffset) {
    bool ret = CyneNix.AECDrawWall_InitPlanOpeningByNoRefCW(swigCPtr, AECDbWindow.getCPtr(ptrWindow), bMoveInsideCorner, out bThisIncoming, Profile3D.getCPtr(c3DFrame), Teigha.Core.OdGePoint2d.getCPtr(ptOutsideCorner), Teigha.Core.OdGePoint2d.getCPtr(ptInsideCorner), out dMeasureOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is converted to the Result enum without checking that it is a defined member,
  /// and the profile goes into rResult.
  /// </summary>
  public Result getTrueCutProfile(uint uCompIndex, double dCutPlane, Profile2D rResult) {
    int ret = CyneNix.AECDrawWall_getTrueCutProfile(swigCPtr, uCompIndex, dCutPlane, Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public void GetBaseProfile(uint iCompIndex, double dCutPlane, bool bTrueCut, Profile2D cResult) {
    CyneNix.AECDrawWall_GetBaseProfile(swigCPtr, iCompIndex, dCutPlane, bTrueCut, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes a cut-plane height and collects 2D profiles instead of 3D bodies, again
  /// passing the operation enum as an int.
  /// </summary>
  public void GetCustomGeometry(uint iCompIndex, AECWallCustomGeometry.OdGiVisualStyleProperties_Operation eOp, double dCutPlane, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t aResult) {
    CyneNix.AECDrawWall_GetCustomGeometry__SWIG_1(swigCPtr, iCompIndex, (int)eOp, dCutPlane, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetSweep(uint iCompIndex, double dCutPlane, Profile2D cResult) {
    CyneNix.AECDrawWall_GetSweep__SWIG_1(swigCPtr, iCompIndex, dCutPlane, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This cut-plane overload writes 2D output into cResult. The body overload above handles 3D
  /// output.
  /// </summary>
  public void ApplyInterferences(double dCutPlane, Profile2D cResult) {
    CyneNix.AECDrawWall_ApplyInterferences__SWIG_1(swigCPtr, dCutPlane, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ApplyShrinkWrapInterferences(double dCutPlane, Profile2D cResult) {
    CyneNix.AECDrawWall_ApplyShrinkWrapInterferences(swigCPtr, dCutPlane, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool hasMergedWalls() {
    bool ret = CyneNix.AECDrawWall_hasMergedWalls(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasMergingWalls() {
    bool ret = CyneNix.AECDrawWall_hasMergingWalls(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isMergedWith(Teigha.TD.OdDbObjectId idOtherWall) {
    bool ret = CyneNix.AECDrawWall_isMergedWith(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idOtherWall));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetMesh4Merge(uint uComp, SWIGTYPE_p_FacetModeler__Body mMesh) {
    CyneNix.AECDrawWall_GetMesh4Merge(swigCPtr, uComp, SWIGTYPE_p_FacetModeler__Body.getCPtr(mMesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// uPri is a ushort forwarded as is. The boolean result and mCutter both come from native code.
  /// </summary>
  public bool GetMergeCutterMeshes4Priority(ushort uPri, SWIGTYPE_p_FacetModeler__Body mCutter) {
    bool ret = CyneNix.AECDrawWall_GetMergeCutterMeshes4Priority(swigCPtr, uPri, SWIGTYPE_p_FacetModeler__Body.getCPtr(mCutter));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetProfile4Merge(uint uComp, Teigha.Core.OdGePlane rWorldPlaneCS, Profile2D rProfile) {
    CyneNix.AECDrawWall_GetProfile4Merge(swigCPtr, uComp, Teigha.Core.OdGePlane.getCPtr(rWorldPlaneCS), Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pgEqualMask is an extra output that the shorter overload below does not take. That overload
  /// calls a separate native entry point.
  /// </summary>
  public bool GetMergeCutterProfiles4Priority(ushort uPri, double dCutPlane, Profile2D mCutter, Profile2D pgEqualMask) {
    bool ret = CyneNix.AECDrawWall_GetMergeCutterProfiles4Priority__SWIG_0(swigCPtr, uPri, dCutPlane, Profile2D.getCPtr(mCutter), Profile2D.getCPtr(pgEqualMask));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetMergeCutterProfiles4Priority(ushort uPri, double dCutPlane, Profile2D mCutter) {
    bool ret = CyneNix.AECDrawWall_GetMergeCutterProfiles4Priority__SWIG_1(swigCPtr, uPri, dCutPlane, Profile2D.getCPtr(mCutter));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a priority-order position i to a component index, which can then be passed to
  /// getComponent. No bounds check happens here.
  /// </summary>
  public uint GetComponentIndexByPriority(uint i) {
    uint ret = CyneNix.AECDrawWall_GetComponentIndexByPriority(swigCPtr, i);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The volume and area getters below each return a native double unchanged, with no caching on
  /// the managed side. Every call crosses into native code again.
  /// </summary>
  public double GetVolumeNet() {
    double ret = CyneNix.AECDrawWall_GetVolumeNet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVolumeNetMods() {
    double ret = CyneNix.AECDrawWall_GetVolumeNetMods(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVolumeGross() {
    double ret = CyneNix.AECDrawWall_GetVolumeGross(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVolumeGrossMods() {
    double ret = CyneNix.AECDrawWall_GetVolumeGrossMods(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetAreaLeftGross() {
    double ret = CyneNix.AECDrawWall_GetAreaLeftGross(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetAreaLeftNet() {
    double ret = CyneNix.AECDrawWall_GetAreaLeftNet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetAreaRightGross() {
    double ret = CyneNix.AECDrawWall_GetAreaRightGross(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetAreaRightNet() {
    double ret = CyneNix.AECDrawWall_GetAreaRightNet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetElevationOffset(AECWallElev pWallElev) {
    double ret = CyneNix.AECDrawWall_GetElevationOffset(swigCPtr, AECWallElev.getCPtr(pWallElev));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Z interval is wrapped with ownership, and so is the Y interval from GetYInterval.
  /// </summary>
  public Teigha.Core.OdGeInterval GetZInterval() {
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECDrawWall_GetZInterval(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetBaseLength() {
    double ret = CyneNix.AECDrawWall_GetBaseLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetBaseHeight() {
    double ret = CyneNix.AECDrawWall_GetBaseHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMinHeight() {
    double ret = CyneNix.AECDrawWall_GetMinHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMaxHeight() {
    double ret = CyneNix.AECDrawWall_GetMaxHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetBaseWidth() {
    double ret = CyneNix.AECDrawWall_GetBaseWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetYOffset() {
    double ret = CyneNix.AECDrawWall_GetYOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeInterval GetYInterval() {
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECDrawWall_GetYInterval(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The translated point is a new owning wrapper, and ptBase is left as passed.
  /// </summary>
  public Teigha.Core.OdGePoint2d Translate(Teigha.Core.OdGePoint2d ptBase) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDrawWall_Translate(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptBase)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership, unlike Translate. It should not be treated as a
  /// separately owned matrix.
  /// </summary>
  public Teigha.Core.OdGeMatrix2d getTranslationMatrix(Teigha.Core.OdGePoint2d ptBase, Teigha.Core.OdGeMatrix2d rDest) {
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECDrawWall_getTranslationMatrix(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptBase), Teigha.Core.OdGeMatrix2d.getCPtr(rDest)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The width interval for the given cut-plane height comes back as an owning wrapper.
  /// </summary>
  public Teigha.Core.OdGeInterval GetRealWidthForCutplane(double dBaseWidth, double dCutplane) {
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECDrawWall_GetRealWidthForCutplane(swigCPtr, dBaseWidth, dCutplane), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both endpoints are written into the caller's point objects. iWallSide is forwarded as a plain
  /// int with no range check.
  /// </summary>
  public bool GetEndpoints(int iWallSide, Teigha.Core.OdGePoint2d rPtStart, Teigha.Core.OdGePoint2d rPtEnd, double dDefaultCutPlane) {
    bool ret = CyneNix.AECDrawWall_GetEndpoints__SWIG_0(swigCPtr, iWallSide, Teigha.Core.OdGePoint2d.getCPtr(rPtStart), Teigha.Core.OdGePoint2d.getCPtr(rPtEnd), dDefaultCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetEndpoints(int iWallSide, Teigha.Core.OdGePoint2d rPtStart, Teigha.Core.OdGePoint2d rPtEnd) {
    bool ret = CyneNix.AECDrawWall_GetEndpoints__SWIG_1(swigCPtr, iWallSide, Teigha.Core.OdGePoint2d.getCPtr(rPtStart), Teigha.Core.OdGePoint2d.getCPtr(rPtEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a caller-owned native vector of wall pointers and returns the native boolean.
  /// </summary>
  public bool GetCleanuppedWalls(SWIGTYPE_p_std__vectorT_AECDrawWall_p_t rvecWalls) {
    bool ret = CyneNix.AECDrawWall_GetCleanuppedWalls(swigCPtr, SWIGTYPE_p_std__vectorT_AECDrawWall_p_t.getCPtr(rvecWalls));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null pCornerWith is sent as a zero pointer through getCPtr. The window ids go into
  /// vecCornerWindows.
  /// </summary>
  public void GetCornerWindowsFor(AECDrawWall pCornerWith, SWIGTYPE_p_std__vectorT_OdDbObjectId_t vecCornerWindows) {
    CyneNix.AECDrawWall_GetCornerWindowsFor(swigCPtr, AECDrawWall.getCPtr(pCornerWith), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(vecCornerWindows));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same out-pointer pattern as the getOpeningCap overload: res is filled in place, and the window
  /// comes back through a native out pointer.
  /// </summary>
  public void MakeCutterForCornerWindow(out AECDbWindow ptrWnd, SWIGTYPE_p_FacetModeler__Body res) {
    IntPtr zero = IntPtr.Zero;
    
    try {
      CyneNix.AECDrawWall_MakeCutterForCornerWindow(swigCPtr, out zero, SWIGTYPE_p_FacetModeler__Body.getCPtr(res));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    finally {
      // The window is wrapped with ownership and assigned in finally, so ptrWnd is always set and
      // the caller must dispose it.
      ptrWnd = ((AECDbWindow)(global::Teigha.Core.Helpers.odrxCreateObjectInternal(zero, true)));
    }
  }
}

} // namespace Teigha.Arc
