/*
 * Wraps a native module object whose initApp and uninitApp overrides forward to CyneNix and
 * rethrow any pending exception. Disposal clears this level's pointer and ownership flag before
 * deferring to AECModule.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECArchDACHBase : AECModule {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECArchDACHBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECArchDACHBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(global::Teigha.Arc.AECArchDACHBase obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared but no delete call is issued. A second call finds a zero handle and goes
  /// straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Overrides, so virtual calls through an AECModule reference reach these CyneNix entry points.
  /// </summary>
  public override void initApp() {
    CyneNix.AECArchDACHBase_initApp(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECArchDACHBase_uninitApp(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
