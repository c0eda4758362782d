/*
 * Exposes a native command object as an editor command. Its local, group and global names and its
 * execute step are each answered by a CyneNix entry point, so this class only forwards its handle
 * and the command context and rethrows any pending native exception.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECMassElemDrill : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECMassElemDrill(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMassElemDrill_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMassElemDrill obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means the wrapper was already disposed; only base disposal runs again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMassElemDrill(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() {
    string ret = CyneNix.AECMassElemDrill_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECMassElemDrill_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECMassElemDrill_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // The command context is passed as its native handle. Any exception left pending while the
    // command runs is rethrown here after the call returns.
    CyneNix.AECMassElemDrill_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECMassElemDrill_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member with new and returns flags(), giving a separately named virtual
  /// entry to the same flag value.
  /// </summary>
  new public virtual int vb_flags() {
    return flags();
  }
}
}
