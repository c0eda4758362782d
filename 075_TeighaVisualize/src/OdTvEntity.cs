/*
 * Exposes a native visualization entity to managed code: each entity operation forwards its
 * arguments through a TV_GlobalsPINVOKE entry point to the native object held in swigCPtr, then
 * rethrows any exception queued in the shared pending-exception slot before returning. The append*
 * family adds geometry and returns an OdTvGeometryDataId created with ownership true. Other
 * methods cover transforms, naming, regeneration, view dependencies and per-geometry-type
 * attributes. Managed point and int arrays are copied into temporary unmanaged buffers that are
 * freed after each call. Dispose, reached explicitly or from the finalizer, uses an ownership flag
 * and a lock so the native delete is not repeated.
 */
using System;
using System.Runtime.InteropServices;


namespace Teigha.Visualize {

/// <summary>
/// Managed handle over a native entity. It keeps its own pointer to the entity next to the upcast
/// pointer it hands to OdTvHandledIObject. Every call in this class uses its own pointer, and
/// Dispose clears that pointer before passing control on to the base.
/// </summary>
public class OdTvEntity : OdTvHandledIObject {
  /// <summary>
  /// The native entity pointer, paired with this wrapper as the HandleRef's owner so the wrapper
  /// stays reachable while a native call that received it is still running. Dispose replaces it
  /// with a zero handle, and from then on every method passes a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A per-instance lock used only by Dispose, so two concurrent Dispose calls cannot both reach
  /// the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer without copying it. The base receives the pointer after
  /// OdTvEntity_SWIGUpcast, while this class stores the unconverted one. cMemoryOwn is passed to
  /// the base, and Dispose deletes the native entity only while swigCMemOwn is true.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvEntity(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvEntity_SWIGUpcast(cPtr), cMemoryOwn) {
    // Naming this instance as the HandleRef owner ties the pointer's use in native calls to this
    // wrapper's lifetime.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an entity so it can be passed to a native call. A null entity maps to a zero handle
  /// instead of throwing, so callers can pass a null OdTvEntity through to native code.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvEntity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It reuses
  /// Dispose so an owned native entity is still deleted when the wrapper is collected.
  /// </summary>
  ~OdTvEntity() {
    Dispose();
  }

  /// <summary>
  /// Releases the native entity. For an owning wrapper, the first call takes the lock, clears
  /// ownership, deletes the native object and zeroes the handle. A second call finds a zero handle,
  /// skips all native work, and only suppresses finalization and calls the base again.
  /// </summary>
  public override void Dispose() {
    // A zero handle means this wrapper was already disposed or wraps nothing, so no native delete
    // is attempted.
    if(swigCPtr.Handle != IntPtr.Zero) {
      // Non-owning wrappers skip the delete but still zero their handle below. One example is the
      // caller's iterator wrapper built by getGeometryDataIterator while a transaction is active.
      if (swigCMemOwn) {
        lock(locker) {
          // Both conditions are checked again under the lock, because another thread may have
          // finished the delete between the outer test and acquiring the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a reentrant or later call cannot
            // delete the same pointer a second time.
            swigCMemOwn = false;
            // After this delete the stored pointer refers to freed memory until it is replaced
            // with a zero handle a few steps later.
            TV_GlobalsPINVOKE.delete_OdTvEntity(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle means later calls on this wrapper pass a null pointer rather than the
      // freed one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Tells the runtime the finalizer has nothing left to do, so an explicitly disposed wrapper is
    // not disposed again during collection.
    GC.SuppressFinalize(this);
    // The base runs last, after this class has dropped its own pointer.
    base.Dispose();
  }

  /// <summary>
  /// Adds a two-point polyline. Both points are passed by their native pointers, and the ref
  /// OdTvResult is handed to the native call so it can report a status there. The returned
  /// OdTvGeometryDataId is built with ownership true over the native id that comes back.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(Teigha.Core.OdGePoint3d start, Teigha.Core.OdGePoint3d end, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(start), Teigha.Core.OdGePoint3d.getCPtr(end), ref rc), true);
    // Native exceptions are not thrown across the boundary. They wait in the pending slot and are
    // rethrown here, after the result wrapper has already been built.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but with no OdTvResult. The caller learns of a native failure only
  /// from a rethrown pending exception or by inspecting the returned id.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(Teigha.Core.OdGePoint3d start, Teigha.Core.OdGePoint3d end) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(start), Teigha.Core.OdGePoint3d.getCPtr(end)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Polyline through the points of an OdTvPointArray. The array is passed by its native pointer,
  /// so this method makes no copy of it.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(OdTvPointArray points, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_2(swigCPtr, OdTvPointArray.getCPtr(points), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The status-free twin of the OdTvPointArray polyline. It calls its own entry point rather than
  /// delegating to the overload above.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(OdTvPointArray points) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_3(swigCPtr, OdTvPointArray.getCPtr(points)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed-array variant. MarshalPoint3dArray copies the points into an unmanaged block, and the
  /// native call receives that block's pointer in place of the array.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(Teigha.Core.OdGePoint3d[] nPoints, ref OdTvResult rc) {
    // The block lives only for this call, so the native side cannot rely on the pointer after it
    // returns.
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_4(swigCPtr, tmp_nPoints, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Same marshalling and release as the managed-array overload above, without the status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolyline(Teigha.Core.OdGePoint3d[] nPoints) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolyline__SWIG_5(swigCPtr, tmp_nPoints), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The point buffer is freed here even when the pending-exception check throws.
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Circle from three points, each passed by its native pointer. No check here that the points are
  /// distinct or not collinear.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircle(Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, Teigha.Core.OdGePoint3d thirdPoint, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircle__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), Teigha.Core.OdGePoint3d.getCPtr(thirdPoint), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three-point circle without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircle(Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, Teigha.Core.OdGePoint3d thirdPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircle__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), Teigha.Core.OdGePoint3d.getCPtr(thirdPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Circle from a center, a radius and a normal. The radius double is passed by value with no
  /// range check here, so zero or negative values go straight to the native code.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircle(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d normal, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircle__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(normal), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Center-radius-normal circle without a status argument. It uses its own entry point.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircle(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d normal) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircle__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(normal)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Arc from start, middle and end points, all passed by native pointer in that order. Swapping
  /// them changes what the native call receives.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircleArc(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircleArc__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three-point arc without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircleArc(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircleArc__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wedge from start, middle and end points. It takes the same argument shape as appendCircleArc
  /// but calls a different native entry point.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircleWedge(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircleWedge__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three-point wedge without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendCircleWedge(Teigha.Core.OdGePoint3d startPoint, Teigha.Core.OdGePoint3d middlePoint, Teigha.Core.OdGePoint3d endPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCircleWedge__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(startPoint), Teigha.Core.OdGePoint3d.getCPtr(middlePoint), Teigha.Core.OdGePoint3d.getCPtr(endPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ellipse from a center point and two further points, all passed by native pointer.
  /// </summary>
  public virtual OdTvGeometryDataId appendEllipse(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendEllipse__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ellipse without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendEllipse(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendEllipse__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Elliptic arc. It adds startAng and endAng to the ellipse arguments and passes them unchanged
  /// as doubles, with no unit conversion or normalization here.
  /// </summary>
  public virtual OdTvGeometryDataId appendEllipticArc(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint, double startAng, double endAng, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendEllipticArc__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint), startAng, endAng, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Elliptic arc without a status argument. The angles are still passed as given.
  /// </summary>
  public virtual OdTvGeometryDataId appendEllipticArc(Teigha.Core.OdGePoint3d centerPoint, Teigha.Core.OdGePoint3d majorPoint, Teigha.Core.OdGePoint3d minorPoint, double startAng, double endAng) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendEllipticArc__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPoint), Teigha.Core.OdGePoint3d.getCPtr(majorPoint), Teigha.Core.OdGePoint3d.getCPtr(minorPoint), startAng, endAng), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Polygon from an OdTvPointArray, passed by native pointer. An empty array is not rejected here.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolygon(OdTvPointArray points, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolygon__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Polygon from an OdTvPointArray without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolygon(OdTvPointArray points) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolygon__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Polygon from a managed point array, copied into a temporary unmanaged block for the call.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolygon(Teigha.Core.OdGePoint3d[] nPoints, ref OdTvResult rc) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolygon__SWIG_2(swigCPtr, tmp_nPoints, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The temporary polygon buffer is released whether the call returned or threw.
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Managed-array polygon without a status argument. It uses the same marshalling and release.
  /// </summary>
  public virtual OdTvGeometryDataId appendPolygon(Teigha.Core.OdGePoint3d[] nPoints) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPolygon__SWIG_3(swigCPtr, tmp_nPoints), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Shell from a point array and a face list. Points go as a HandleRef, while the faces argument
  /// is reduced to the raw IntPtr of its HandleRef before the call.
  /// </summary>
  public virtual OdTvGeometryDataId appendShell(OdTvPointArray points, Teigha.Core.OdInt32Array faces, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShell__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shell from native arrays without a status argument. The faces argument is passed as a raw
  /// IntPtr in the same way.
  /// </summary>
  public virtual OdTvGeometryDataId appendShell(OdTvPointArray points, Teigha.Core.OdInt32Array faces) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShell__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed-array shell. The points go through MarshalPoint3dArray and the face list through
  /// MarshalInt32FixedArray, giving two unmanaged blocks for one native call.
  /// </summary>
  public virtual OdTvGeometryDataId appendShell(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize, ref OdTvResult rc) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShell__SWIG_2(swigCPtr, tmp_nPoints, tmp_faceListSize, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Both blocks are released together after the call, in the order they were created.
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Managed-array shell without a status argument. It uses the same two buffers and the same
  /// release.
  /// </summary>
  public virtual OdTvGeometryDataId appendShell(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShell__SWIG_3(swigCPtr, tmp_nPoints, tmp_faceListSize), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Cylinder shell between two points. The Capping enum is sent as its underlying int, and nDiv is
  /// passed unchanged with no range check here.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius, OdTvCylinderData.Capping caps, int nDiv, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromCylinder__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius, (int)caps, nDiv, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops only the status argument. caps and nDiv still go through as given.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius, OdTvCylinderData.Capping caps, int nDiv) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromCylinder__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius, (int)caps, nDiv), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits nDiv. What the missing argument becomes is decided by this overload's own entry point,
  /// not here.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius, OdTvCylinderData.Capping caps) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromCylinder__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius, (int)caps), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits both caps and nDiv. Each shorter overload maps to a separate native entry point.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromCylinder__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sphere shell. The center and the two orientation vectors are passed by native pointer, and
  /// radius and nDiv are passed unchanged.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian, int nDiv, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromSphere__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian), nDiv, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sphere shell with every argument except the status.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian, int nDiv) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromSphere__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian), nDiv), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits nDiv. The native entry point for this argument count decides what replaces it.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromSphere__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits primeMeridian as well as nDiv.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromSphere__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only center and radius. The orientation and subdivision are left to the native side.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromSphere(Teigha.Core.OdGePoint3d center, double radius) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromSphere__SWIG_4(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box shell. dLength, dWidth and dHeight go through as doubles with no sign or zero check here.
  /// baseNormal and lengthDir are passed by native pointer.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromBox__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box shell with every argument except the status.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromBox__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits lengthDir, and its own entry point supplies whatever stands in for it.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromBox__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the center and the three dimensions.
  /// </summary>
  public virtual OdTvGeometryDataId appendShellFromBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromBox__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mesh from a grid of vertices. nRows and nColumns are uint, so negative counts cannot be
  /// expressed. Nothing here checks that the vertex array holds nRows times nColumns points.
  /// </summary>
  public virtual OdTvGeometryDataId appendMesh(uint nRows, uint nColumns, OdTvPointArray verticesArray, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendMesh__SWIG_0(swigCPtr, nRows, nColumns, OdTvPointArray.getCPtr(verticesArray), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mesh from an OdTvPointArray without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendMesh(uint nRows, uint nColumns, OdTvPointArray verticesArray) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendMesh__SWIG_1(swigCPtr, nRows, nColumns, OdTvPointArray.getCPtr(verticesArray)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mesh from a managed vertex array, copied into a temporary unmanaged block for the call.
  /// </summary>
  public virtual OdTvGeometryDataId appendMesh(uint nRows, uint nColumns, Teigha.Core.OdGePoint3d[] nVertices, ref OdTvResult rc) {
    IntPtr tmp_nVertices = Teigha.Core.Helpers.MarshalPoint3dArray(nVertices);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendMesh__SWIG_2(swigCPtr, nRows, nColumns, tmp_nVertices, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The vertex block is freed once the native call is over, whatever its outcome.
      Marshal.FreeCoTaskMem(tmp_nVertices);
    }
  }

  /// <summary>
  /// Managed-array mesh without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendMesh(uint nRows, uint nColumns, Teigha.Core.OdGePoint3d[] nVertices) {
    IntPtr tmp_nVertices = Teigha.Core.Helpers.MarshalPoint3dArray(nVertices);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendMesh__SWIG_3(swigCPtr, nRows, nColumns, tmp_nVertices), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nVertices);
    }
  }

  /// <summary>
  /// Sphere with an orientation given by axis and primeMeridian, both passed by native pointer.
  /// Unlike appendShellFromSphere, there is no nDiv parameter on this family.
  /// </summary>
  public virtual OdTvGeometryDataId appendSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSphere__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sphere without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSphere__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sphere without primeMeridian.
  /// </summary>
  public virtual OdTvGeometryDataId appendSphere(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSphere__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sphere from center and radius only.
  /// </summary>
  public virtual OdTvGeometryDataId appendSphere(Teigha.Core.OdGePoint3d center, double radius) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSphere__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cylinder between two points with a radius and a Capping value sent as its int.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius, OdTvCylinderData.Capping caps, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius, (int)caps, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cylinder without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius, OdTvCylinderData.Capping caps) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius, (int)caps), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cylinder without caps. Its own entry point decides what the missing capping becomes.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(Teigha.Core.OdGePoint3d point1, Teigha.Core.OdGePoint3d point2, double radius) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point1), Teigha.Core.OdGePoint3d.getCPtr(point2), radius), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-segment cylinder. Points and radii travel as separate native arrays, and nothing here
  /// checks their lengths against each other.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii, OdTvCylinderData.Capping caps, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_3(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii), (int)caps, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-segment cylinder without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii, OdTvCylinderData.Capping caps) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_4(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii), (int)caps), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-segment cylinder without caps.
  /// </summary>
  public virtual OdTvGeometryDataId appendCylinder(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendCylinder__SWIG_5(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box from a center, three dimensions and two orientation vectors. It takes the same argument
  /// shape as appendShellFromBox but calls a different entry point.
  /// </summary>
  public virtual OdTvGeometryDataId appendBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBox__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal, Teigha.Core.OdGeVector3d lengthDir) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBox__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal), Teigha.Core.OdGeVector3d.getCPtr(lengthDir)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box without lengthDir.
  /// </summary>
  public virtual OdTvGeometryDataId appendBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight, Teigha.Core.OdGeVector3d baseNormal) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBox__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight, Teigha.Core.OdGeVector3d.getCPtr(baseNormal)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Box from center and dimensions only.
  /// </summary>
  public virtual OdTvGeometryDataId appendBox(Teigha.Core.OdGePoint3d centerPt, double dLength, double dWidth, double dHeight) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBox__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(centerPt), dLength, dWidth, dHeight), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds geometry from a brep. Both the OdBrBrep and the pDb object are passed by their native
  /// pointers.
  /// </summary>
  public virtual OdTvGeometryDataId appendBrep(Teigha.Core.OdBrBrep brep, Teigha.Core.OdRxObject pDb, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBrep__SWIG_0(swigCPtr, Teigha.Core.OdBrBrep.getCPtr(brep), Teigha.Core.OdRxObject.getCPtr(pDb), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Brep without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendBrep(Teigha.Core.OdBrBrep brep, Teigha.Core.OdRxObject pDb) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendBrep__SWIG_1(swigCPtr, Teigha.Core.OdBrBrep.getCPtr(brep), Teigha.Core.OdRxObject.getCPtr(pDb)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text at a reference point. The managed string is converted by the interop declaration for this
  /// entry point, and this method does not check msg for null or empty.
  /// </summary>
  public virtual OdTvGeometryDataId appendText(Teigha.Core.OdGePoint3d ref_point, string msg, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendText__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ref_point), msg, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendText(Teigha.Core.OdGePoint3d ref_point, string msg) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendText__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ref_point), msg), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NURBS curve. degree is a uint, the control points, weights and knots are native arrays passed
  /// by pointer, and start and end are doubles. No consistency check between the array sizes and
  /// the degree happens here.
  /// </summary>
  public virtual OdTvGeometryDataId appendNurbs(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots, double start, double end, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendNurbs__SWIG_0(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots), start, end, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NURBS curve without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendNurbs(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots, double start, double end) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendNurbs__SWIG_1(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots), start, end), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NURBS curve without end. The entry point chosen for this argument count handles the omission.
  /// </summary>
  public virtual OdTvGeometryDataId appendNurbs(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots, double start) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendNurbs__SWIG_2(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots), start), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// NURBS curve without start or end.
  /// </summary>
  public virtual OdTvGeometryDataId appendNurbs(uint degree, OdTvPointArray controlPoints, Teigha.Core.OdGeDoubleArray weights, Teigha.Core.OdGeDoubleArray knots) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendNurbs__SWIG_3(swigCPtr, degree, OdTvPointArray.getCPtr(controlPoints), Teigha.Core.OdGeDoubleArray.getCPtr(weights), Teigha.Core.OdGeDoubleArray.getCPtr(knots)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Infinite line through two points. The OdTvInfiniteLineData.Type value is sent as its
  /// underlying int.
  /// </summary>
  public virtual OdTvGeometryDataId appendInfiniteLine(Teigha.Core.OdGePoint3d first, Teigha.Core.OdGePoint3d second, OdTvInfiniteLineData.Type ilt, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendInfiniteLine__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(first), Teigha.Core.OdGePoint3d.getCPtr(second), (int)ilt, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Infinite line without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendInfiniteLine(Teigha.Core.OdGePoint3d first, Teigha.Core.OdGePoint3d second, OdTvInfiniteLineData.Type ilt) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendInfiniteLine__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(first), Teigha.Core.OdGePoint3d.getCPtr(second), (int)ilt), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image placement. The image id, origin and the two vectors are passed by native pointer.
  /// Nothing here checks that the image id refers to an existing image.
  /// </summary>
  public virtual OdTvGeometryDataId appendRasterImage(OdTvRasterImageId imageId, Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendRasterImage__SWIG_0(swigCPtr, OdTvRasterImageId.getCPtr(imageId), Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(u), Teigha.Core.OdGeVector3d.getCPtr(v), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Raster image without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendRasterImage(OdTvRasterImageId imageId, Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d u, Teigha.Core.OdGeVector3d v) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendRasterImage__SWIG_1(swigCPtr, OdTvRasterImageId.getCPtr(imageId), Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(u), Teigha.Core.OdGeVector3d.getCPtr(v)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point cloud from an OdTvPointArray passed by native pointer.
  /// </summary>
  public virtual OdTvGeometryDataId appendPointCloud(OdTvPointArray points, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPointCloud__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point cloud from a native array without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendPointCloud(OdTvPointArray points) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPointCloud__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point cloud from a managed array, copied into an unmanaged block for the call.
  /// </summary>
  public virtual OdTvGeometryDataId appendPointCloud(Teigha.Core.OdGePoint3d[] nPoints, ref OdTvResult rc) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPointCloud__SWIG_2(swigCPtr, tmp_nPoints, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // The copied point block is released after the call.
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Managed-array point cloud without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendPointCloud(Teigha.Core.OdGePoint3d[] nPoints) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendPointCloud__SWIG_3(swigCPtr, tmp_nPoints), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Freed in the same way as the status-taking overload.
      Marshal.FreeCoTaskMem(tmp_nPoints);
    }
  }

  /// <summary>
  /// Grid from an origin and two points. firstCount and secondCount are signed ints passed
  /// unchanged, so zero or negative counts reach the native code, and the grid Type goes as its
  /// int.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, int firstCount, int secondCount, OdTvGridData.Type type, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), firstCount, secondCount, (int)type, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid with every argument except the status.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, int firstCount, int secondCount, OdTvGridData.Type type) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), firstCount, secondCount, (int)type), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid without type. From here down, each overload drops one more trailing argument and calls
  /// its own entry point.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, int firstCount, int secondCount) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), firstCount, secondCount), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid without secondCount or type.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint, int firstCount) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_3(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint), firstCount), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid from three points only. Both counts and the type are left to the native side.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint, Teigha.Core.OdGePoint3d secondPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_4(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint), Teigha.Core.OdGePoint3d.getCPtr(secondPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid from origin and firstPoint.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGePoint3d firstPoint) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_5(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGePoint3d.getCPtr(firstPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grid from the origin alone, the shortest form.
  /// </summary>
  public virtual OdTvGeometryDataId appendGrid(Teigha.Core.OdGePoint3d origin) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendGrid__SWIG_6(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Colored shape from a point array and a face list. As in appendShell, the faces argument is
  /// passed as the raw IntPtr of its HandleRef.
  /// </summary>
  public virtual OdTvGeometryDataId appendColoredShape(OdTvPointArray points, Teigha.Core.OdInt32Array faces, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendColoredShape__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Colored shape without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendColoredShape(OdTvPointArray points, Teigha.Core.OdInt32Array faces) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendColoredShape__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed-array colored shape, with the points and the face list each copied into a temporary
  /// unmanaged block.
  /// </summary>
  public virtual OdTvGeometryDataId appendColoredShape(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize, ref OdTvResult rc) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendColoredShape__SWIG_2(swigCPtr, tmp_nPoints, tmp_faceListSize, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Both temporary blocks are released after the call.
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Managed-array colored shape without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendColoredShape(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendColoredShape__SWIG_3(swigCPtr, tmp_nPoints, tmp_faceListSize), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Adds a named sub-entity. The result has the same OdTvGeometryDataId type as ordinary geometry,
  /// so it can be passed to removeGeometryData like any other geometry id.
  /// </summary>
  public virtual OdTvGeometryDataId appendSubEntity(string name, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSubEntity__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named sub-entity without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendSubEntity(string name) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSubEntity__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sub-entity with no name and no status. It calls a separate entry point rather than passing an
  /// empty string.
  /// </summary>
  public virtual OdTvGeometryDataId appendSubEntity() {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendSubEntity__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Insert referencing a block. The OdTvBlockId is passed by native pointer, and nothing here
  /// checks that the block exists.
  /// </summary>
  public virtual OdTvGeometryDataId appendInsert(OdTvBlockId blockId, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendInsert__SWIG_0(swigCPtr, OdTvBlockId.getCPtr(blockId), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Insert without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendInsert(OdTvBlockId blockId) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendInsert__SWIG_1(swigCPtr, OdTvBlockId.getCPtr(blockId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point cloud loaded from a file path. The string is passed as given, and this method does not
  /// check whether the file exists.
  /// </summary>
  public virtual OdTvGeometryDataId appendRcsPointCloud(string rcsFilePath, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendRcsPointCloud__SWIG_0(swigCPtr, rcsFilePath, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// File-based point cloud without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendRcsPointCloud(string rcsFilePath) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendRcsPointCloud__SWIG_1(swigCPtr, rcsFilePath), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Progressive mesh from a point array and a face list. The faces argument is passed as a raw
  /// IntPtr, as in appendShell.
  /// </summary>
  public virtual OdTvGeometryDataId appendProgressiveMesh(OdTvPointArray points, Teigha.Core.OdInt32Array faces, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendProgressiveMesh__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Progressive mesh without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendProgressiveMesh(OdTvPointArray points, Teigha.Core.OdInt32Array faces) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendProgressiveMesh__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdInt32Array.getCPtr(faces).Handle), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed-array progressive mesh. It uses the same two-buffer marshalling as the managed-array
  /// shell.
  /// </summary>
  public virtual OdTvGeometryDataId appendProgressiveMesh(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize, ref OdTvResult rc) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendProgressiveMesh__SWIG_2(swigCPtr, tmp_nPoints, tmp_faceListSize, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // Both blocks are freed after the native call.
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Managed-array progressive mesh without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId appendProgressiveMesh(Teigha.Core.OdGePoint3d[] nPoints, int[] faceListSize) {
    IntPtr tmp_nPoints = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
    IntPtr tmp_faceListSize = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
      OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendProgressiveMesh__SWIG_3(swigCPtr, tmp_nPoints, tmp_faceListSize), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      Marshal.FreeCoTaskMem(tmp_nPoints);
      Marshal.FreeCoTaskMem(tmp_faceListSize);
    }
  }

  /// <summary>
  /// Removes one geometry by its id. The native int result is cast to OdTvResult with no range
  /// check, since a C# enum cast does not validate.
  /// </summary>
  public virtual OdTvResult removeGeometryData(OdTvGeometryDataId geomId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_removeGeometryData(swigCPtr, OdTvGeometryDataId.getCPtr(geomId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes all geometry from the entity in one native call and returns the status as OdTvResult.
  /// </summary>
  public virtual OdTvResult clearGeometriesData() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_clearGeometriesData(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side gives back a zero pointer. Otherwise who owns the iterator
  /// depends on whether a MemoryManager transaction is current.
  /// </summary>
  public virtual OdTvGeometryDataIterator getGeometryDataIterator(ref OdTvResult rc) {
    // The transaction is read before the native call, so the transaction current at entry decides
    // ownership.
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntity_getGeometryDataIterator__SWIG_0(swigCPtr, ref rc);
    OdTvGeometryDataIterator ret = null;
    if (IntPtr.Zero != cPtr) {
      // With a transaction, an owning wrapper is registered with that transaction. The caller gets
      // a second wrapper over the same pointer created with ownership false, so releasing the
      // iterator is left to the transaction's wrapper.
      if (trans != null) {
        trans.AddObject(new OdTvGeometryDataIterator(cPtr, true));
        ret = new OdTvGeometryDataIterator(cPtr, false);
      } else {
        // Without a transaction, the caller's wrapper is the owner.
        ret = new OdTvGeometryDataIterator(cPtr, true);
      }
    }
    // The pending check comes after ownership is settled, so a rethrow still leaves any
    // transaction-owned wrapper registered.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Status-free iterator getter. It uses the same transaction-based ownership and the same null
  /// result for a zero pointer.
  /// </summary>
  public virtual OdTvGeometryDataIterator getGeometryDataIterator() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntity_getGeometryDataIterator__SWIG_1(swigCPtr);
    OdTvGeometryDataIterator ret = null;
    if (IntPtr.Zero != cPtr) {
      if (trans != null) {
        trans.AddObject(new OdTvGeometryDataIterator(cPtr, true));
        ret = new OdTvGeometryDataIterator(cPtr, false);
      } else {
        ret = new OdTvGeometryDataIterator(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Rotation from three doubles passed unchanged.
  /// </summary>
  public virtual OdTvResult rotate(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_rotate(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Rotation by ang about the aVector axis through center. The vector and point are passed by
  /// native pointer.
  /// </summary>
  public virtual OdTvResult rotateAxis(Teigha.Core.OdGeVector3d aVector, double ang, Teigha.Core.OdGePoint3d center) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_rotateAxis__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(aVector), ang, Teigha.Core.OdGePoint3d.getCPtr(center));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Axis rotation without a center. The native entry point for this argument count decides the
  /// pivot.
  /// </summary>
  public virtual OdTvResult rotateAxis(Teigha.Core.OdGeVector3d aVector, double ang) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_rotateAxis__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(aVector), ang);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Translation by three doubles.
  /// </summary>
  public virtual OdTvResult translate(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_translate__SWIG_0(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Translation by a vector passed by native pointer.
  /// </summary>
  public virtual OdTvResult translate(Teigha.Core.OdGeVector3d aVector) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_translate__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(aVector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale factors passed unchanged, so a zero factor is not rejected here.
  /// </summary>
  public virtual OdTvResult scale(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_scale(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the modeling matrix with the one passed by native pointer.
  /// </summary>
  public virtual OdTvResult setModelingMatrix(Teigha.Core.OdGeMatrix3d matrix) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setModelingMatrix(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the modeling matrix. The result is a new OdGeMatrix3d wrapper created with ownership
  /// true over the native value returned.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d getModelingMatrix(ref OdTvResult rc) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvEntity_getModelingMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Matrix getter without a status argument.
  /// </summary>
  public virtual Teigha.Core.OdGeMatrix3d getModelingMatrix() {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvEntity_getModelingMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes a matrix to the native append call. Compared with setModelingMatrix, only the entry
  /// point differs on this side.
  /// </summary>
  public virtual OdTvResult appendModelingMatrix(Teigha.Core.OdGeMatrix3d matrix) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_appendModelingMatrix(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the entity name. The string goes through the interop declaration's marshalling with no
  /// null check here.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name comes back as a managed string directly from the interop return, with no wrapper
  /// object created.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvEntity_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name getter without a status argument.
  /// </summary>
  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvEntity_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native entity to regenerate and returns only the status.
  /// </summary>
  public virtual OdTvResult regen() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_regen(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns automatic regeneration on or off on the native side.
  /// </summary>
  public virtual OdTvResult setAutoRegen(bool bOn) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setAutoRegen(swigCPtr, bOn);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the auto-regeneration flag.
  /// </summary>
  public virtual bool getAutoRegen(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getAutoRegen__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Auto-regeneration flag without a status argument.
  /// </summary>
  public virtual bool getAutoRegen() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getAutoRegen__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The TargetDisplayMode value is sent as its underlying int.
  /// </summary>
  public virtual OdTvResult setTargetDisplayMode(OdTvGeometryData.TargetDisplayMode targetMode) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setTargetDisplayMode(swigCPtr, (int)targetMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast back to TargetDisplayMode without a range check, so a value with no
  /// enum name would still come back typed as the enum.
  /// </summary>
  public virtual OdTvGeometryData.TargetDisplayMode getTargetDisplayMode(ref OdTvResult rc) {
    OdTvGeometryData.TargetDisplayMode ret = (OdTvGeometryData.TargetDisplayMode)TV_GlobalsPINVOKE.OdTvEntity_getTargetDisplayMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Display mode getter without a status argument.
  /// </summary>
  public virtual OdTvGeometryData.TargetDisplayMode getTargetDisplayMode() {
    OdTvGeometryData.TargetDisplayMode ret = (OdTvGeometryData.TargetDisplayMode)TV_GlobalsPINVOKE.OdTvEntity_getTargetDisplayMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes an extents object by native pointer for the entity to use.
  /// </summary>
  public virtual OdTvResult setExtents(Teigha.Core.OdGeExtents3d ext) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the caller's OdGeExtents3d by native pointer together with ExtentsType as an int. The
  /// return value is only the status, not the extents.
  /// </summary>
  public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext, ExtentsType eType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_getExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext), (int)eType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extents query without an ExtentsType. The native entry point for this argument count decides
  /// the type.
  /// </summary>
  public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_getExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Links the entity to a view given by its id.
  /// </summary>
  public virtual OdTvResult addViewDependency(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_addViewDependency(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlinks one view by id.
  /// </summary>
  public virtual OdTvResult removeViewDependency(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_removeViewDependency(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes every view link in one native call.
  /// </summary>
  public virtual OdTvResult removeViewDependencies() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_removeViewDependencies(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether the entity has view dependencies, as a plain bool from the native call.
  /// </summary>
  public virtual bool isViewDependent(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_isViewDependent__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// View dependency flag without a status argument.
  /// </summary>
  public virtual bool isViewDependent() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_isViewDependent__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an opaque wrapper type over a native array of view ids. It is created with ownership
  /// true, so the caller's wrapper owns that native array.
  /// </summary>
  public virtual SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t getViewDependencies(ref OdTvResult rc) {
    SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t(TV_GlobalsPINVOKE.OdTvEntity_getViewDependencies__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// View dependency list without a status argument.
  /// </summary>
  public virtual SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t getViewDependencies() {
    SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t(TV_GlobalsPINVOKE.OdTvEntity_getViewDependencies__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies this entity to the target entity named by id. Only the status comes back.
  /// </summary>
  public virtual OdTvResult copyTo(OdTvEntityId targetEntityId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_copyTo(swigCPtr, OdTvEntityId.getCPtr(targetEntityId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies only the geometry to the target entity, using a separate entry point from copyTo.
  /// </summary>
  public virtual OdTvResult copyGeometryTo(OdTvEntityId targetEntityId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_copyGeometryTo(swigCPtr, OdTvEntityId.getCPtr(targetEntityId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The OdTvEntityIdsArray is passed by native pointer rather than copied, so any change the
  /// native call makes to it is visible in the caller's array.
  /// </summary>
  public virtual OdTvResult explodeSubEntities(OdTvEntityIdsArray pNewEntities) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_explodeSubEntities__SWIG_0(swigCPtr, OdTvEntityIdsArray.getCPtr(pNewEntities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Explode without an output array.
  /// </summary>
  public virtual OdTvResult explodeSubEntities() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_explodeSubEntities__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Emptiness check, returned as a plain bool.
  /// </summary>
  public virtual bool isEmpty(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_isEmpty__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Emptiness check without a status argument.
  /// </summary>
  public virtual bool isEmpty() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_isEmpty__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// geomType is a raw ushort passed without conversion, so any ushort value reaches the native
  /// side. getColor instead takes the GeometryTypes enum and casts it to int.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color, ushort geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setColor__SWIG_0(swigCPtr, OdTvColorDef.getCPtr(color), geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Color for the entity with no geometry-type selector.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setColor__SWIG_1(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new OdTvColorDef wrapper created with ownership true over the native value.
  /// </summary>
  public virtual OdTvColorDef getColor(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvEntity_getColor__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Color getter for a geometry type, without a status argument.
  /// </summary>
  public virtual OdTvColorDef getColor(OdTvGeometryData.GeometryTypes geomType) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvEntity_getColor__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Color getter with no selector and no status argument.
  /// </summary>
  public virtual OdTvColorDef getColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvEntity_getColor__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Line weight with a raw ushort geometry-type selector, like setColor.
  /// </summary>
  public virtual OdTvResult setLineWeight(OdTvLineWeightDef lw, ushort geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLineWeight__SWIG_0(swigCPtr, OdTvLineWeightDef.getCPtr(lw), geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Line weight with no selector.
  /// </summary>
  public virtual OdTvResult setLineWeight(OdTvLineWeightDef lw) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLineWeight__SWIG_1(swigCPtr, OdTvLineWeightDef.getCPtr(lw));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The selector enum is cast to int, and the result wraps a native OdTvLineWeightDef with
  /// ownership true.
  /// </summary>
  public virtual OdTvLineWeightDef getLineWeight(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvEntity_getLineWeight__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Line weight getter without a status argument.
  /// </summary>
  public virtual OdTvLineWeightDef getLineWeight(OdTvGeometryData.GeometryTypes geomType) {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvEntity_getLineWeight__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Line weight getter with no selector.
  /// </summary>
  public virtual OdTvLineWeightDef getLineWeight() {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvEntity_getLineWeight__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike setColor and setLineWeight, this setter takes the GeometryTypes enum and casts it to
  /// int.
  /// </summary>
  public virtual OdTvResult setLinetype(OdTvLinetypeDef lt, OdTvGeometryData.GeometryTypes geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLinetype__SWIG_0(swigCPtr, OdTvLinetypeDef.getCPtr(lt), (int)geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype with no selector.
  /// </summary>
  public virtual OdTvResult setLinetype(OdTvLinetypeDef lt) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLinetype__SWIG_1(swigCPtr, OdTvLinetypeDef.getCPtr(lt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype getter for a geometry type, returning an owning OdTvLinetypeDef wrapper.
  /// </summary>
  public virtual OdTvLinetypeDef getLinetype(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvEntity_getLinetype__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype getter without a status argument.
  /// </summary>
  public virtual OdTvLinetypeDef getLinetype(OdTvGeometryData.GeometryTypes geomType) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvEntity_getLinetype__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype getter with no selector.
  /// </summary>
  public virtual OdTvLinetypeDef getLinetype() {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvEntity_getLinetype__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype scale with a raw ushort selector. The scale double is passed with no range check
  /// here.
  /// </summary>
  public virtual OdTvResult setLinetypeScale(double linetypeScale, ushort geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLinetypeScale__SWIG_0(swigCPtr, linetypeScale, geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype scale with no selector.
  /// </summary>
  public virtual OdTvResult setLinetypeScale(double linetypeScale) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLinetypeScale__SWIG_1(swigCPtr, linetypeScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale comes back as a plain double with no wrapper.
  /// </summary>
  public virtual double getLinetypeScale(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvEntity_getLinetypeScale__SWIG_0(swigCPtr, (int)geomType, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale getter without a status argument.
  /// </summary>
  public virtual double getLinetypeScale(OdTvGeometryData.GeometryTypes geomType) {
    double ret = TV_GlobalsPINVOKE.OdTvEntity_getLinetypeScale__SWIG_1(swigCPtr, (int)geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale getter with no selector.
  /// </summary>
  public virtual double getLinetypeScale() {
    double ret = TV_GlobalsPINVOKE.OdTvEntity_getLinetypeScale__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer with the GeometryTypes selector sent as an int.
  /// </summary>
  public virtual OdTvResult setLayer(OdTvLayerDef layer, OdTvGeometryData.GeometryTypes geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLayer__SWIG_0(swigCPtr, OdTvLayerDef.getCPtr(layer), (int)geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer with no selector.
  /// </summary>
  public virtual OdTvResult setLayer(OdTvLayerDef layer) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setLayer__SWIG_1(swigCPtr, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvLayerDef wrapper for the chosen geometry type.
  /// </summary>
  public virtual OdTvLayerDef getLayer(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvEntity_getLayer__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer getter without a status argument.
  /// </summary>
  public virtual OdTvLayerDef getLayer(OdTvGeometryData.GeometryTypes geomType) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvEntity_getLayer__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer getter with no selector.
  /// </summary>
  public virtual OdTvLayerDef getLayer() {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvEntity_getLayer__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility for a geometry type. The OdTvVisibilityDef is passed by native pointer.
  /// </summary>
  public virtual OdTvResult setVisibility(OdTvVisibilityDef visible, OdTvGeometryData.GeometryTypes geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setVisibility__SWIG_0(swigCPtr, OdTvVisibilityDef.getCPtr(visible), (int)geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility with no selector.
  /// </summary>
  public virtual OdTvResult setVisibility(OdTvVisibilityDef visible) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setVisibility__SWIG_1(swigCPtr, OdTvVisibilityDef.getCPtr(visible));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvVisibilityDef wrapper.
  /// </summary>
  public virtual OdTvVisibilityDef getVisibility(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvEntity_getVisibility__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility getter without a status argument.
  /// </summary>
  public virtual OdTvVisibilityDef getVisibility(OdTvGeometryData.GeometryTypes geomType) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvEntity_getVisibility__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility getter with no selector.
  /// </summary>
  public virtual OdTvVisibilityDef getVisibility() {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvEntity_getVisibility__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style applies to the whole entity. Unlike the attributes above, this setter has no
  /// geometry-type selector.
  /// </summary>
  public virtual OdTvResult setTextStyle(OdTvTextStyleDef textStyle) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setTextStyle(swigCPtr, OdTvTextStyleDef.getCPtr(textStyle));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvTextStyleDef wrapper.
  /// </summary>
  public virtual OdTvTextStyleDef getTextStyle(ref OdTvResult rc) {
    OdTvTextStyleDef ret = new OdTvTextStyleDef(TV_GlobalsPINVOKE.OdTvEntity_getTextStyle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text style getter without a status argument.
  /// </summary>
  public virtual OdTvTextStyleDef getTextStyle() {
    OdTvTextStyleDef ret = new OdTvTextStyleDef(TV_GlobalsPINVOKE.OdTvEntity_getTextStyle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transparency for a geometry type, with the enum sent as an int.
  /// </summary>
  public virtual OdTvResult setTransparency(OdTvTransparencyDef transparency, OdTvGeometryData.GeometryTypes geomType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setTransparency__SWIG_0(swigCPtr, OdTvTransparencyDef.getCPtr(transparency), (int)geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transparency with no selector.
  /// </summary>
  public virtual OdTvResult setTransparency(OdTvTransparencyDef transparency) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setTransparency__SWIG_1(swigCPtr, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvTransparencyDef wrapper.
  /// </summary>
  public virtual OdTvTransparencyDef getTransparency(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvEntity_getTransparency__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transparency getter without a status argument.
  /// </summary>
  public virtual OdTvTransparencyDef getTransparency(OdTvGeometryData.GeometryTypes geomType) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvEntity_getTransparency__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transparency getter with no selector.
  /// </summary>
  public virtual OdTvTransparencyDef getTransparency() {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvEntity_getTransparency__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material applies to the whole entity, with no selector.
  /// </summary>
  public virtual OdTvResult setMaterial(OdTvMaterialDef material) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setMaterial(swigCPtr, OdTvMaterialDef.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvMaterialDef wrapper.
  /// </summary>
  public virtual OdTvMaterialDef getMaterial(ref OdTvResult rc) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvEntity_getMaterial__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material getter without a status argument.
  /// </summary>
  public virtual OdTvMaterialDef getMaterial() {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvEntity_getMaterial__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the material mapper, passed by native pointer.
  /// </summary>
  public virtual OdTvResult setMaterialMapper(OdTvMapperDef mapper) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setMaterialMapper(swigCPtr, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdTvMapperDef wrapper.
  /// </summary>
  public virtual OdTvMapperDef getMaterialMapper(ref OdTvResult rc) {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvEntity_getMaterialMapper__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mapper getter without a status argument.
  /// </summary>
  public virtual OdTvMapperDef getMaterialMapper() {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvEntity_getMaterialMapper__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The visual style id is an opaque pointer wrapper type and is passed through getCPtr like the
  /// other arguments.
  /// </summary>
  public virtual OdTvResult setVisualStyle(SWIGTYPE_p_OdTvVisualStyleId vsId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setVisualStyle(swigCPtr, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(vsId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new opaque visual-style id wrapper created with ownership true.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvVisualStyleId getVisualStyle(ref OdTvResult rc) {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvEntity_getVisualStyle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visual style getter without a status argument.
  /// </summary>
  public virtual SWIGTYPE_p_OdTvVisualStyleId getVisualStyle() {
    SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvEntity_getVisualStyle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selectability for the whole entity, passed by native pointer.
  /// </summary>
  public virtual OdTvResult setSelectability(OdTvSelectabilityDef selectability) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setSelectability(swigCPtr, OdTvSelectabilityDef.getCPtr(selectability));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bInherited is passed to the native getter unchanged. The result is an owning
  /// OdTvSelectabilityDef wrapper.
  /// </summary>
  public virtual OdTvSelectabilityDef getSelectability(bool bInherited, ref OdTvResult rc) {
    OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvEntity_getSelectability__SWIG_0(swigCPtr, bInherited, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selectability getter without a status argument.
  /// </summary>
  public virtual OdTvSelectabilityDef getSelectability(bool bInherited) {
    OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvEntity_getSelectability__SWIG_1(swigCPtr, bInherited), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Selectability getter with no bInherited argument. The native entry point for this argument
  /// count decides that choice.
  /// </summary>
  public virtual OdTvSelectabilityDef getSelectability() {
    OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvEntity_getSelectability__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sectionable flag passed as a bool.
  /// </summary>
  public virtual OdTvResult setSectionable(bool bVal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setSectionable(swigCPtr, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the sectionable flag.
  /// </summary>
  public virtual bool getSectionable(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getSectionable__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sectionable getter without a status argument.
  /// </summary>
  public virtual bool getSectionable() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getSectionable__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shell normals display. normalsLength is passed unchanged, and the color is passed by native
  /// pointer.
  /// </summary>
  public virtual OdTvResult setShowShellNormals(bool bShow, double normalsLength, OdTvRGBColorDef normalsColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellNormals__SWIG_0(swigCPtr, bShow, normalsLength, OdTvRGBColorDef.getCPtr(normalsColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shell normals without a color argument.
  /// </summary>
  public virtual OdTvResult setShowShellNormals(bool bShow, double normalsLength) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellNormals__SWIG_1(swigCPtr, bShow, normalsLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shell normals with only the on or off flag.
  /// </summary>
  public virtual OdTvResult setShowShellNormals(bool bShow) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellNormals__SWIG_2(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the normals display flag.
  /// </summary>
  public virtual bool getShowShellNormals(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getShowShellNormals__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Normals flag without a status argument.
  /// </summary>
  public virtual bool getShowShellNormals() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getShowShellNormals__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sharp-edge display. edgesWidth is a byte, so widths above 255 cannot be passed, and the color
  /// is passed by native pointer.
  /// </summary>
  public virtual OdTvResult setShowShellSharpEdges(bool bShow, byte edgesWidth, OdTvRGBColorDef edgesColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellSharpEdges__SWIG_0(swigCPtr, bShow, edgesWidth, OdTvRGBColorDef.getCPtr(edgesColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sharp edges without a color argument.
  /// </summary>
  public virtual OdTvResult setShowShellSharpEdges(bool bShow, byte edgesWidth) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellSharpEdges__SWIG_1(swigCPtr, bShow, edgesWidth);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sharp edges with only the on or off flag.
  /// </summary>
  public virtual OdTvResult setShowShellSharpEdges(bool bShow) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntity_setShowShellSharpEdges__SWIG_2(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the sharp-edge display flag.
  /// </summary>
  public virtual bool getShowShellSharpEdges(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getShowShellSharpEdges__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sharp-edge flag without a status argument.
  /// </summary>
  public virtual bool getShowShellSharpEdges() {
    bool ret = TV_GlobalsPINVOKE.OdTvEntity_getShowShellSharpEdges__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a sub-entity by the ulong argument, passed unchanged. The result wraps a native
  /// geometry id with ownership true.
  /// </summary>
  public virtual OdTvGeometryDataId findSubEntity(ulong h, ref OdTvResult rc) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_findSubEntity__SWIG_0(swigCPtr, h, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sub-entity lookup without a status argument.
  /// </summary>
  public virtual OdTvGeometryDataId findSubEntity(ulong h) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_findSubEntity__SWIG_1(swigCPtr, h), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Multi-segment cylinder shell with nDiv. Unlike the other members, this overload is not virtual
  /// and has no status-taking twin. Points and radii are passed as native arrays, with no length
  /// check between them here.
  /// </summary>
  public OdTvGeometryDataId appendShellFromCylinder(OdTvPointArray points, Teigha.Core.OdGeDoubleArray radii, OdTvCylinderData.Capping caps, int nDiv) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvEntity_appendShellFromCylinder__SWIG_4(swigCPtr, OdTvPointArray.getCPtr(points), Teigha.Core.OdGeDoubleArray.getCPtr(radii), (int)caps, nDiv), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
