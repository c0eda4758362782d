/*
 * Wraps a native command for managed callers, exposing its three names and an execute entry point
 * that takes a command context. Each method forwards to this class's native function and
 * afterwards throws any exception the native side left pending. The base command wrapper is built
 * from an upcast pointer, while this class keeps the pointer as given.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECMassElemSlice : Teigha.Core.OdEdCommand {
  private HandleRef swigCPtr;
  object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECMassElemSlice(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMassElemSlice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMassElemSlice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      // Runs under a lock, and only an owning wrapper triggers the native delete. The flag is
      // reset first so a later call cannot delete again, and the zeroed handle makes repeat calls
      // skip this block.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMassElemSlice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override string localName() { string ret = CyneNix.AECMassElemSlice_localName(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override string groupName() { string ret = CyneNix.AECMassElemSlice_groupName(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override string globalName() { string ret = CyneNix.AECMassElemSlice_globalName(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) { CyneNix.AECMassElemSlice_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected static string getRealClassName(System.IntPtr ptr) { string ret = CyneNix.AECMassElemSlice_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public virtual int vb_flags() { return flags(); }

}

}
