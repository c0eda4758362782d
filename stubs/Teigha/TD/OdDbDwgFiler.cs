// Stand-in for Teigha.TD.OdDbDwgFiler of the other vendor's .NET wrapper (not available here): plain managed code
// written from what the Teigha parts call; it makes no native calls.
using System;
using System.Runtime.InteropServices;

namespace Teigha.TD {

public class OdDbDwgFiler : OdDbFiler {
  private HandleRef swigCPtr;

  public OdDbDwgFiler(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OdDbDwgFiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every read and write from here on throws NotSupportedException, where the library's filer
  /// hands the value to or from the native kernel; no data is ever filed in this stub.
  /// </summary>
  public virtual void addReference(OdDbObjectId id, ReferenceType rt) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbDatabase database() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.DwgVersion dwgVersion() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.DwgVersion dwgVersion(out Teigha.Core.MaintReleaseVer pMaintReleaseVer) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdResult filerStatus() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual IntPtr rdAddress() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool rdBool() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void rdBytes(IntPtr buffer, uint numBytes) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdDbHandle rdDbHandle() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual double rdDouble() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbObjectId rdHardOwnershipId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbObjectId rdHardPointerId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual short rdInt16() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual int rdInt32() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual long rdInt64() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual sbyte rdInt8() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGePoint2d rdPoint2d() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGePoint3d rdPoint3d() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGeScale3d rdScale3d() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbObjectId rdSoftOwnershipId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual OdDbObjectId rdSoftPointerId() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual string rdString() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual byte rdUInt8() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGeVector2d rdVector2d() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual Teigha.Core.OdGeVector3d rdVector3d() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void resetFilerStatus() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void seek(long offset, Teigha.Core.FilerSeekType seekType) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual ulong tell() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual bool usesReferences() { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrAddress(IntPtr value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrBool(bool value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrBytes(byte[] buffer) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrDbHandle(Teigha.Core.OdDbHandle value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrDouble(double value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrHardOwnershipId(OdDbObjectId value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrHardPointerId(OdDbObjectId value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrInt16(short value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrInt32(int value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrInt64(long value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrInt8(sbyte value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrPoint2d(Teigha.Core.OdGePoint2d value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrPoint3d(Teigha.Core.OdGePoint3d value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrScale3d(Teigha.Core.OdGeScale3d value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrSoftOwnershipId(OdDbObjectId value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrSoftPointerId(OdDbObjectId value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrString(string value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrUInt8(byte value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrVector2d(Teigha.Core.OdGeVector2d value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
  public virtual void wrVector3d(Teigha.Core.OdGeVector3d value) { throw new NotSupportedException("The native kernel is not present in this stand-in."); }
}
}
