/*
 * Gives managed code a handle on a native editor command: it can read the local, group and global
 * names and run execute with a command context. Each call goes through the CyneNix native function
 * for this class. Any exception the native side left pending is turned into a managed throw before
 * returning.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.CompilerServices;

public class AECSectionCreateSimple : Teigha.Core.OdEdCommand {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionCreateSimple(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionCreateSimple_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the non-upcast pointer for this class's native calls, while the base keeps the upcast
    // one. HandleRef ties the pointer's lifetime to this wrapper during each call.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionCreateSimple obj) {
    // Passing null yields a zero pointer instead of throwing, so callers can hand native code an
    // empty argument.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means an earlier Dispose already ran, so only the base cleanup repeats.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete keeps the native object from being freed twice.
          // Wrappers built with cMemoryOwn false never delete it.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionCreateSimple(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECSectionCreateSimple_localName(swigCPtr);
    // A native failure surfaces as an exception here, so a string that came back with it is
    // discarded.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECSectionCreateSimple_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECSectionCreateSimple_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // The context is converted to its native pointer, and a null context is passed as zero.
    CyneNix.AECSectionCreateSimple_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionCreateSimple_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int vb_flags() {
      // Returns the same value as the inherited flags().
      return flags();
  }
}
}
