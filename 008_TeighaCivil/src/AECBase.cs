/*
 * Wraps a native AEC base module behind a handle and forwards initApp and uninitApp to native
 * calls. After each call it rethrows any exception the native side left pending. Dispose releases
 * this class's native object first and then lets the base class release its own handle.
 */
using Teigha.Arc;
using Teigha.Core;

namespace Teigha.Civil {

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

  ~AECBase() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if( swigCMemOwn ) {
        lock(locker) {
          // The check is repeated under the lock, and the inherited ownership flag is cleared
          // before the delete, so a repeated Dispose, including the one from the finalizer, does
          // not delete twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECBase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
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
