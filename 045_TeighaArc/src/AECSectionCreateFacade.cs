/*
 * Wraps a native command object so managed code can read its local, group and global names and run
 * it with an OdEdCommandContext. The name methods and execute forward through CyneNix and rethrow
 * any pending native error. The constructor keeps the derived pointer in swigCPtr and hands the
 * base an upcast pointer to the same object, and Dispose deletes the native command only when this
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSectionCreateFacade : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native command.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionCreateFacade(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionCreateFacade_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSectionCreateFacade obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed, so a second call releases
  /// nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSectionCreateFacade(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECSectionCreateFacade_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECSectionCreateFacade_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECSectionCreateFacade_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The context is passed as a raw handle, so a null context becomes a zero pointer; native
  /// failures surface as managed exceptions after the call returns.
  /// </summary>
  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    CyneNix.AECSectionCreateFacade_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionCreateFacade_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the inherited flags value unchanged.
  /// </summary>
  public virtual int vb_flags() {
    return flags();
  }

}

}
