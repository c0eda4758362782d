/*
 * Wraps a native GUID value. The parameterless constructor and Generate allocate native GUIDs that
 * the wrapper owns and deletes on Dispose. IsEqual and IsNotEqual compare against another
 * wrapper's native value. kNULL exposes a shared native constant without taking ownership.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCGuid : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can read and clear it; Dispose deletes the native GUID only while this
  /// is true.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCGuid(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCGuid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCGuid() {  Dispose();  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock and cleared before delete_AECCGuid, so a finalizer running
          // after an explicit Dispose deletes nothing.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCGuid(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Owns the new native GUID, and the pending-exception check runs after the wrapper is fully
  /// built.
  /// </summary>
  public AECCGuid() : this(CyneNix.new_AECCGuid(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECCGuid Generate() {
    AECCGuid ret = new AECCGuid(CyneNix.AECCGuid_Generate(), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(AECCGuid guid) {
    // A null argument reaches native code as a zero pointer through getCPtr.
    bool ret = CyneNix.AECCGuid_IsEqual(swigCPtr, AECCGuid.getCPtr(guid));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(AECCGuid guid) {
    bool ret = CyneNix.AECCGuid_IsNotEqual(swigCPtr, AECCGuid.getCPtr(guid));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCGuid kNULL {
    get {
      IntPtr cPtr = CyneNix.AECCGuid_kNULL_get();
      // Built with false, so disposing the returned object never deletes the native constant; a
      // zero pointer yields null.
      AECCGuid ret = (cPtr == IntPtr.Zero) ? null : new AECCGuid(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
