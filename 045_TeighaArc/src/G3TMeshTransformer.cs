/*
 * Wraps a native mesh-transformer object behind a pointer handle and forwards each operation to a
 * matching CyneNix entry point. Each method passes this object's handle and the handles of its
 * arguments, taken through their getCPtr helpers. After every native call it checks
 * SWIGPendingException and rethrows any error raised on the native side as a managed exception
 * before returning a result. The ownership flag decides whether Dispose deletes the native object,
 * and once Dispose has run the handle is zero for all later calls.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TMeshTransformer : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until each native call returns, so the finalizer cannot
  /// delete the native object in the middle of a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on Dispose; false for a pointer borrowed
  /// from elsewhere.
  /// </summary>
  protected bool swigCMemOwn;
    /// <summary>
    /// Guards the delete in Dispose. The flag is checked again inside the lock and cleared before
    /// the delete, so a caller that gets the lock after another has already deleted the object
    /// skips the delete.
    /// </summary>
    private object locker = new object();
  
  /// <summary>
  /// Wraps an existing native pointer. Pass cMemoryOwn as true only when this wrapper should take
  /// over deleting it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TMeshTransformer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// .NET throwing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TMeshTransformer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an owning wrapper that was never disposed still free its native object when it is
  /// collected.
  /// </summary>
  ~G3TMeshTransformer() {
    Dispose();
  }

  /// <summary>
  /// Can be called more than once: after the first call the handle is zero, so the outer branch is
  /// skipped and only GC.SuppressFinalize runs again.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
                lock (locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_G3TMeshTransformer(swigCPtr);
                    }
                }
        swigCMemOwn = false;
      }
      // The handle is cleared even when this wrapper does not own the object, so a disposed
      // wrapper never passes a stale pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native int result is cast to these members by position: 0 is SUCCESSFULVERTEX, 1
  /// ENCROACHINGVERTEX, 2 VIOLATINGVERTEX, 3 DUPLICATEVERTEX. Any other value becomes an unnamed
  /// enum value without an error.
  /// </summary>
  public enum InsertVertexResult {
    SUCCESSFULVERTEX,
    ENCROACHINGVERTEX,
    VIOLATINGVERTEX,
    DUPLICATEVERTEX
  }

  /// <summary>
  /// Creates a native transformer bound to the mesh and owns it. The pending-exception check runs
  /// only after the chained constructor has stored the returned pointer.
  /// </summary>
  public G3TMeshTransformer(G3TMesh mesh) : this(CyneNix.new_G3TMeshTransformer(G3TMesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertSubSegment(G3TTrianglePtr tri, bool boundary) {
    CyneNix.G3TMeshTransformer_InsertSubSegment(swigCPtr, G3TTrianglePtr.getCPtr(tri), boundary);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool as given. UnFlip takes the same kind of edge handle.
  /// </summary>
  public bool Flip(G3TTrianglePtr flipedge) {
    bool ret = CyneNix.G3TMeshTransformer_Flip(swigCPtr, G3TTrianglePtr.getCPtr(flipedge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UnFlip(G3TTrianglePtr flipedge) {
    CyneNix.G3TMeshTransformer_UnFlip(swigCPtr, G3TTrianglePtr.getCPtr(flipedge));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Full form of InsertVertex. Each shorter overload below calls its own native entry point that
  /// drops trailing arguments, so any defaults for those arguments live on the native side, not
  /// here.
  /// </summary>
  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg, bool saveundoinfo, bool segmentflaws, bool triflaws, SWIGTYPE_p_Numeric iradius, SWIGTYPE_p_G3TQualityRefinement qualityref) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_0(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg), saveundoinfo, segmentflaws, triflaws, SWIGTYPE_p_Numeric.getCPtr(iradius), SWIGTYPE_p_G3TQualityRefinement.getCPtr(qualityref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg, bool saveundoinfo, bool segmentflaws, bool triflaws, SWIGTYPE_p_Numeric iradius) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_1(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg), saveundoinfo, segmentflaws, triflaws, SWIGTYPE_p_Numeric.getCPtr(iradius));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg, bool saveundoinfo, bool segmentflaws, bool triflaws) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_2(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg), saveundoinfo, segmentflaws, triflaws);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg, bool saveundoinfo, bool segmentflaws) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_3(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg), saveundoinfo, segmentflaws);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg, bool saveundoinfo) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_4(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg), saveundoinfo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri, G3TSegmentPtr splitseg) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_5(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri), G3TSegmentPtr.getCPtr(splitseg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex, G3TTrianglePtr searchtri) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_6(swigCPtr, G3TVertex.getCPtr(newvertex), G3TTrianglePtr.getCPtr(searchtri));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  /// <summary>
  /// Shortest overload: only the vertex is passed, and everything else is decided natively.
  /// </summary>
  public G3TMeshTransformer.InsertVertexResult InsertVertex(G3TVertex newvertex) {
    int ret = CyneNix.G3TMeshTransformer_InsertVertex__SWIG_7(swigCPtr, G3TVertex.getCPtr(newvertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (G3TMeshTransformer.InsertVertexResult)ret;
  }

  public void DeleteVertex(G3TTrianglePtr deltri, SWIGTYPE_p_G3TQualityRefinement qref) {
    CyneNix.G3TMeshTransformer_DeleteVertex(swigCPtr, G3TTrianglePtr.getCPtr(deltri), SWIGTYPE_p_G3TQualityRefinement.getCPtr(qref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing it never deletes the native locator. A zero pointer
  /// yields null. The null test runs before the pending-exception check.
  /// </summary>
  public G3TLocator GetLocator() {
    IntPtr cPtr = CyneNix.G3TMeshTransformer_GetLocator(swigCPtr);
    G3TLocator ret = (cPtr == IntPtr.Zero) ? null : new G3TLocator(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UndoVertex() {
    CyneNix.G3TMeshTransformer_UndoVertex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void IncrementalTriangulate() {
    CyneNix.G3TMeshTransformer_IncrementalTriangulate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
