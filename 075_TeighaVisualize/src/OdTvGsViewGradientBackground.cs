/*
 * Wraps a native gradient background so managed code can read and change its top, middle and
 * bottom colours, its horizon, height and rotation values, and its name. Each property has a set
 * method returning OdTvResult and two get overloads, one reporting the result through rc and one
 * without. Values pass to the native side unchanged, with no checks or conversions in managed
 * code. Objects of this type come from OdTvGsViewBackgroundId.openAsGradientBackground, whose
 * transaction rule decides whether this wrapper owns the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.Visualize;
using TD_obj = Teigha.Visualize;

namespace Teigha.Visualize {
  public class OdTvGsViewGradientBackground : OdTvHandledIObject {
    /// <summary>
    /// Pointer as this class sees it; the base class holds the upcast one.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn is false for the copy handed to the caller inside a memory transaction, which
    /// leaves deletion to the transaction's wrapper.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvGsViewGradientBackground(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvGsViewGradientBackground obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    //! <summary>Destructor for TvGsViewGradientBackground object. This is internal function. Please do not use it.</summary>
    ~OdTvGsViewGradientBackground() {
      Dispose();
    }

    //! <summary>Basic functionality for ViewGradientBackground object destroy.</summary>
    public override void Dispose() {
      // Only a wrapper that still has a non-zero handle and ownership reaches the delete call, so
      // a non-owning copy just zeroes its handle.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            // The second check under the lock keeps two threads from both deleting the native
            // object.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGsViewGradientBackground(swigCPtr);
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
    /// The colour is passed by handle, and a null OdTvColorDef becomes a zero handle through
    /// getCPtr. The native int result is cast to OdTvResult without a range check.
    /// </summary>
    public virtual OdTvResult setColorTop(OdTvColorDef color) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setColorTop(swigCPtr, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// Returns a new wrapper that owns the native colour it receives, separate from this
    /// background's lifetime; rc receives the result code.
    /// </summary>
    public virtual OdTvColorDef getColorTop(ref OdTvResult rc) {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorTop__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same read without a result code.
    /// </summary>
    public virtual OdTvColorDef getColorTop() {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorTop__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern as setColorTop, for the middle colour.
    /// </summary>
    public virtual OdTvResult setColorMiddle(OdTvColorDef color) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setColorMiddle(swigCPtr, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvColorDef getColorMiddle(ref OdTvResult rc) {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorMiddle__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvColorDef getColorMiddle() {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorMiddle__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern as setColorTop, for the bottom colour.
    /// </summary>
    public virtual OdTvResult setColorBottom(OdTvColorDef color) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setColorBottom(swigCPtr, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual OdTvColorDef getColorBottom(ref OdTvResult rc) {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorBottom__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvColorDef getColorBottom() {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getColorBottom__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The horizon value is forwarded as given; managed code does no range check.
    /// </summary>
    public virtual OdTvResult setHorizon(double dHorizon) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setHorizon(swigCPtr, dHorizon);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual double getHorizon(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getHorizon__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double getHorizon() {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getHorizon__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwarded unchanged, like setHorizon.
    /// </summary>
    public virtual OdTvResult setHeight(double dHeight) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setHeight(swigCPtr, dHeight);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual double getHeight(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getHeight__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double getHeight() {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getHeight__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The rotation is forwarded unchanged, with no unit conversion here.
    /// </summary>
    public virtual OdTvResult setRotation(double dRotation) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setRotation(swigCPtr, dRotation);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    public virtual double getRotation(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getRotation__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double getRotation() {
      double ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getRotation__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The string is marshalled by the interop layer and not validated here.
    /// </summary>
    public virtual OdTvResult setName(string sName) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_setName(swigCPtr, sName);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    }

    /// <summary>
    /// Returns the native name as a managed string; rc receives the result code.
    /// </summary>
    public virtual string getName(ref OdTvResult rc) {
      string ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getName__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string getName() {
      string ret = TV_GlobalsPINVOKE.OdTvGsViewGradientBackground_getName__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
