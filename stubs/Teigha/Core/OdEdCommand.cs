// Stand-in for Teigha.Core.OdEdCommand of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdEdCommand : OdRxObject {
  private HandleRef swigCPtr;

  public OdEdCommand(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdEdCommand obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  public virtual void execute(OdEdCommandContext pCmdCtx) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual int flags() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string globalName() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string groupName() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string localName() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
