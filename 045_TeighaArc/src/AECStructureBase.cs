/*
 * Wraps a native module object whose initApp and uninitApp override the base module's lifecycle
 * calls. Both forward to CyneNix and rethrow any pending native error.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStructureBase : AECModule {
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStructureBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStructureBase_SWIGUpcast(cPtr), cMemoryOwn) {
     
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStructureBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this)
      {
        // Disposal clears the ownership flag and the handle, then always passes on to the base
        // class's Dispose.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Because this is an override, it runs even when the module is held through an AECModule
    /// reference.
    /// </summary>
    public override void initApp() {
      CyneNix.AECStructureBase_initApp(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void uninitApp() {
      CyneNix.AECStructureBase_uninitApp(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
