/*
 * Wraps a native command object for managed callers. Its names are read from native code, and
 * execute runs it against an OdEdCommandContext, with pending native errors rethrown as managed
 * exceptions. The constructor stores the derived pointer in swigCPtr and passes an upcast pointer
 * to the base, so both address one native object. Dispose deletes that object only if this wrapper
 * owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSectionCreateRandom : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native command.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionCreateRandom(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionCreateRandom_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSectionCreateRandom obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing ownership before the delete and zeroing the handle make repeated Dispose calls
  /// release nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSectionCreateRandom(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECSectionCreateRandom_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECSectionCreateRandom_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECSectionCreateRandom_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The context reaches native code as a raw handle, zero when null; native failures surface as
  /// exceptions after the call.
  /// </summary>
  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    CyneNix.AECSectionCreateRandom_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionCreateRandom_getRealClassName(ptr);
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
