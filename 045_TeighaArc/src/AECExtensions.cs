/*
 * Wraps a native AECExtensions module. The constructor gives an upcast pointer to the AECModule
 * base and keeps the original in swigCPtr. initApp and uninitApp forward to the native module, and
 * Dispose releases this class's handle before the base releases its own.
 */
namespace Teigha.Arc
{
  using System;
  using System.Runtime.InteropServices;

  public class AECExtensions : AECModule {
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECExtensions(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECExtensions_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECExtensions obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// swigCMemOwn is the base's flag; it is cleared here before base.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECExtensions(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public override void initApp() {
      CyneNix.AECExtensions_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void uninitApp() {
      CyneNix.AECExtensions_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECExtensions_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
