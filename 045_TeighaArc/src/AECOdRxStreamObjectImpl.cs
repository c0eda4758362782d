/*
 * Wraps a native stream-buffer type so it can be created and released from managed code. Apart
 * from creation and disposal, every operation comes from the OdStreamBuf base.
 */
namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;

public class AECOdRxStreamObjectImpl : Teigha.Core.OdStreamBuf {
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOdRxStreamObjectImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOdRxStreamObjectImpl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOdRxStreamObjectImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~AECOdRxStreamObjectImpl() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native stream only while owned, under the lock, then zeroes the handle and lets
  /// the base release its own.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECOdRxStreamObjectImpl(swigCPtr);
            }
          }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Hides the base factory and is typed as OdStreamBuf, so the static result type is OdStreamBuf.
  /// Ownership goes to the current transaction if one exists, otherwise to the returned wrapper.
  /// </summary>
  static public new Teigha.Core.OdStreamBuf createObject() {
    MemoryTransaction _mgdMemTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECOdRxStreamObjectImpl_createObject();
    Teigha.Core.OdStreamBuf unmanaged = null;
    if (_mgdMemTr != null) {
      _mgdMemTr.AddObject(((Teigha.Core.OdStreamBuf)Helpers.odrxCreateObjectInternal(smartPtr, true)));
      unmanaged = ((Teigha.Core.OdStreamBuf)Helpers.odrxCreateObjectInternal(smartPtr, false));
    } else {
      unmanaged = ((global::Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return unmanaged;

  }
}
}
