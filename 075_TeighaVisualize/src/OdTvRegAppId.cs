/*
 * Wraps a native OdTvRegAppId handle whose only exposed query is its name, returned by the native
 * side as a managed string. The parameterless constructor creates and owns a new native id. The
 * pointer constructor owns it only when cMemoryOwn is true, and Dispose deletes the native id only
 * in that case.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvRegAppId : OdTvId {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRegAppId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRegAppId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRegAppId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRegAppId() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRegAppId(swigCPtr);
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
  /// The rc overload lets the native call report a status along with the name. Both overloads throw
  /// any pending native error before returning.
  /// </summary>
  public string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvRegAppId_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvRegAppId_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvRegAppId() : this(TV_GlobalsPINVOKE.new_OdTvRegAppId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
