/*
 * Wraps a native AEC module whose initApp and uninitApp overrides forward to CyneNix with this
 * level's handle and rethrow any pending native exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECBase : AECModule {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Unlike the other wrappers, this level clears ownership without calling a native
          // delete, so Dispose here only resets the handle and then calls base.Dispose.
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override void initApp() {
    CyneNix.AECBase_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECBase_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
