/*
 * Wraps a native command object whose local, group and global names and execute behaviour all come
 * from CyneNix entry points. Any pending native error is rethrown as a managed exception. The
 * derived pointer sits in swigCPtr while the base class holds an upcast pointer to the same
 * object. Dispose deletes the native command only when this wrapper was created as its owner.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSectionCreateFirstFloor : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native command.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionCreateFirstFloor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionCreateFirstFloor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSectionCreateFirstFloor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on this instance, the cleared ownership flag and the zeroed handle together keep the
  /// native command from being deleted twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSectionCreateFirstFloor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECSectionCreateFirstFloor_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECSectionCreateFirstFloor_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECSectionCreateFirstFloor_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null context is sent as a zero pointer through getCPtr, and any error the command raises
  /// natively is rethrown here.
  /// </summary>
  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    CyneNix.AECSectionCreateFirstFloor_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionCreateFirstFloor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited flags without change.
  /// </summary>
  public virtual int vb_flags() {
    return flags();
  }

}

}
