/*
 * Wraps a native tally of geometry counts per kind, read one kind at a time through getCount. Like
 * the other wrappers it keeps its own pointer next to the upcast one given to OdTvStatistic, and
 * Dispose deletes the native object before calling the base Dispose.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvGeometryStatistic : OdTvStatistic {
  /// <summary>
  /// Values run from 0 (kEntity) to 27 (kFace); kLast comes after every listed kind, so its value
  /// 28 equals the number of kinds.
  /// </summary>
  public enum Types {
    kEntity,
    kLight,
    kInsert,
    kPolyline,
    kCircle,
    kCircleWedge,
    kCircularArc,
    kEllipse,
    kEllipticArc,
    kPolygon,
    kText,
    kShell,
    kSphere,
    kCylinder,
    kBox,
    kGeomInsert,
    kSubEntity,
    kNurbs,
    kRasterImage,
    kInfiniteLine,
    kMesh,
    kPointCloud,
    kRcsPointCloud,
    kGrid,
    kColoredShape,
    kBrep,
    kPoints,
    kFace,
    kLast
  };

  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGeometryStatistic(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGeometryStatistic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGeometryStatistic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvGeometryStatistic() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            // Clearing the shared flag before deletion keeps the base Dispose from deleting the
            // same object again.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGeometryStatistic(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Always owns its native object, with no memory transaction involved.
  /// </summary>
  public OdTvGeometryStatistic() : this(TV_GlobalsPINVOKE.new_OdTvGeometryStatistic(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public ulong getCount(OdTvGeometryStatistic.Types type) {
    // The kind is passed as its enum integer, so kCircle is sent as 4.
    ulong ret = TV_GlobalsPINVOKE.OdTvGeometryStatistic_getCount(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
