/*
 * Wraps the native Civil land module as an AECModule. It forwards module start-up and shut-down to
 * CyneNix and releases its native pointer on Dispose before calling the base module's Dispose.
 */
using Teigha.Arc;
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCLand : AECModule {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCLand(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCLand_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCLand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCLand() {  Dispose();  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCLand(swigCPtr);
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
    // Forwards module start-up to the native object; a native failure surfaces as a thrown
    // exception right after the call.
    CyneNix.AECCLand_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    // Forwards module shut-down the same way.
    CyneNix.AECCLand_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
