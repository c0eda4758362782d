/*
 * Wraps a native space tracker that takes a 3D point through setValue and adds its drawables to,
 * or removes them from, a graphics view. Unlike the other wrappers it derives only from
 * IDisposable, so it keeps its own ownership flag and has a finalizer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpaceTracker : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native tracker on dispose; it is cleared once that
  /// deletion happens.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceTracker(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceTracker obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A finalizer pass calls Dispose(false), so a tracker that was never disposed is still released
  /// when collected.
  /// </summary>
  ~AECSpaceTracker() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization stops the finalizer from running Dispose a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The flag is cleared before deletion, so the finalizer and an explicit Dispose cannot
        // both delete the tracker.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceTracker(swigCPtr);
        }
        // There is no base class to dispose, so releasing the handle ends the work.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceTracker_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceTracker_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setValue(Teigha.Core.OdGePoint3d ptValue) {
    // A null point is sent as a zero pointer.
    CyneNix.AECSpaceTracker_setValue(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual int addDrawables(Teigha.Core.OdGsView pView) {
    // The native int result is returned unchanged.
    int ret = CyneNix.AECSpaceTracker_addDrawables(swigCPtr, Teigha.Core.OdGsView.getCPtr(pView));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void removeDrawables(Teigha.Core.OdGsView pView) {
    // Takes the same view kind as addDrawables, which it undoes.
    CyneNix.AECSpaceTracker_removeDrawables(swigCPtr, Teigha.Core.OdGsView.getCPtr(pView));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSpaceTracker_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
