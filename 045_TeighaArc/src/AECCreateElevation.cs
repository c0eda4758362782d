/*
 * Wraps a native editor command so managed code can read its local, group and global names and run
 * it against a command context. Each member calls the native layer with this wrapper's handle and
 * then checks for an exception recorded on the native side, rethrowing it in managed code. Dispose
 * frees the native command only while this wrapper still owns it.
 */
namespace Teigha.Arc {
  public class AECCreateElevation : Teigha.Core.OdEdCommand {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECCreateElevation(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCreateElevation_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECCreateElevation obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is cleared before the native delete, so a second Dispose finds nothing owned and
    /// does not delete twice. The handle is zeroed in either case, and the base is always disposed
    /// afterwards.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCreateElevation(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public override string localName() {
      string ret = CyneNix.AECCreateElevation_localName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override string groupName() {
      string ret = CyneNix.AECCreateElevation_groupName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override string globalName() {
      string ret = CyneNix.AECCreateElevation_globalName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
      // A null context reaches the native side as a zero handle, because getCPtr turns null into a
      // zero pointer.
      CyneNix.AECCreateElevation_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECCreateElevation_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual int vb_flags()  { return flags(); }
  }
}
