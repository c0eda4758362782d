/*
 * Wraps a native limit manager so managed code can ask which limits it supports and whether a
 * memory use passes its check. Each query forwards swigCPtr to TV_GlobalsPINVOKE and throws any
 * pending exception before returning, and Dispose deletes the native object once, only when this
 * wrapper owns it.
 */
namespace Teigha.Visualize {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

/// <summary>
/// Has no public constructor of its own; instances come only from wrapping an existing pointer.
/// </summary>
public class OdTvLimitManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvLimitManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvLimitManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLimitManager() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLimitManager(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Returns the raw byte from the native side; it is not converted to SupportedLimit here.
  /// </summary>
  public virtual byte supportedLimits() {
    byte ret = TV_GlobalsPINVOKE.OdTvLimitManager_supportedLimits(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// nReason is a byte rather than MemoryLimitControlReason, so callers cast the enum themselves;
  /// the native int result is cast to MemoryLimitControlResult without a range check.
  /// </summary>
  public virtual OdTvLimitManager.MemoryLimitControlResult checkMemoryUsage(byte nReason, ulong nApproximateMemoryUsage) {
    OdTvLimitManager.MemoryLimitControlResult ret = (OdTvLimitManager.MemoryLimitControlResult)TV_GlobalsPINVOKE.OdTvLimitManager_checkMemoryUsage__SWIG_0(swigCPtr, nReason, nApproximateMemoryUsage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same check, but no approximate usage figure is passed to the native call.
  /// </summary>
  public virtual OdTvLimitManager.MemoryLimitControlResult checkMemoryUsage(byte nReason) {
    OdTvLimitManager.MemoryLimitControlResult ret = (OdTvLimitManager.MemoryLimitControlResult)TV_GlobalsPINVOKE.OdTvLimitManager_checkMemoryUsage__SWIG_1(swigCPtr, nReason);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These reach checkMemoryUsage only as bytes, for example
  /// (byte)MemoryLimitControlReason.kReasonVectorization is 1.
  /// </summary>
  public enum MemoryLimitControlReason {
    kReasonLoadObject = 0,
    kReasonVectorization = 1,
    kReasonUnloadObject = 2
  }

  public enum MemoryLimitControlResult {
    kPassed = 0,
    kTryLessSize = 1,
    kNotPassed = 2
  }

  public enum SupportedLimit {
    kMemoryLimit = 1,
    kUnloadingLimit = 2
  }
}
}
