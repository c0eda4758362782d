/*
 * Wraps a native grid-description object so that managed code can read and write its origin, two
 * points, two counts, type, style, cross size, minor-grid settings and minimum drawn cell area.
 * Each accessor passes the stored native handle and the converted arguments to a matching
 * TV_GlobalsPINVOKE entry point. It then checks SWIGPendingException and rethrows anything the
 * native call queued before returning. Most getters come in two forms: one reports a status
 * through a ref OdTvResult, the other returns only the value. Native memory is freed in Dispose,
 * called directly or by the finalizer, and only while this wrapper owns it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;

/// <summary>
/// Two pointers describe one native object: this class keeps the grid-typed pointer, while the base
/// class gets the pointer converted by OdTvGridData_SWIGUpcast in the constructor.
/// </summary>
public class OdTvGridData : OdTvIObject {
  /// <summary>
  /// Every grid call sends this handle to native code; Dispose sets it to zero, after which calls
  /// pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A per-instance lock so that the delete in Dispose runs at most once when an explicit Dispose
  /// and the finalizer thread overlap.
  /// </summary>
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGridData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGridData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGridData obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvGridData() {
    Dispose();
  }

  public override void Dispose() {
    // The outer checks skip the lock when there is nothing to free; the inner check repeats them
    // under the lock because another thread may have freed the object in between.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete, so a second caller that takes the lock next sees
        // false and skips.
        swigCMemOwn = false;
        TV_GlobalsPINVOKE.delete_OdTvGridData(swigCPtr);
      }
        }
        swigCMemOwn = false;
      }
      // The handle is reset even when this wrapper did not own the memory, so the wrapper no
      // longer points at the native object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class then releases its own upcast pointer under its own ownership flag.
    base.Dispose();
  }

  /// <summary>
  /// Sets every grid field in one native call; the points go across as native handles and the type
  /// as its int value.
  /// </summary>
  public virtual OdTvResult set(OdGePoint3d origin, OdGePoint3d firstPoint, OdGePoint3d secondPoint, int firstCount, int secondCount, OdTvGridData.Type type) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_set(swigCPtr, OdGePoint3d.getCPtr(origin), OdGePoint3d.getCPtr(firstPoint), OdGePoint3d.getCPtr(secondPoint), firstCount, secondCount, (int)type);
    // Native errors cannot cross the P/Invoke boundary as exceptions, so they are queued and
    // rethrown here; when that happens, ret is discarded.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three points are passed by handle, not as out parameters, so the caller must supply
  /// existing OdGePoint3d objects; the counts are out, and type is ref, so it must hold a value
  /// before the call.
  /// </summary>
  public virtual OdTvResult get(OdGePoint3d origin, OdGePoint3d firstPoint, OdGePoint3d secondPoint, out int firstCount, out int secondCount, ref OdTvGridData.Type type) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_get(swigCPtr, OdGePoint3d.getCPtr(origin), OdGePoint3d.getCPtr(firstPoint), OdGePoint3d.getCPtr(secondPoint), out firstCount, out secondCount, ref type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOrigin(OdGePoint3d origin) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setOrigin(swigCPtr, OdGePoint3d.getCPtr(origin));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getOrigin(ref OdTvResult rc) {
    // The native call returns a pointer to a point that the wrapper is told it owns (true), so
    // that point is freed when the returned OdGePoint3d is disposed.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getOrigin__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getOrigin() {
    // Same as the overload above but without a status code, so a failure shows up only through a
    // queued exception.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getOrigin__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFirstPoint(OdGePoint3d firstPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setFirstPoint(swigCPtr, OdGePoint3d.getCPtr(firstPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getFirstPoint(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getFirstPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getFirstPoint() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getFirstPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondPoint(OdGePoint3d secondPoint) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setSecondPoint(swigCPtr, OdGePoint3d.getCPtr(secondPoint));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getSecondPoint(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getSecondPoint__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getSecondPoint() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvGridData_getSecondPoint__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setFirstCount(int firstCount) {
    // The int is passed unchanged; this wrapper does no range check.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setFirstCount(swigCPtr, firstCount);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getFirstCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getFirstCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getFirstCount() {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getFirstCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondCount(int secondCount) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setSecondCount(swigCPtr, secondCount);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSecondCount(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getSecondCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getSecondCount() {
    int ret = TV_GlobalsPINVOKE.OdTvGridData_getSecondCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setType(OdTvGridData.Type type) {
    // The enum is sent as its int value, so kQuadratic goes across as 0 and kRadial as 1.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setType(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Type getType(ref OdTvResult rc) {
    // The returned int is cast back without validation; a value outside the enum, such as 5, still
    // casts and yields an unnamed Type.
    OdTvGridData.Type ret = (OdTvGridData.Type)TV_GlobalsPINVOKE.OdTvGridData_getType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Type getType() {
    OdTvGridData.Type ret = (OdTvGridData.Type)TV_GlobalsPINVOKE.OdTvGridData_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameter is named type but holds a Style; kLines is sent as 0 and kCrosses as 1.
  /// </summary>
  public virtual OdTvResult setStyle(OdTvGridData.Style type) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setStyle(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Style getStyle(ref OdTvResult rc) {
    OdTvGridData.Style ret = (OdTvGridData.Style)TV_GlobalsPINVOKE.OdTvGridData_getStyle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGridData.Style getStyle() {
    OdTvGridData.Style ret = (OdTvGridData.Style)TV_GlobalsPINVOKE.OdTvGridData_getStyle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The size is a signed byte, so values range from -128 to 127; a caller casting 200 gets
  /// (sbyte)200 = -56.
  /// </summary>
  public virtual OdTvResult setCrossesSize(sbyte size) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setCrossesSize(swigCPtr, size);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getCrossesSize(ref OdTvResult rc) {
    sbyte ret = TV_GlobalsPINVOKE.OdTvGridData_getCrossesSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual sbyte getCrossesSize() {
    sbyte ret = TV_GlobalsPINVOKE.OdTvGridData_getCrossesSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setMinorGridParams overload calls its own native entry point (_SWIG_0, _SWIG_1, _SWIG_2),
  /// so the divisor values used when arguments are omitted are decided on the native side, not
  /// here.
  /// </summary>
  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor, int xDivide, int yDivide) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_0(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor), xDivide, yDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits yDivide; only isEnable, the colour and xDivide cross to native code.
  /// </summary>
  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor, int xDivide) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_1(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor), xDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits both divisors.
  /// </summary>
  public virtual OdTvResult setMinorGridParams(bool isEnable, OdTvColorDef minorColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinorGridParams__SWIG_2(swigCPtr, isEnable, OdTvColorDef.getCPtr(minorColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// minorColor is passed by handle, not as an out parameter, so the caller supplies an existing
  /// OdTvColorDef; the flag and both divisors are out values.
  /// </summary>
  public virtual OdTvResult getMinorGridParams(out bool isEnable, OdTvColorDef minorColor, out int xDivide, out int yDivide) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_getMinorGridParams(swigCPtr, out isEnable, OdTvColorDef.getCPtr(minorColor), out xDivide, out yDivide);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rate is passed as a double with no check here; its meaning and allowed range are handled
  /// by the native side.
  /// </summary>
  public virtual OdTvResult setMinDrawCellArea(double cellAreaRate) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGridData_setMinDrawCellArea(swigCPtr, cellAreaRate);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMinDrawCellArea(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGridData_getMinDrawCellArea__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getMinDrawCellArea() {
    double ret = TV_GlobalsPINVOKE.OdTvGridData_getMinDrawCellArea__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The values are 0 and 1, which is what setStyle sends and getStyle casts back.
  /// </summary>
  public enum Style {
    kLines, 
    kCrosses
  }

  /// <summary>
  /// The values are 0 and 1, matching the int casts in set, setType and getType.
  /// </summary>
  public enum Type {
    kQuadratic, 
    kRadial
  }
}

}
