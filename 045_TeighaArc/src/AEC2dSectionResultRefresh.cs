/*
 * Wraps a native editor command, AEC2dSectionResultRefresh, so managed code can query its names
 * and run it. The name queries and execute forward the stored handle to CyneNix calls and rethrow
 * any exception left pending. Dispose frees the native command only when this wrapper owns it.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AEC2dSectionResultRefresh : OdEdCommand {
  /// <summary>
  /// Pointer to the native command as this class sees it. The base OdEdCommand holds the upcast
  /// pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AEC2dSectionResultRefresh(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AEC2dSectionResultRefresh_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AEC2dSectionResultRefresh obj) {
    // A null wrapper maps to a zero handle.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deletion, so a repeated Dispose does not delete the
          // command again.
          swigCMemOwn = false;
          CyneNix.delete_AEC2dSectionResultRefresh(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    // localName, groupName and globalName each return the string the native command reports.
    string ret = CyneNix.AEC2dSectionResultRefresh_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AEC2dSectionResultRefresh_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AEC2dSectionResultRefresh_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(OdEdCommandContext pCmdCtx) {
    // Runs the native command with the context's handle, and a null context is passed as a zero
    // handle.
    CyneNix.AEC2dSectionResultRefresh_execute(swigCPtr, OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AEC2dSectionResultRefresh_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes the inherited flags through a virtual method declared here.
  /// </summary>
  public virtual int vb_flags() { return flags(); }
}

}
