/*
 * Presents a native AECGenerateSection command as an OdEdCommand, so its names and execute can be
 * used through the command interface. localName, groupName and globalName return strings read from
 * CyneNix, and execute passes the command context's handle to the native command. After every
 * native call, a pending CyneNix.SWIGPendingException is rethrown. vb_flags exposes the inherited
 * flags() as a virtual method.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECGenerateSection : OdEdCommand {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGenerateSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGenerateSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGenerateSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_AECGenerateSection so base.Dispose sees the inherited flag
  /// as false. The zeroed handle makes further Dispose calls skip the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGenerateSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() { string ret = CyneNix.AECGenerateSection_localName(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public override string groupName() { string ret = CyneNix.AECGenerateSection_groupName(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public override string globalName() { string ret = CyneNix.AECGenerateSection_globalName(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// A null pCmdCtx reaches CyneNix as a zero handle through OdEdCommandContext.getCPtr.
  /// </summary>
  public override void execute(OdEdCommandContext pCmdCtx) { CyneNix.AECGenerateSection_execute(swigCPtr, OdEdCommandContext.getCPtr(pCmdCtx));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGenerateSection_getRealClassName(ptr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// Returns the inherited flags() unchanged, exposed through a virtual method with no native call
  /// of its own.
  /// </summary>
  public virtual int vb_flags() { return flags(); }
}
}
