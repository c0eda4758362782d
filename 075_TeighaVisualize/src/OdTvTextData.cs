/*
 * Wraps a native text-data object so managed code can read and change text placement, orientation,
 * content, alignment, style, size, width factor, rotatability and stroke decorations. Each
 * accessor forwards the stored native handle to a matching entry point in TV_GlobalsPINVOKE, then
 * checks SWIGPendingException and rethrows any error the native side recorded before returning.
 * Most getters come in pairs: one takes a ref OdTvResult for the status code, the other returns
 * only the value. Setters return the status as an OdTvResult. Dispose releases the native object
 * at most once, and after that every call passes a zero handle.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextData : OdTvIObject {
  /// <summary>
  /// Handle to the native text data, paired with this wrapper so the wrapper stays reachable during
  /// a native call. Dispose resets it to a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock for Dispose, so an explicit Dispose and the finalizer cannot both delete the
  /// native object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvTextData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvTextData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvTextData obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs Dispose, which deletes the native object when the inherited
  /// swigCMemOwn flag is set.
  /// </summary>
  ~OdTvTextData() {
    Dispose();
  }

  /// <summary>
  /// The first check skips the lock when there is no handle, and the second check repeats the test
  /// under the lock. With both, concurrent callers delete the native object at most once.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker){
          // Re-tested inside the lock because another thread may have cleared the handle or the
          // ownership flag between the outer test and acquiring the lock.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before delete_OdTvTextData, so a re-entrant Dispose during
            // deletion sees no ownership and skips the delete.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextData(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even when this wrapper never owned the native object, so later
      // accessors pass a null pointer and cannot reach a freed object.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    // This runs on every call, including repeats after the handle is already zero, and
    // base.Dispose then releases the state the base class holds.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The values are sent to native code as ints through (int) casts: kInherit is 0, kOn is 1 and
  /// kOff is 2, by C#'s default numbering. Reordering these members changes what native code
  /// receives.
  /// </summary>
  public enum StrokeState {
    kInherit,
    kOn,
    kOff
  }

  /// <summary>
  /// The native call writes its status into rc, and the returned point is wrapped with ownership
  /// true. The pending-exception check runs before the value is returned, so a native error
  /// surfaces as an exception, not as a bad point.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getPosition(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvTextData_getPosition__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as the overload above, but no status is reported, so a failed native call cannot
  /// be told apart from a real result unless it raised an exception.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d getPosition() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvTextData_getPosition__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPosition(Teigha.Core.OdGePoint3d position) {
    // OdGePoint3d.getCPtr turns a null position into a zero handle. How native code treats that is
    // decided on the native side.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setPosition(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getAlignmentPoint(ref OdTvResult rc) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvTextData_getAlignmentPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getAlignmentPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvTextData_getAlignmentPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setAlignmentPoint(Teigha.Core.OdGePoint3d alignment) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setAlignmentPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(alignment));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getNormal(ref OdTvResult rc) {
    // The returned vector is wrapped with ownership true, like the points from getPosition and
    // getAlignmentPoint.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvTextData_getNormal__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getNormal() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvTextData_getNormal__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setNormal(Teigha.Core.OdGeVector3d normal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is a plain double read straight from native code. The only error signal is rc or a
  /// pending exception.
  /// </summary>
  public virtual double getRotation(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getRotation__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRotation() {
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getRotation__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setRotation(double rotation) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setRotation(swigCPtr, rotation);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getString(ref OdTvResult rc) {
    // The string is marshalled from native code on return. With this overload, rc carries the
    // status.
    string ret = TV_GlobalsPINVOKE.OdTvTextData_getString__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getString() {
    string ret = TV_GlobalsPINVOKE.OdTvTextData_getString__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setString(string msg) {
    // msg is marshalled to native code as is. Any check for null or empty text happens natively.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setString(swigCPtr, msg);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyle.AlignmentType getAlignmentMode(ref OdTvResult rc) {
    // The native int is cast to AlignmentType without any range check, so an unknown native value
    // becomes an unnamed enum value instead of an error.
    OdTvTextStyle.AlignmentType ret = (OdTvTextStyle.AlignmentType)TV_GlobalsPINVOKE.OdTvTextData_getAlignmentMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyle.AlignmentType getAlignmentMode() {
    OdTvTextStyle.AlignmentType ret = (OdTvTextStyle.AlignmentType)TV_GlobalsPINVOKE.OdTvTextData_getAlignmentMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setAlignmentMode(OdTvTextStyle.AlignmentType alignMode) {
    // The enum goes to native code as its underlying int.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setAlignmentMode(swigCPtr, (int)alignMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyleDef getTextStyle(ref OdTvResult rc) {
    // The style definition is wrapped with ownership true. It is a separate managed object from
    // the one passed to setTextStyle.
    OdTvTextStyleDef ret = new OdTvTextStyleDef(TV_GlobalsPINVOKE.OdTvTextData_getTextStyle__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextStyleDef getTextStyle() {
    OdTvTextStyleDef ret = new OdTvTextStyleDef(TV_GlobalsPINVOKE.OdTvTextData_getTextStyle__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setTextStyle(OdTvTextStyleDef textStyle) {
    // The style passes through getCPtr, so a null textStyle reaches native code as a zero handle.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setTextStyle(swigCPtr, OdTvTextStyleDef.getCPtr(textStyle));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getTextSize(ref OdTvResult rc) {
    // Size, like width factor and rotation, passes as a raw double in both directions with no
    // managed-side limits.
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getTextSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getTextSize() {
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getTextSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setTextSize(double dSize) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setTextSize(swigCPtr, dSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getWidthFactor(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getWidthFactor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getWidthFactor() {
    double ret = TV_GlobalsPINVOKE.OdTvTextData_getWidthFactor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setWidthFactor(double widthFactor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setWidthFactor(swigCPtr, widthFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getNonRotatable(ref OdTvResult rc) {
    // The native result is marshalled to a bool, with the status written into rc.
    bool ret = TV_GlobalsPINVOKE.OdTvTextData_getNonRotatable__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getNonRotatable() {
    bool ret = TV_GlobalsPINVOKE.OdTvTextData_getNonRotatable__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setNonRotatable(bool bNonRotatable) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setNonRotatable(swigCPtr, bNonRotatable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setUnderlined(OdTvTextData.StrokeState underlined) {
    // Each decoration setter (underline, overline, strike) sends the StrokeState as an int. For
    // example, StrokeState.kOff goes out as 2.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setUnderlined(swigCPtr, (int)underlined);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getUnderlined(ref OdTvResult rc) {
    // The native int is cast back to StrokeState without validation. For example, 1 becomes kOn,
    // and a value outside 0 to 2 stays an unnamed enum value.
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getUnderlined__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getUnderlined() {
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getUnderlined__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOverlined(OdTvTextData.StrokeState overlined) {
    // Overline uses the same int encoding as underline, so kInherit goes out as 0.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setOverlined(swigCPtr, (int)overlined);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getOverlined(ref OdTvResult rc) {
    // The getter pairs for overline and strike follow the underline pattern: the ref overload
    // reports status, the parameterless one does not.
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getOverlined__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getOverlined() {
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getOverlined__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setStriked(OdTvTextData.StrokeState striked) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_setStriked(swigCPtr, (int)striked);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getStriked(ref OdTvResult rc) {
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getStriked__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTextData.StrokeState getStriked() {
    OdTvTextData.StrokeState ret = (OdTvTextData.StrokeState)TV_GlobalsPINVOKE.OdTvTextData_getStriked__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getBoundingPoints(OdTvPointArray array) {
    // Only the handle of the caller's array is passed to native code, so any points come back
    // through that array, and the return value carries just the status. A null array is sent as a
    // zero handle.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvTextData_getBoundingPoints(swigCPtr, OdTvPointArray.getCPtr(array));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
