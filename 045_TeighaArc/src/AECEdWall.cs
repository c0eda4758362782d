/*
 * Wraps a native editor command so managed code can read its names and execute it. All calls go
 * through CyneNix with the stored native pointer, and each checks for a pending native exception
 * before returning.
 */
namespace Teigha.Arc
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECEdWall : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// With cMemoryOwn false, the wrapper only borrows the native object and Dispose will not delete
  /// it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECEdWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECEdWall obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is given up before the delete call, so a repeated or reentrant Dispose cannot
        // delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECEdWall(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECEdWall_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECEdWall_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECEdWall_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // A null context reaches native code as a zero handle.
    CyneNix.AECEdWall_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static; reads the class name from a raw native pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECEdWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns flags() unchanged; subclasses can override this without affecting flags().
  /// </summary>
  public virtual int vb_flags() {
    return flags();
  }

}
}
