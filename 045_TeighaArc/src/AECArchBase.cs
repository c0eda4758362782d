/*
 * Wraps a native module object whose initApp and uninitApp overrides forward to CyneNix and
 * rethrow any pending exception. Disposal drops this level's pointer and ownership flag, then
 * hands off to AECModule.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECArchBase : AECModule {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECArchBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECArchBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(global::Teigha.Arc.AECArchBase obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// No delete call is made here: ownership is only cleared and the handle zeroed. The lock plus
  /// the zero check send a repeated call straight to base.Dispose.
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
  /// Being overrides, initApp and uninitApp run even when the object is held through an AECModule
  /// reference.
  /// </summary>
  public override void initApp() {
    CyneNix.AECArchBase_initApp(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECArchBase_uninitApp(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
