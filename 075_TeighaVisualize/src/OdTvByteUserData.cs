/*
 * Wraps a native user-data block that holds a pointer to raw bytes, its size and a save flag. The
 * public constructors create the native object and chain to the handle constructor with ownership
 * true, so this wrapper deletes it on Dispose or finalization. getData, getSize and getNeedSave
 * read the stored values back. A pending native exception is rethrown after every call, including
 * construction.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class OdTvByteUserData : OdTvUserDataOwnedByObj {
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the delete in Dispose against a concurrent finalizer run.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvByteUserData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvByteUserData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvByteUserData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvByteUserData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker)
        {
          // Checked again under the lock, and the flag is cleared before delete_OdTvByteUserData
          // runs so the delete can happen only once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvByteUserData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The check runs after the chained constructor has already wrapped the new native pointer.
  /// </summary>
  public OdTvByteUserData() : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ownership crosses to native code as its integer value (0, 1 or 2), and bSave is passed through
  /// unchanged.
  /// </summary>
  public OdTvByteUserData(IntPtr pData, uint iSize, OdTvByteUserData.Ownership ownership, bool bSave) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_1(pData, iSize, (int)ownership, bSave), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvByteUserData(IntPtr pData, uint iSize, OdTvByteUserData.Ownership ownership) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_2(pData, iSize, (int)ownership), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits both ownership and bSave.
  /// </summary>
  public OdTvByteUserData(IntPtr pData, uint iSize) : this(TV_GlobalsPINVOKE.new_OdTvByteUserData__SWIG_3(pData, iSize), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a raw pointer, not a managed array; reading it needs getSize bytes through Marshal or
  /// unsafe code.
  /// </summary>
  public IntPtr getData() {
    IntPtr ret = TV_GlobalsPINVOKE.OdTvByteUserData_getData(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getSize() {
    uint ret = TV_GlobalsPINVOKE.OdTvByteUserData_getSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getNeedSave() {
    bool ret = TV_GlobalsPINVOKE.OdTvByteUserData_getNeedSave(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0, 1 and 2 in declaration order, and the constructors pass
  /// those integers to native code, so reordering or inserting members changes what native code
  /// receives.
  /// </summary>
  public enum Ownership
  {
    kDoNotOwn,
    kOwn,
    kCopyOwn
  }

}

}
