// Stand-in for Teigha.Core.OdStreamBuf of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.Core {

public class OdStreamBuf : OdRxObject {
  private HandleRef swigCPtr;

  public OdStreamBuf(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdStreamBuf obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every stream operation here throws NotSupportedException, where the library reads or writes
  /// the native stream. Code that opens or copies drawing data through this class fails at run
  /// time.
  /// </summary>
  public virtual void copyDataTo(OdStreamBuf pDestination) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string fileName() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual byte getByte() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual uint getShareMode() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool isEof() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual ulong length() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void putBytes(byte[] buffer) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void putByte(byte value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void rewind() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual ulong seek(long offset, FilerSeekType seekType) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual ulong tell() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void truncate() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
