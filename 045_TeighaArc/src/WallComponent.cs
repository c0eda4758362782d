/*
 * Wraps one native wall component that belongs to an AECDrawWall. The default constructor creates
 * an owning native object, and Init takes a wall and an index and returns a bool. The other
 * methods are queries: flags, indices, priority, bounds, widths, 2D side profiles, centerlines and
 * end-cap contours. Each one passes the held native pointer to CyneNix and rethrows any pending
 * native exception. Profiles and the wall returned by these queries are non-owning wrappers, so
 * disposing them never frees native data held by the component.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Wall component implementation.
/// </summary>
public class WallComponent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for components built by the default constructor; Dispose deletes the native object only
  /// when this is set.
  /// </summary>
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public WallComponent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(WallComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WallComponent() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked under the lock so concurrent Dispose calls, including the finalizer's,
          // delete the native component at most once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_WallComponent(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public WallComponent() : this(CyneNix.new_WallComponent(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native bool comes back unchanged; a false result is not turned into an exception, so
  /// callers need to check it.
  /// </summary>
  public bool Init(AECDrawWall pWall, uint iIndex) {
    bool ret = CyneNix.WallComponent_Init(swigCPtr, AECDrawWall.getCPtr(pWall), iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEmpty() {
    bool ret = CyneNix.WallComponent_isEmpty(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isSweep() {
    bool ret = CyneNix.WallComponent_isSweep(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isReplaced() {
    bool ret = CyneNix.WallComponent_isReplaced(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isThin() {
    bool ret = CyneNix.WallComponent_isThin(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDrawWall wall() {
    // Helpers.odrxCreateObjectInternal builds the object without ownership, and the explicit cast
    // then throws InvalidCastException if it is not an AECDrawWall.
    AECDrawWall ret = (AECDrawWall)Helpers.odrxCreateObjectInternal(CyneNix.WallComponent_wall(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint index() {
    uint ret = CyneNix.WallComponent_index(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort componentIndex() {
    ushort ret = CyneNix.WallComponent_componentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public short priority() {
    short ret = CyneNix.WallComponent_priority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Profile2D sidesAtLayer(uint iLayer) {
    IntPtr cPtr = CyneNix.WallComponent_sidesAtLayer(swigCPtr, iLayer);
    // Returns null for a zero native pointer, otherwise a new non-owning Profile2D on every call;
    // sidesAtHeight and thinSidesAtHeight follow the same rule.
    Profile2D ret = (cPtr == IntPtr.Zero) ? null : new Profile2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Profile2D sidesAtHeight(double dHeight) {
    IntPtr cPtr = CyneNix.WallComponent_sidesAtHeight(swigCPtr, dHeight);
    Profile2D ret = (cPtr == IntPtr.Zero) ? null : new Profile2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGeInterval plainYBounds() {
    // Unlike the profile getters, the interval is wrapped without a null check, always as a
    // non-owning OdGeInterval; ZBounds does the same.
    OdGeInterval ret = new OdGeInterval(CyneNix.WallComponent_plainYBounds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getEdgeOffset() {
    double ret = CyneNix.WallComponent_getEdgeOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getBaseWidth() {
    double ret = CyneNix.WallComponent_getBaseWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGeInterval ZBounds() {
    OdGeInterval ret = new OdGeInterval(CyneNix.WallComponent_ZBounds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Profile2D thinSidesAtHeight(double dHeight) {
    IntPtr cPtr = CyneNix.WallComponent_thinSidesAtHeight(swigCPtr, dHeight);
    Profile2D ret = (cPtr == IntPtr.Zero) ? null : new Profile2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getCenterlineAtLayer(uint iLayer, Segment2D sCenterLine) {
    // The segment is passed by handle and the native bool is returned; a null segment reaches
    // native code as a zero handle.
    bool ret = CyneNix.WallComponent_getCenterlineAtLayer(swigCPtr, iLayer, Segment2D.getCPtr(sCenterLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getPlainWidthAt(double dHeight) {
    double ret = CyneNix.WallComponent_getPlainWidthAt(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getExactWidthAt(double dHeight, double dWallParam) {
    // The two overloads take the cut differently: this one through dWallParam, the next through an
    // explicit 2D cut point and direction, each through its own native entry.
    double ret = CyneNix.WallComponent_getExactWidthAt__SWIG_0(swigCPtr, dHeight, dWallParam);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getExactWidthAt(double dHeight, OdGePoint2d ptCutPoint, OdGeVector2d vCutDir) {
    // vCutDir crosses as the bare IntPtr taken from its HandleRef, while ptCutPoint crosses as a
    // HandleRef.
    double ret = CyneNix.WallComponent_getExactWidthAt__SWIG_1(swigCPtr, dHeight, OdGePoint2d.getCPtr(ptCutPoint), OdGeVector2d.getCPtr(vCutDir).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createEndcapContour(double dHeight, int iPosition, double dOffset, SWIGTYPE_p_AECWallDrawing__EndCap rCap, Contour2D rFinalCap, double dMaxCapWidth) {
    // The four overloads differ in whether a cut point and direction are given and whether
    // dMaxCapWidth is passed. Each calls its own native entry, so an overload without dMaxCapWidth
    // leaves that limit to the native side. rCap and rFinalCap cross by handle, and the bool
    // result is returned as is.
    bool ret = CyneNix.WallComponent_createEndcapContour__SWIG_0(swigCPtr, dHeight, iPosition, dOffset, SWIGTYPE_p_AECWallDrawing__EndCap.getCPtr(rCap), Contour2D.getCPtr(rFinalCap), dMaxCapWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createEndcapContour(double dHeight, int iPosition, double dOffset, SWIGTYPE_p_AECWallDrawing__EndCap rCap, Contour2D rFinalCap) {
    // Same as the overload above, without dMaxCapWidth.
    bool ret = CyneNix.WallComponent_createEndcapContour__SWIG_1(swigCPtr, dHeight, iPosition, dOffset, SWIGTYPE_p_AECWallDrawing__EndCap.getCPtr(rCap), Contour2D.getCPtr(rFinalCap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createEndcapContour(double dHeight, int iPosition, OdGePoint2d ptCutPoint, OdGeVector2d vCutDir, double dOffset, SWIGTYPE_p_AECWallDrawing__EndCap rCap, Contour2D rFinalCap, double dMaxCapWidth) {
    // Cut-point form; vCutDir again crosses as a bare IntPtr.
    bool ret = CyneNix.WallComponent_createEndcapContour__SWIG_2(swigCPtr, dHeight, iPosition, OdGePoint2d.getCPtr(ptCutPoint), OdGeVector2d.getCPtr(vCutDir).Handle, dOffset, SWIGTYPE_p_AECWallDrawing__EndCap.getCPtr(rCap), Contour2D.getCPtr(rFinalCap), dMaxCapWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool createEndcapContour(double dHeight, int iPosition, OdGePoint2d ptCutPoint, OdGeVector2d vCutDir, double dOffset, SWIGTYPE_p_AECWallDrawing__EndCap rCap, Contour2D rFinalCap) {
    // Cut-point form without dMaxCapWidth.
    bool ret = CyneNix.WallComponent_createEndcapContour__SWIG_3(swigCPtr, dHeight, iPosition, OdGePoint2d.getCPtr(ptCutPoint), OdGeVector2d.getCPtr(vCutDir).Handle, dOffset, SWIGTYPE_p_AECWallDrawing__EndCap.getCPtr(rCap), Contour2D.getCPtr(rFinalCap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
