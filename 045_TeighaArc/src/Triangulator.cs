/*
 * Exposes native polygon triangulation and convex decomposition as static methods. They take
 * either 2D point arrays or a mesh with a plane, plus index containers passed by handle. Each
 * overload maps to its own numbered native entry point, so the shorter overloads never call the
 * longer ones here. After each call, any exception left pending natively is rethrown. An instance
 * holds only an owned native object that Dispose deletes, and none of the static methods use an
 * instance.
 */
#pragma warning disable 1591

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class Triangulator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Serializes the owned-pointer check in Dispose between an explicit call and the finalizer.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Triangulator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Triangulator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Triangulator() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Triangulator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Returns the native bool unchanged. All four containers are passed by handle, so anything
  /// native code writes into them lands in the caller's objects.
  /// </summary>
  public static bool ConvexDecompose(Teigha.Core.OdGePoint2dArray vertexSource, Teigha.Core.IntVectorStd inFaceData, Teigha.Core.IntVectorStd convexFaceData, Teigha.Core.StdVectorOdUInt32 pvecNewEdges) {
    // The point array is passed as the bare IntPtr taken from its HandleRef, while the other
    // containers go as HandleRef values.
    bool ret = CyneNix.Triangulator_ConvexDecompose__SWIG_0(Teigha.Core.OdGePoint2dArray.getCPtr(vertexSource).Handle, Teigha.Core.IntVectorStd.getCPtr(inFaceData), Teigha.Core.IntVectorStd.getCPtr(convexFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(pvecNewEdges));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the four-argument form without pvecNewEdges. It calls a separate native entry point
  /// rather than this class's longer overload.
  /// </summary>
  public static bool ConvexDecompose(Teigha.Core.OdGePoint2dArray vertexSource, Teigha.Core.IntVectorStd inFaceData, Teigha.Core.IntVectorStd convexFaceData) {
    bool ret = CyneNix.Triangulator_ConvexDecompose__SWIG_1(Teigha.Core.OdGePoint2dArray.getCPtr(vertexSource).Handle, Teigha.Core.IntVectorStd.getCPtr(inFaceData), Teigha.Core.IntVectorStd.getCPtr(convexFaceData));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Variant that also passes two StdVectorOdUInt32 flag containers: inEdgeFlags sits next to the
  /// input faces and convexEdgeFlags next to convexFaceData.
  /// </summary>
  public static bool ConvexDecompose(Teigha.Core.OdGePoint2dArray vertexSource, Teigha.Core.IntVectorStd inFaceData, Teigha.Core.StdVectorOdUInt32 inEdgeFlags, Teigha.Core.IntVectorStd convexFaceData, Teigha.Core.StdVectorOdUInt32 convexEdgeFlags) {
    bool ret = CyneNix.Triangulator_ConvexDecompose__SWIG_2(Teigha.Core.OdGePoint2dArray.getCPtr(vertexSource).Handle, Teigha.Core.IntVectorStd.getCPtr(inFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(inEdgeFlags), Teigha.Core.IntVectorStd.getCPtr(convexFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(convexEdgeFlags));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the only Triangulate overload with a result. It returns the native bool, while the
  /// IndexList overloads return nothing.
  /// </summary>
  public static bool Triangulate(Teigha.Core.OdGePoint2dArray vertexSource, Teigha.Core.IntVectorStd inFaceData, Teigha.Core.StdVectorOdUInt32 vecTriangles) {
    bool ret = CyneNix.Triangulator_Triangulate__SWIG_0(Teigha.Core.OdGePoint2dArray.getCPtr(vertexSource).Handle, Teigha.Core.IntVectorStd.getCPtr(inFaceData), Teigha.Core.StdVectorOdUInt32.getCPtr(vecTriangles));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// clockwise is passed through as-is. The overload without it calls
  /// Triangulator_Triangulate__SWIG_2, so this class supplies no default value for it.
  /// </summary>
  public static void Triangulate(Teigha.Core.OdGePoint2dArray vertices, IndexList segments, IndexList triangles, bool clockwise) {
    CyneNix.Triangulator_Triangulate__SWIG_1(Teigha.Core.OdGePoint2dArray.getCPtr(vertices).Handle, IndexList.getCPtr(segments), IndexList.getCPtr(triangles), clockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void Triangulate(Teigha.Core.OdGePoint2dArray vertices, IndexList segments, IndexList triangles) {
    CyneNix.Triangulator_Triangulate__SWIG_2(Teigha.Core.OdGePoint2dArray.getCPtr(vertices).Handle, IndexList.getCPtr(segments), IndexList.getCPtr(triangles));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes vertices from a mesh together with an OdGePlane instead of a 2D point array. segments
  /// and triangles are IndexList handles, as in the point-array overloads.
  /// </summary>
  public static void Triangulate(SWIGTYPE_p_AECGe__Mesh mVertexSource, Teigha.Core.OdGePlane pPlane, IndexList segments, IndexList triangles, bool clockwise) {
    CyneNix.Triangulator_Triangulate__SWIG_3(SWIGTYPE_p_AECGe__Mesh.getCPtr(mVertexSource), Teigha.Core.OdGePlane.getCPtr(pPlane), IndexList.getCPtr(segments), IndexList.getCPtr(triangles), clockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void Triangulate(SWIGTYPE_p_AECGe__Mesh mVertexSource, Teigha.Core.OdGePlane pPlane, IndexList segments, IndexList triangles) {
    CyneNix.Triangulator_Triangulate__SWIG_4(SWIGTYPE_p_AECGe__Mesh.getCPtr(mVertexSource), Teigha.Core.OdGePlane.getCPtr(pPlane), IndexList.getCPtr(segments), IndexList.getCPtr(triangles));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The instance owns its native object (ownership true). The static methods above never touch it.
  /// </summary>
  public Triangulator() : this(CyneNix.new_Triangulator(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
