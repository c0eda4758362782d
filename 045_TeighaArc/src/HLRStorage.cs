/*
 * Wraps a native storage object that is built from a view plane or a view direction and configured
 * through boolean switches and a tolerance. It is filled with line segments, bodies and point-list
 * faces, then read back by index. Each method forwards its arguments to one CyneNix entry point
 * along with this object's handle, then rethrows any exception the native side left pending, so
 * all state lives in the native object. Callers can reserve capacity, add input, query counts and
 * items, and call Clear. Objects returned by getters wrap native pointers with the ownership flag
 * false.
 */
using System;
using global::Teigha.Core;
using System.Runtime.InteropServices;
namespace Teigha.Arc{

public class HLRStorage : IDisposable {
  /// <summary>
  /// Handle to the native storage that every method below passes to native code. Dispose replaces
  /// it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The public constructors set this to true, so the native storage they create is deleted by
  /// Dispose or by the finalizer.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker=new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public HLRStorage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(HLRStorage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HLRStorage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock stops two threads that dispose at once from both reaching the native delete. The
    // zero-handle check makes any repeat call a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_HLRStorage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates and owns a native storage for the given view plane. The plane is passed by handle, and
  /// a null plane is passed as a zero handle through getCPtr.
  /// </summary>
  public HLRStorage(OdGePlane pViewPlane) : this(CyneNix.new_HLRStorage__SWIG_0(Teigha.Core.OdGePlane.getCPtr(pViewPlane)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a native storage from a view direction vector instead of a full plane.
  /// SetViewPlane has the same two forms for changing the view later.
  /// </summary>
  public HLRStorage(OdGeVector3d vViewDirection) : this(CyneNix.new_HLRStorage__SWIG_1(Teigha.Core.OdGeVector3d.getCPtr(vViewDirection)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePlane GetViewPlane() {
    // Wraps the pointer that native code returns with ownership flag false. Unlike the lSeg getter
    // in HLRSegment, a zero pointer is not mapped to null here.
    OdGePlane ret = new OdGePlane(CyneNix.HLRStorage_GetViewPlane(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetViewPlane(OdGePlane pPlane) {
    CyneNix.HLRStorage_SetViewPlane__SWIG_0(swigCPtr, Teigha.Core.OdGePlane.getCPtr(pPlane));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetViewPlane(OdGeVector3d vViewDirection) {
    CyneNix.HLRStorage_SetViewPlane__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDirection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Is/Set pairs from here through SetIsCalcHid each read or write one boolean option held by
  /// the native storage. Nothing is cached in this wrapper, so each getter asks native code on
  /// every call.
  /// </summary>
  public bool IsCalculateCrossLines() {
    bool ret = CyneNix.HLRStorage_IsCalculateCrossLines(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalculateCrossLines(bool bCalculate) {
    CyneNix.HLRStorage_SetIsCalculateCrossLines(swigCPtr, bCalculate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsClipWithPlane() {
    bool ret = CyneNix.HLRStorage_IsClipWithPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsClipWithPlane(bool bClip) {
    CyneNix.HLRStorage_SetIsClipWithPlane(swigCPtr, bClip);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSortByMetadata() {
    bool ret = CyneNix.HLRStorage_IsSortByMetadata(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSortByMetadata(bool bSort) {
    CyneNix.HLRStorage_SetIsSortByMetadata(swigCPtr, bSort);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDrawSilhouettes() {
    bool ret = CyneNix.HLRStorage_IsDrawSilhouettes(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDrawSilhouettes(bool bDraw) {
    CyneNix.HLRStorage_SetIsDrawSilhouettes(swigCPtr, bDraw);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsClipBySegments() {
    bool ret = CyneNix.HLRStorage_IsClipBySegments(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsClipBySegments(bool bClip) {
    CyneNix.HLRStorage_SetIsClipBySegments(swigCPtr, bClip);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCalcVis() {
    bool ret = CyneNix.HLRStorage_IsCalcVis(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalcVis(bool bCalculate) {
    CyneNix.HLRStorage_SetIsCalcVis(swigCPtr, bCalculate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCalcHid() {
    bool ret = CyneNix.HLRStorage_IsCalcHid(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalcHid(bool bCalculate) {
    CyneNix.HLRStorage_SetIsCalcHid(swigCPtr, bCalculate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeTol GetTolerance() {
    // The tolerance comes back as an OdGeTol wrapper around the native pointer, with ownership
    // flag false. SetTolerance passes the caller's tolerance by handle.
    OdGeTol ret = new OdGeTol(CyneNix.HLRStorage_GetTolerance(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTolerance(OdGeTol rTol) {
    CyneNix.HLRStorage_SetTolerance(swigCPtr, Teigha.Core.OdGeTol.getCPtr(rTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ReserveForLinework(uint iSize) {
    CyneNix.HLRStorage_ReserveForLinework(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ReserveForFaces(uint iSize) {
    CyneNix.HLRStorage_ReserveForFaces(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddSegment(OdGeLineSeg3d rSegment, uint iMetadata) {
    // The caller-chosen uint metadata goes to native code together with the segment, and
    // GetSegmentMetadata reads back a uint per segment index. The overload without metadata calls
    // a separate native entry, so whatever value it records is decided there.
    CyneNix.HLRStorage_AddSegment__SWIG_0(swigCPtr, Teigha.Core.OdGeLineSeg3d.getCPtr(rSegment), iMetadata);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddSegment(OdGeLineSeg3d rSegment) {
    CyneNix.HLRStorage_AddSegment__SWIG_1(swigCPtr, Teigha.Core.OdGeLineSeg3d.getCPtr(rSegment));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddSegments(Teigha.FacetModeler.Body rSource, uint iMetadata) {
    // Adds line work from a FacetModeler Body in one call, with the same optional metadata as
    // AddSegment. The Body is passed by handle, and a null Body is passed as a zero handle.
    CyneNix.HLRStorage_AddSegments__SWIG_0(swigCPtr, Teigha.FacetModeler.Body.getCPtr(rSource), iMetadata);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddSegments(Teigha.FacetModeler.Body rSource) {
    CyneNix.HLRStorage_AddSegments__SWIG_1(swigCPtr, Teigha.FacetModeler.Body.getCPtr(rSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddFace(OdGePoint3dArray rFace) {
    // Each face is given as a point array passed by handle. GetFace returns faces as Profile3D
    // wrappers, not as point arrays.
    CyneNix.HLRStorage_AddFace(swigCPtr, Teigha.Core.OdGePoint3dArray.getCPtr(rFace));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddFaces(Teigha.FacetModeler.Body rSource) {
    CyneNix.HLRStorage_AddFaces(swigCPtr, Teigha.FacetModeler.Body.getCPtr(rSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetSegmentCount() {
    // The count is read from native code on every call rather than tracked in this wrapper.
    uint ret = CyneNix.HLRStorage_GetSegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGeLineSeg3d GetSegment(uint iIndex) {
    // The returned segment wraps the native pointer with ownership flag false and is not
    // null-checked. Index validation is left to native code, and any exception it leaves pending
    // is rethrown here.
    OdGeLineSeg3d ret = new OdGeLineSeg3d(CyneNix.HLRStorage_GetSegment(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetSegmentMetadata(uint iIndex) {
    uint ret = CyneNix.HLRStorage_GetSegmentMetadata(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFaceCount() {
    uint ret = CyneNix.HLRStorage_GetFaceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Profile3D GetFace(uint iIndex) {
    Teigha.FacetModeler.Profile3D ret = new Teigha.FacetModeler.Profile3D(CyneNix.HLRStorage_GetFace(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Clear() {
    CyneNix.HLRStorage_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
