/*
 * Wraps a native linetype object so managed code can read and change its elements, name,
 * description and scaled-to-fit flag. Each member passes the native pointer to a TV_GlobalsPINVOKE
 * entry point. It then rethrows any exception the native side left pending before returning.
 * Integer status codes come back as OdTvResult. Disposal deletes the native object only when this
 * wrapper owns it, then hands on to the base class. The nested Predefined enum names the built-in
 * patterns that OdTvLinetypeDef accepts.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvLinetype : OdTvHandledIObject {
  /// <summary>
  /// Keeps the pointer to this class's own native object, while the base class receives the upcast
  /// pointer. HandleRef keeps this wrapper reachable for the length of each native call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Serialises deletion so that an explicit Dispose racing the finalizer frees the native object
  /// at most once.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native object. The pointer goes through the
  /// upcast call before reaching the base constructor, while swigCPtr stores it unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvLinetype(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetype_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef holding IntPtr.Zero, so native calls receive a null pointer
  /// instead of a NullReferenceException being raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvLinetype obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an owning wrapper that was never disposed still free its native object when collected.
  /// </summary>
  ~OdTvLinetype() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is tested again inside the lock, since another thread may have cleared it
          // after the outer check. It is cleared before the delete call, so a repeat call skips
          // deletion.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLinetype(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later calls on this wrapper pass a null pointer and makes a
      // second Dispose skip straight to the base.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual OdTvResult setElements(OdTvLinetypeElementArray elements) {
    // The native status is checked for a pending exception first. Only then is it cast to
    // OdTvResult, and the cast does not check that the value is a defined member.
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_setElements__SWIG_0(swigCPtr, OdTvLinetypeElementArray.getCPtr(elements)); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes a count together with an element pointer instead of an array wrapper. Neither value is
  /// checked on the managed side.
  /// </summary>
  public virtual OdTvResult setElements(int nElements, OdTvLinetypeElementPtr elements) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_setElements__SWIG_1(swigCPtr, nElements, OdTvLinetypeElementPtr.getCPtr(elements)); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult getElements(OdTvLinetypeElementArray elements) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_getElements(swigCPtr, OdTvLinetypeElementArray.getCPtr(elements)); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setName(string sName) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_setName(swigCPtr, sName); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// This overload reports the native status through rc. The parameterless overload below gives the
  /// caller no status.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvLinetype_getName__SWIG_0(swigCPtr, ref rc); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvLinetype_getName__SWIG_1(swigCPtr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setDescription(string sDescr) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_setDescription(swigCPtr, sDescr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual string getDescription(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvLinetype_getDescription__SWIG_0(swigCPtr, ref rc); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDescription() {
    string ret = TV_GlobalsPINVOKE.OdTvLinetype_getDescription__SWIG_1(swigCPtr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setScaledToFit(bool bScaleToFit) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetype_setScaledToFit(swigCPtr, bScaleToFit); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual bool getScaledToFit(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvLinetype_getScaledToFit__SWIG_0(swigCPtr, ref rc); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getScaledToFit() {
    bool ret = TV_GlobalsPINVOKE.OdTvLinetype_getScaledToFit__SWIG_1(swigCPtr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take consecutive values from kSolid = 0 to kLongDash2ShortDash = 8. OdTvLinetypeDef
  /// passes them to native code as plain ints.
  /// </summary>
  public enum Predefined {
    kSolid = 0,
    kDashDot,
    kDashed,
    kDotted,
    kDash2Dot,
    kDash3Dot,
    kLongDash,
    kLongDashShortDash,
    kLongDash2ShortDash
  };

}

}
