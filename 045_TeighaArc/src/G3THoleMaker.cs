/*
 * Wraps a native helper built over an existing G3TMesh. CarveHoles, InfectHull, Plague, InfectTri
 * and InfectSegment are direct native calls, and each is followed by a check of
 * CyneNix.SWIGPendingException that rethrows a pending native error. An owning instance deletes
 * its native object once, under the lock; a non-owning one only drops its handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3THoleMaker : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3THoleMaker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3THoleMaker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~G3THoleMaker() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn)
      {
        lock(locker)
        {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // The flag is cleared before delete_G3THoleMaker, so a second Dispose from the
            // finalizer or another caller cannot delete again.
            CyneNix.delete_G3THoleMaker(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only the mesh's native handle is passed, and this object keeps no managed reference to the
  /// G3TMesh, so the caller decides that wrapper's lifetime. A null mesh is sent as a zero handle.
  /// </summary>
  public G3THoleMaker(G3TMesh mesh) : this(CyneNix.new_G3THoleMaker(G3TMesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void CarveHoles() {
    CyneNix.G3THoleMaker_CarveHoles(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InfectHull() {
    CyneNix.G3THoleMaker_InfectHull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Plague() {
    CyneNix.G3THoleMaker_Plague(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InfectTri(G3TTrianglePtr tri) {
    CyneNix.G3THoleMaker_InfectTri(swigCPtr, G3TTrianglePtr.getCPtr(tri));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool comes straight from the native call for the segment from org to dest.
  /// </summary>
  public bool InfectSegment(G3TVertex org, G3TVertex dest) {
    bool ret = CyneNix.G3THoleMaker_InfectSegment(swigCPtr, G3TVertex.getCPtr(org), G3TVertex.getCPtr(dest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
