/*
 * Wraps a native model identifier so managed code can open the model it refers to. Each openObject
 * overload calls its own native entry point and wraps the returned pointer in an OdTvModel. Who
 * owns that model depends on whether the memory manager has a current transaction. A native
 * exception recorded during a call is rethrown afterwards. The constructors, getCPtr and Dispose
 * manage this wrapper's own native pointer, and Dispose deletes it only while the wrapper owns it.
 */
namespace Teigha.Visualize {

using System;

public class OdTvModelId : OdTvId {
  /// <summary>
  /// Native pointer as this class received it; the HandleRef keeps this wrapper reachable while a
  /// native call is using the pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Serialises the native delete in Dispose so a finalizer and an explicit call cannot both
  /// release the pointer.
  /// </summary>
  private Object locker = new Object();

  #region Methods
  /// <summary>
  /// rc is passed by reference so the native call can write its result code; a zero pointer from
  /// the call makes the method return null.
  /// </summary>
  public OdTvModel openObject(OpenMode mode, ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCPtr = TV_GlobalsPINVOKE.OdTvModelId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
    OdTvModel ret = null;
    if(IntPtr.Zero != retCPtr) {
      // With a transaction active, the owning wrapper goes to the transaction and the caller gets
      // a non-owning wrapper over the same pointer. Disposing the returned model then leaves the
      // native object to the transaction.
      if (tr != null) {
        tr.AddObject(new OdTvModel(retCPtr, true));
        ret = new OdTvModel(retCPtr, false);
      } else {
        ret = new OdTvModel(retCPtr, true);
      }
    }
    // Checked only after wrapping, so a native error surfaces as a managed exception instead of a
    // returned model.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvModel openObject(OpenMode mode) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCPtr = TV_GlobalsPINVOKE.OdTvModelId_openObject__SWIG_1(swigCPtr, (int)mode);
    OdTvModel ret = null;
    if(IntPtr.Zero != retCPtr) {
      if (tr != null) {
        tr.AddObject(new OdTvModel(retCPtr, true));
        ret = new OdTvModel(retCPtr, false);
      } else {
        ret = new OdTvModel(retCPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvModel openObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCPtr = TV_GlobalsPINVOKE.OdTvModelId_openObject__SWIG_2(swigCPtr);
    OdTvModel ret = null;
    if(IntPtr.Zero != retCPtr) {
      if (tr != null) {
        tr.AddObject(new OdTvModel(retCPtr, true));
        ret = new OdTvModel(retCPtr, false);
      } else {
        ret = new OdTvModel(retCPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  #endregion

  #region Construction&Destruction
  /// <summary>
  /// The base class gets the pointer converted by OdTvModelId_SWIGUpcast, while swigCPtr keeps the
  /// pointer as passed; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvModelId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvModelId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvModelId obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Creates a fresh native identifier that this wrapper owns and deletes on Dispose.
  /// </summary>
  public OdTvModelId() : this(TV_GlobalsPINVOKE.new_OdTvModelId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  ~OdTvModelId() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because another thread may have released the pointer after
          // the outer test. Ownership is cleared before the delete so any later call skips it.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvModelId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls skip release even when the wrapper never
      // owned the pointer.
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }
  #endregion
}

}
