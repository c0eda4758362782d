/*
 * Exposes a native editor command to managed code: each override calls a matching CyneNix function
 * with the stored native pointer, then rethrows any exception the native side left pending.
 * Dispose frees the native object at most once, and only when this wrapper owns it.
 */
namespace Teigha.Arc
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECEdCustObject : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the pointer as passed, which this
  /// class's CyneNix calls take.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECEdCustObject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdCustObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECEdCustObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Clearing the ownership flag before deleting and zeroing the handle afterwards make a
      // second Dispose skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECEdCustObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECEdCustObject_localName(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary; once one is rethrown
    // here, ret is discarded.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECEdCustObject_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECEdCustObject_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    CyneNix.AECEdCustObject_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECEdCustObject_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int vb_flags() {
    return flags();
  }

}
}
