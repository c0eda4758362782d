/*
 * Exposes a native editor command to .NET. Its local, group and global names, as well as its
 * execute step, all come from CyneNix calls on the stored pointer, and each call is followed by a
 * rethrow of any pending native exception.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECEdExplodeFix : Teigha.Core.OdEdCommand {
  /// <summary>
  /// Native pointer as this type; the base command receives the upcast one.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECEdExplodeFix(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdExplodeFix_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECEdExplodeFix obj) {
    // A null command yields a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Releasing is left entirely to the base class.
    base.Dispose();
  }

  public override string localName() {
    string ret = CyneNix.AECEdExplodeFix_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string groupName() {
    string ret = CyneNix.AECEdExplodeFix_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string globalName() {
    string ret = CyneNix.AECEdExplodeFix_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
    // The command context is handed over as a native pointer, and a null context becomes a zero
    // handle.
    CyneNix.AECEdExplodeFix_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
