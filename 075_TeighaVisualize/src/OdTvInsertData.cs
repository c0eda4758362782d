/*
 * Wraps a native insert object so managed code can read and replace the block it refers to. Each
 * call hands swigCPtr to TV_GlobalsPINVOKE and rethrows any exception the native side left pending
 * before returning. Dispose deletes the native object at most once, when the inherited swigCMemOwn
 * flag is set, and then calls OdTvIObject.Dispose.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;
  
public class OdTvInsertData : OdTvIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvInsertData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvInsertData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvInsertData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvInsertData() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The flag is checked again under the lock and cleared before the delete, so a finalizer
          // racing an explicit Dispose deletes only once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvInsertData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvBlockId getBlock(ref OdTvResult rc) {
    // The id wrapper is built with ownership true, so releasing it is the caller's job; if an
    // exception is pending it is thrown and this wrapper is left to its finalizer.
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvInsertData_getBlock__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvBlockId getBlock() {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvInsertData_getBlock__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBlock(OdTvBlockId blockId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsertData_setBlock(swigCPtr, OdTvBlockId.getCPtr(blockId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
