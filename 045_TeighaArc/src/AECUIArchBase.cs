/*
 * Wraps the native AECUIArchBase module: initApp and uninitApp forward to their CyneNix
 * counterparts and rethrow any pending native exception.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECUIArchBase : AECModule {
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// Only the upcast pointer and the ownership flag reach AECModule; the raw pointer stays here for
  /// initApp and uninitApp.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECUIArchBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECUIArchBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECUIArchBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// No native delete happens in this class, so releasing the object rests entirely on AECModule.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  public override void initApp() {
    CyneNix.AECUIArchBase_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECUIArchBase_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
