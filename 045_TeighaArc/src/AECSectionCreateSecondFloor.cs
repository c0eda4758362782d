/*
 * Wraps a native editor command so that managed code can read its three names and run it. Each
 * member forwards to a CyneNix native function through the stored handle. If the native side
 * leaves an exception pending, it is rethrown straight after the call. Dispose deletes the native
 * command only while this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.CompilerServices;

public class AECSectionCreateSecondFloor : Teigha.Core.OdEdCommand {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionCreateSecondFloor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionCreateSecondFloor_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base receives the upcast pointer, but this class keeps the original one for its own
    // calls. HandleRef keeps this wrapper from being collected while a native call is using the
    // pointer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionCreateSecondFloor obj) {
    // A null wrapper becomes a zero pointer, so native code receives null and no
    // NullReferenceException is thrown here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // On a second Dispose the handle is already zero, so only base.Dispose runs and the native
      // delete happens at most once.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so no later path can free
          // the same object again. A non-owning wrapper only drops its handle.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionCreateSecondFloor(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECSectionCreateSecondFloor_localName(swigCPtr);
    // If the native call recorded a failure, it is thrown here and ret is never returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECSectionCreateSecondFloor_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECSectionCreateSecondFloor_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // A null context reaches native code as a zero pointer, through getCPtr.
    CyneNix.AECSectionCreateSecondFloor_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionCreateSecondFloor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int vb_flags() {
      // Returns the inherited flags() value unchanged.
      return flags();
  }
}
}
