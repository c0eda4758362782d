/*
 * Wraps a native point locator built from a G3TMesh handle. Locate and PreciseLocate pass a search
 * point and a starting triangle to native code and convert the returned integer to LocateResult.
 * setRecentTri and MakeVertexMap only change native state. Each call rethrows any exception left
 * pending by CyneNix.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class G3TLocator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public G3TLocator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(G3TLocator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~G3TLocator() {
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
            CyneNix.delete_G3TLocator(swigCPtr);
          }
        }
      }
      swigCMemOwn = false;
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only the mesh handle is passed, and no managed reference to the mesh is held here.
  /// </summary>
  public G3TLocator(G3TMesh mesh) : this(CyneNix.new_G3TLocator(G3TMesh.getCPtr(mesh)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void MakeVertexMap() {
    CyneNix.G3TLocator_MakeVertexMap(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public G3TLocator.LocateResult Locate(G3TVertex searchpoint, G3TTrianglePtr searchtri) {
    // The native integer is cast without validation. 0 gives INTRIANGLE and 3 gives OUTSIDE, while
    // a value such as 7 would give an undefined LocateResult instead of an exception.
    G3TLocator.LocateResult ret = (G3TLocator.LocateResult)CyneNix.G3TLocator_Locate(swigCPtr, G3TVertex.getCPtr(searchpoint), G3TTrianglePtr.getCPtr(searchtri));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converts the result the same way as Locate, and passes stopatsubsegment on unchanged as the
  /// extra native argument.
  /// </summary>
  public G3TLocator.LocateResult PreciseLocate(G3TVertex searchpoint, G3TTrianglePtr searchtri, bool stopatsubsegment) {
    G3TLocator.LocateResult ret = (G3TLocator.LocateResult)CyneNix.G3TLocator_PreciseLocate(swigCPtr, G3TVertex.getCPtr(searchpoint), G3TTrianglePtr.getCPtr(searchtri), stopatsubsegment);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setRecentTri(G3TTrianglePtr from) {
    CyneNix.G3TLocator_setRecentTri(swigCPtr, G3TTrianglePtr.getCPtr(from));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members take the implicit values 0 to 3 in declaration order, so reordering them changes how
  /// native results are read.
  /// </summary>
  public enum LocateResult {
    INTRIANGLE,
    ONEDGE,
    ONVERTEX,
    OUTSIDE
  }

}

}
