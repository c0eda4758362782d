/*
 * Exposes a native editor reactor to managed code. Class queries go to CyneNix with the stored
 * native pointer, and any exception the native side left pending is rethrown before returning.
 * Returned native objects are wrapped without taking ownership.
 */
namespace Teigha.Arc
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECEdCustomReactor : Teigha.TD.OdEditorReactor {
  private HandleRef swigCPtr;
  private object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECEdCustomReactor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdCustomReactor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECEdCustomReactor obj) {
    // A null argument gives a zero handle, which native calls see as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock, and the flag cleared before the native delete, keep two Dispose calls from
    // deleting the same object; base.Dispose still runs each time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECEdCustomReactor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override Teigha.Core.OdRxClass isA() {
    // The false argument makes the OdRxClass wrapper non-owning, so disposing it leaves the native
    // class object alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECEdCustomReactor_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECEdCustomReactor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECEdCustomReactor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
