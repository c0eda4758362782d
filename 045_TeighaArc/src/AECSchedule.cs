/*
 * Wraps a schedule module whose initApp and uninitApp overrides forward to CyneNix and rethrow any
 * pending exception. cast builds AECSchedule wrappers directly, splitting ownership between an
 * open memory transaction and the returned wrapper.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSchedule : AECModule {
  public new static AECSchedule cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSchedule_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); 
    AECSchedule ret = null;
    if (autoTransaction != null) {
      // Constructed directly rather than through the helper, so the wrapper is always exactly
      // AECSchedule, whatever the pointer refers to.
      autoTransaction.AddObject(new AECSchedule(cPtr, true));
      ret = new AECSchedule(cPtr, false);
    } else {
      ret = new AECSchedule(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSchedule(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSchedule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSchedule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
        // At this level Dispose only clears the ownership flag and zeroes the handle, with no
        // delete call. It then runs AECModule's Dispose inside the lock.
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public override void initApp() {
    // Overrides the AECModule hook and forwards it to the module behind swigCPtr; uninitApp below
    // does the same.
    CyneNix.AECSchedule_initApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECSchedule_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  private object locker = new object();
}

}
