using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Static dimension helpers plus an instance wrapper. It has no base wrapper, so it tracks native
/// ownership itself.
/// </summary>
public class AECDrawDimTools : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawDimTools(IntPtr cPtr, bool cMemoryOwn) {
    // When true, Dispose deletes the native object.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawDimTools obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawDimTools() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock(locker) {
              // Checked again under the lock so that the native object is deleted at most once.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  swigCMemOwn = false;
                  CyneNix.delete_AECDrawDimTools(swigCPtr);
              }
          }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // There is no base class to chain to, so releasing ends here.
    GC.SuppressFinalize(this);
  }

  public static bool isFacing(Teigha.Core.OdGePoint2d ptS, Teigha.Core.OdGePoint2d ptE) {
    bool ret = CyneNix.AECDrawDimTools_isFacing(Teigha.Core.OdGePoint2d.getCPtr(ptS), Teigha.Core.OdGePoint2d.getCPtr(ptE));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mResult receives the result transform, and the native int status is cast to OdResult.
  /// </summary>
  public static Teigha.Core.OdResult toDimLocal(SWIGTYPE_p_AECSmartReference sRef, Teigha.Core.OdGeMatrix3d mFromGlobal, Teigha.Core.OdGeMatrix3d mResult) {
    int ret = CyneNix.AECDrawDimTools_toDimLocal(SWIGTYPE_p_AECSmartReference.getCPtr(sRef), Teigha.Core.OdGeMatrix3d.getCPtr(mFromGlobal), Teigha.Core.OdGeMatrix3d.getCPtr(mResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// cBase is read and cResult is written by the native routine.
  /// </summary>
  public static void profileByExtents(Profile2D cBase, Profile2D cResult) {
    CyneNix.AECDrawDimTools_profileByExtents(Profile2D.getCPtr(cBase), Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The centre of cBase is written into the caller's ptResult.
  /// </summary>
  public static void profileCenter(Profile2D cBase, Teigha.Core.OdGePoint2d ptResult) {
    CyneNix.AECDrawDimTools_profileCenter(Profile2D.getCPtr(cBase), Teigha.Core.OdGePoint2d.getCPtr(ptResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native instance that this wrapper owns and deletes on Dispose.
  /// </summary>
  public AECDrawDimTools() : this(CyneNix.new_AECDrawDimTools(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
