/*
 * Wraps a native BSP tree built from a mesh or a SubMesh. The tree can then classify another
 * SubMesh or mesh into outer, inner and on SubMeshes, or push a SubMesh through itself into a
 * result. The tree is recursive: m_innerTree and m_outerTree expose child trees and m_pPlane a
 * plane, each read as a borrowed wrapper. Both public constructors own the native tree, so Dispose
 * or the finalizer deletes it, while wrappers obtained from the properties never do.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class BSPTree : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Lock for the once-only owned delete in Dispose.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BSPTree(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BSPTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BSPTree() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Test again, just in case Dispose was called between first check and lock
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_BSPTree(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Owning wrapper: the tree built from mesh is deleted when this wrapper is disposed or
  /// finalized.
  /// </summary>
  public BSPTree(SWIGTYPE_p_AECGe__Mesh mesh) : this(CyneNix.new_BSPTree__SWIG_0(SWIGTYPE_p_AECGe__Mesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Also owning; builds the tree from a SubMesh instead of a whole mesh.
  /// </summary>
  public BSPTree(SubMesh submesh) : this(CyneNix.new_BSPTree__SWIG_1(SubMesh.getCPtr(submesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Build passes the SubMesh by handle, so a null or disposed SubMesh is sent as a zero pointer.
  /// </summary>
  public void Build(SubMesh submesh) {
    CyneNix.BSPTree_Build(swigCPtr, SubMesh.getCPtr(submesh));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Results go into the three caller-supplied SubMesh objects, which are passed by handle; a null
  /// or disposed one is sent as a zero pointer.
  /// </summary>
  public void Classify(SubMesh submesh, SubMesh outer, SubMesh inner, SubMesh on) {
    CyneNix.BSPTree_Classify__SWIG_0(swigCPtr, SubMesh.getCPtr(submesh), SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Classify(SWIGTYPE_p_AECGe__Mesh mesh, SubMesh outer, SubMesh inner, SubMesh on) {
    CyneNix.BSPTree_Classify__SWIG_1(swigCPtr, SWIGTYPE_p_AECGe__Mesh.getCPtr(mesh), SubMesh.getCPtr(outer), SubMesh.getCPtr(inner), SubMesh.getCPtr(on));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// classLeave and classCurrent are sent as their int values; this overload also passes gathernew,
  /// which the shorter overload omits.
  /// </summary>
  public void Push(SubMesh submesh, SubMesh result, Classification classLeave, Classification classCurrent, bool dominant, SubMesh gathernew) {
    CyneNix.BSPTree_Push__SWIG_0(swigCPtr, SubMesh.getCPtr(submesh), SubMesh.getCPtr(result), (int)classLeave, (int)classCurrent, dominant, SubMesh.getCPtr(gathernew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Push(SubMesh submesh, SubMesh result, Classification classLeave, Classification classCurrent, bool dominant) {
    CyneNix.BSPTree_Push__SWIG_1(swigCPtr, SubMesh.getCPtr(submesh), SubMesh.getCPtr(result), (int)classLeave, (int)classCurrent, dominant);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public BSPTree m_innerTree {
    set {
      // Only the handle of value is sent, so its wrapper keeps its own ownership flag and will
      // still delete the tree it wraps when disposed if it owns it.
      CyneNix.BSPTree_m_innerTree_set(swigCPtr, BSPTree.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.BSPTree_m_innerTree_get(swigCPtr);
      // Borrowed child: a zero pointer gives null, and otherwise the wrapper never deletes the
      // child tree; each read creates a new wrapper object.
      BSPTree ret = (cPtr == IntPtr.Zero) ? null : new BSPTree(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public BSPTree m_outerTree {
    set {
      CyneNix.BSPTree_m_outerTree_set(swigCPtr, BSPTree.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.BSPTree_m_outerTree_get(swigCPtr);
      BSPTree ret = (cPtr == IntPtr.Zero) ? null : new BSPTree(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public OdGePlane m_pPlane {
    set {
      CyneNix.BSPTree_m_pPlane_set(swigCPtr, OdGePlane.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.BSPTree_m_pPlane_get(swigCPtr);
      // Same borrowed pattern for the plane: null on a zero pointer, and a non-owning OdGePlane
      // otherwise.
      OdGePlane ret = (cPtr == IntPtr.Zero) ? null : new OdGePlane(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
