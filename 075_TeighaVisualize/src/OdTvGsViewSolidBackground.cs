/*
 * Wraps a native solid-colour background so managed code can set and read its colour and name
 * through TV_GlobalsPINVOKE. Each call rethrows any error the native side left pending. Disposal
 * follows the owned-pointer pattern of the other background wrappers.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvGsViewSolidBackground : OdTvHandledIObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer, while this level keeps cPtr. cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGsViewSolidBackground(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGsViewSolidBackground obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvGsViewSolidBackground() {
    Dispose();
  }

  /// <summary>
  /// The second ownership test runs under the lock, and the flag is cleared before the delete.
  /// Together these ensure the finalizer and an explicit call free the native object at most once.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGsViewSolidBackground(swigCPtr);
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
  /// A null color is turned by OdTvColorDef.getCPtr into a zero handle, which is passed to the
  /// native call instead of throwing in managed code.
  /// </summary>
  public virtual OdTvResult setColorSolid(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_setColorSolid(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned OdTvColorDef is built with ownership true. The caller's wrapper, not this
  /// background, is then responsible for releasing that native object.
  /// </summary>
  public virtual OdTvColorDef getColorSolid(ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_getColorSolid__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColorSolid() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_getColorSolid__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvGsViewSolidBackground_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
