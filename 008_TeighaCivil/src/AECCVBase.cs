/*
 * Wraps a native module object and forwards its initApp and uninitApp overrides to CyneNix calls,
 * rethrowing any exception those calls leave pending. Construction passes an upcast pointer to the
 * AECModule base. Dispose deletes the native module only when this wrapper owns it, then disposes
 * the base.
 */
using Teigha.Arc;
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECCVBase : AECModule {
  /// <summary>
  /// Hides the base field so this class keeps the pointer as passed in, not the upcast one.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCVBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCVBase_SWIGUpcast(cPtr), cMemoryOwn) {
    //Registering new C# wrapper instance
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECCVBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCVBase() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and ownership is cleared before the delete, so only one path
          // frees the module.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCVBase(swigCPtr);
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
    CyneNix.AECCVBase_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECCVBase_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
