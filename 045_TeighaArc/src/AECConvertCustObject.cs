/*
 * Wraps a native editor command so it can be run through the OdEdCommand interface. The three name
 * methods and execute forward this wrapper's handle to native entry points, and each call rethrows
 * any exception the native side left pending.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECConvertCustObject : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECConvertCustObject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECConvertCustObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECConvertCustObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECConvertCustObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECConvertCustObject_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECConvertCustObject_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECConvertCustObject_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // Runs the native command with the caller's context; any failure surfaces as the pending
    // exception checked below.
    CyneNix.AECConvertCustObject_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECConvertCustObject_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public int vb_flags() {
    // Returns the inherited flags value unchanged; because this member is virtual, subclasses can
    // replace it.
    return flags();
  }

}

}
