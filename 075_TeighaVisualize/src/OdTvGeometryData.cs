/*
 * Wraps one native visualization geometry object in a managed class that holds its native pointer
 * and sends each geometry operation through TV_GlobalsPINVOKE. Setters, getters, transforms and
 * copyTo pass swigCPtr and marshalled arguments to a single native entry point, then check the
 * pending-exception slot and rethrow before returning. The getAs methods view the same geometry as
 * a specific data type; when MemoryManager reports a current transaction, they give the owning
 * wrapper to that transaction and hand the caller a non-owning one. Dispose deletes the native
 * object only while this wrapper still owns it, under a per-instance lock, and the finalizer calls
 * the same Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// The state read and written by these methods lives in the native object, not in managed fields,
/// so two wrappers over the same pointer see the same color, layer, matrix and other settings.
/// </summary>
public class OdTvGeometryData : OdTvIObjectWithXdata {
  /// <summary>
  /// This is the native pointer used by this class's own entry points; HandleRef keeps the wrapper
  /// reachable for the length of each native call. Dispose replaces it with a zero handle, and
  /// Dispose tests for that zero on later calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Each instance has its own lock object, so it only serializes concurrent Dispose calls on this
  /// one wrapper and never blocks other instances.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native object; when it is false, the wrapper only
  /// borrows the pointer and someone else must release it. The attribute hides this constructor
  /// from editor completion lists.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGeometryData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGeometryData_SWIGUpcast(cPtr), cMemoryOwn) {
    // The pointer is kept exactly as given, while the base constructor receives the value from
    // OdTvGeometryData_SWIGUpcast; this class's native calls take the geometry pointer, not the
    // base-class one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// This accessor is used when a geometry object is an argument to a native call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGeometryData obj) {
    // A null wrapper becomes a zero pointer instead of a NullReferenceException. A disposed
    // wrapper also yields zero, because Dispose resets swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owning wrapper that was never disposed explicitly
  /// still deletes its native object when it is collected.
  /// </summary>
  ~OdTvGeometryData() {
    Dispose();
  }

  /// <summary>
  /// Dispose can be called more than once: the zero-handle test and the ownership flag make every
  /// call after the first skip the native delete. The base Dispose still runs each time.
  /// </summary>
  public override void Dispose() {
    // A zero handle means the wrapper is already disposed, so the delete and the handle reset are
    // both skipped.
    if(swigCPtr.Handle != IntPtr.Zero) {
      // A non-owning wrapper, for example one made with cMemoryOwn false, falls through to the
      // handle reset without deleting anything.
      if (swigCMemOwn) {
          // The checks outside the lock are a cheap fast path. The repeat inside the lock stops
          // two threads that both passed them from calling the native delete twice.
          lock (locker) {
   	      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // The flag is cleared before the delete, so the object counts as released even if
              // delete_OdTvGeometryData throws.
              swigCMemOwn = false;
              // This is the only place in this class that frees the native object.
              TV_GlobalsPINVOKE.delete_OdTvGeometryData(swigCPtr);
            }
          }
          // The flag is cleared again after the lock, so it is false on every path out of the
          // ownership branch.
          swigCMemOwn = false;
      }
// The handle is zeroed whether or not this wrapper owned the object, so later getCPtr calls return
// zero rather than a pointer that may no longer be valid.
swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    // Once cleanup has run, the collector does not need to repeat it through the finalizer.
    GC.SuppressFinalize(this);
    // Base cleanup runs last, after this class has let go of its own pointer.
    base.Dispose();
  }

  /// <summary>
  /// kPolylines through kText are distinct powers of two (2, 4, 8, 16, 32), so they can be combined
  /// with the | operator; for example, kEdges | kFaces is 4 + 8 = 12. kAll is 1 and kNone is 0, and
  /// neither is a union of the other members.
  /// </summary>
  public enum GeometryTypes {
    kNone = 0,
    kAll = 1,
    kPolylines = 2,
    kEdges = 4,
    kFaces = 8,
    kVertices = 16,
    kText = 32
  }

  /// <summary>
  /// The members take the implicit values 0, 1 and 2. setTargetDisplayMode sends the int value and
  /// the getters cast the native int back, so reordering or inserting members would change which
  /// mode is sent and read.
  /// </summary>
  public enum TargetDisplayMode {
    kEveryWhere,
    kWireframe,
    kRender
  }

  /// <summary>
  /// Most getters come in two overloads. This one lets the native side write a status into rc; the
  /// overload without rc gives no status. Both throw if the native call left a pending exception.
  /// </summary>
  public virtual OdTvGeometryDataType getType(ref OdTvResult rc) {
    // The native int is cast straight to OdTvGeometryDataType with no range check, so a number the
    // enum does not name comes through as an unnamed enum value.
    OdTvGeometryDataType ret = (OdTvGeometryDataType)TV_GlobalsPINVOKE.OdTvGeometryData_getType__SWIG_0(swigCPtr, ref rc);
    // This check runs after the native call and the cast. If an exception is pending, Retrieve's
    // exception is thrown and ret is discarded.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a separate native entry point that takes no status argument; the same
  /// post-call exception check follows.
  /// </summary>
  public virtual OdTvGeometryDataType getType() {
    OdTvGeometryDataType ret = (OdTvGeometryDataType)TV_GlobalsPINVOKE.OdTvGeometryData_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a new OdTvEntityId wrapper created as owner (true) of the native id value it
  /// wraps, separate from this geometry's own pointer.
  /// </summary>
  public virtual OdTvEntityId getParentEntity(ref OdTvResult rc) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvGeometryData_getParentEntity__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same owning wrapper as the rc overload, but from the native entry point without a status
  /// argument.
  /// </summary>
  public virtual OdTvEntityId getParentEntity() {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvGeometryData_getParentEntity__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// geomType is a ushort passed through unchanged, while getColor takes the GeometryTypes enum. A
  /// combined value such as (ushort)(kEdges | kFaces) = 12 fits easily, since the largest member is
  /// 32.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color, ushort geomType) {
    // The native status is cast to OdTvResult and returned. Setters in this class report status
    // through their return value rather than through a ref parameter.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setColor__SWIG_0(swigCPtr, OdTvColorDef.getCPtr(color), geomType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a distinct native entry point that receives no geometry-type argument at
  /// all.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setColor__SWIG_1(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getColor has three overloads: with a geometry type and rc, with a geometry type only, and with
  /// neither. The enum is cast to int for the native call, so kFaces is sent as 8.
  /// </summary>
  public virtual OdTvColorDef getColor(OdTvGeometryData.GeometryTypes geomType, ref OdTvResult rc) {
    // The returned color is a new owning OdTvColorDef wrapper, built on every call.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGeometryData_getColor__SWIG_0(swigCPtr, (int)geomType, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload is the same as the one above, without a status; the enum is still sent as its
  /// int value.
  /// </summary>
  public virtual OdTvColorDef getColor(OdTvGeometryData.GeometryTypes geomType) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGeometryData_getColor__SWIG_1(swigCPtr, (int)geomType), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has no geometry-type argument and reaches its own native entry point.
  /// </summary>
  public virtual OdTvColorDef getColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGeometryData_getColor__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The line-weight definition is passed as its native pointer and the status is returned; setters
  /// have no rc variant.
  /// </summary>
  public virtual OdTvResult setLineWeight(OdTvLineWeightDef lw) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setLineWeight(swigCPtr, OdTvLineWeightDef.getCPtr(lw));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a new owning OdTvLineWeightDef, and rc receives the native status.
  /// </summary>
  public virtual OdTvLineWeightDef getLineWeight(ref OdTvResult rc) {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLineWeight__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the same setting with no status.
  /// </summary>
  public virtual OdTvLineWeightDef getLineWeight() {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLineWeight__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The linetype definition is passed by native pointer; only the returned OdTvResult shows
  /// whether the native side accepted it.
  /// </summary>
  public virtual OdTvResult setLinetype(OdTvLinetypeDef lt) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setLinetype(swigCPtr, OdTvLinetypeDef.getCPtr(lt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh owning OdTvLinetypeDef wrapper, and rc carries the status.
  /// </summary>
  public virtual OdTvLinetypeDef getLinetype(ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLinetype__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the linetype without a status.
  /// </summary>
  public virtual OdTvLinetypeDef getLinetype() {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLinetype__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double reaches native code unchanged. No range check is made here, so zero or negative
  /// scales are not rejected on the managed side.
  /// </summary>
  public virtual OdTvResult setLinetypeScale(double linetypeScale) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setLinetypeScale(swigCPtr, linetypeScale);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale is returned straight from native code as a double, and rc additionally receives the
  /// status.
  /// </summary>
  public virtual double getLinetypeScale(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvGeometryData_getLinetypeScale__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the scale without a status.
  /// </summary>
  public virtual double getLinetypeScale() {
    double ret = TV_GlobalsPINVOKE.OdTvGeometryData_getLinetypeScale__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The layer definition is passed by native pointer, and the status is returned.
  /// </summary>
  public virtual OdTvResult setLayer(OdTvLayerDef layer) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setLayer(swigCPtr, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a new owning OdTvLayerDef wrapper, and rc receives the status.
  /// </summary>
  public virtual OdTvLayerDef getLayer(ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLayer__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the layer without a status.
  /// </summary>
  public virtual OdTvLayerDef getLayer() {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvGeometryData_getLayer__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The visibility definition is passed by native pointer, and the native status is returned
  /// unchanged.
  /// </summary>
  public virtual OdTvResult setVisibility(OdTvVisibilityDef visible) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setVisibility(swigCPtr, OdTvVisibilityDef.getCPtr(visible));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a new owning OdTvVisibilityDef wrapper, and rc carries the status.
  /// </summary>
  public virtual OdTvVisibilityDef getVisibility(ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvGeometryData_getVisibility__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads visibility without a status.
  /// </summary>
  public virtual OdTvVisibilityDef getVisibility() {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvGeometryData_getVisibility__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The transparency definition is passed by native pointer, and the status is returned.
  /// </summary>
  public virtual OdTvResult setTransparency(OdTvTransparencyDef transparency) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setTransparency(swigCPtr, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is a new owning OdTvTransparencyDef wrapper, and rc receives the status.
  /// </summary>
  public virtual OdTvTransparencyDef getTransparency(ref OdTvResult rc) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvGeometryData_getTransparency__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads transparency without a status.
  /// </summary>
  public virtual OdTvTransparencyDef getTransparency() {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvGeometryData_getTransparency__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The database is returned as a new owning OdTvDatabaseId wrapper, and rc receives the status.
  /// </summary>
  public virtual OdTvDatabaseId getDatabase(ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvGeometryData_getDatabase__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload gives the same database id result without a status.
  /// </summary>
  public virtual OdTvDatabaseId getDatabase() {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvGeometryData_getDatabase__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, so kRender is sent as 2. Values outside 0 to 2 are not rejected here.
  /// </summary>
  public virtual OdTvResult setTargetDisplayMode(OdTvGeometryData.TargetDisplayMode targetMode) {
    // Unlike getTargetDisplayMode, this setter gives no rc overload; the OdTvResult return value
    // is its only status.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setTargetDisplayMode(swigCPtr, (int)targetMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast back to TargetDisplayMode unchecked, so an unknown value arrives as an
  /// unnamed member rather than an error.
  /// </summary>
  public virtual OdTvGeometryData.TargetDisplayMode getTargetDisplayMode(ref OdTvResult rc) {
    OdTvGeometryData.TargetDisplayMode ret = (OdTvGeometryData.TargetDisplayMode)TV_GlobalsPINVOKE.OdTvGeometryData_getTargetDisplayMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the same mode without a status.
  /// </summary>
  public virtual OdTvGeometryData.TargetDisplayMode getTargetDisplayMode() {
    OdTvGeometryData.TargetDisplayMode ret = (OdTvGeometryData.TargetDisplayMode)TV_GlobalsPINVOKE.OdTvGeometryData_getTargetDisplayMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The target entity id is passed as its native pointer, and the returned geometry-data id is
  /// wrapped as owner; rc receives the status.
  /// </summary>
  public virtual OdTvGeometryDataId copyTo(OdTvEntityId targetEntityId, ref OdTvResult rc) {
    // OdTvEntityId.getCPtr supplies the pointer of the target id, so targetEntityId is only read
    // here and stays with the caller.
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryData_copyTo__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(targetEntityId), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload makes the same copyTo call without a status.
  /// </summary>
  public virtual OdTvGeometryDataId copyTo(OdTvEntityId targetEntityId) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryData_copyTo__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(targetEntityId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three doubles pass through unchanged, with no validation on the managed side.
  /// </summary>
  public virtual OdTvResult rotate(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_rotate(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes an axis vector, an angle and a center point.
  /// </summary>
  public virtual OdTvResult rotateAxis(OdGeVector3d aVector, double ang, OdGePoint3d center) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_rotateAxis__SWIG_0(swigCPtr, OdGeVector3d.getCPtr(aVector), ang, OdGePoint3d.getCPtr(center));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a center, a separate native entry point receives only the axis vector and angle.
  /// </summary>
  public virtual OdTvResult rotateAxis(OdGeVector3d aVector, double ang) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_rotateAxis__SWIG_1(swigCPtr, OdGeVector3d.getCPtr(aVector), ang);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// translate takes either three components or one vector, and both forms return the native
  /// status.
  /// </summary>
  public virtual OdTvResult translate(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_translate__SWIG_0(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vector form passes the OdGeVector3d by native pointer, so the caller keeps ownership of
  /// it.
  /// </summary>
  public virtual OdTvResult translate(OdGeVector3d aVector) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_translate__SWIG_1(swigCPtr, OdGeVector3d.getCPtr(aVector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale factors go to native code as given; a zero factor is not caught here.
  /// </summary>
  public virtual OdTvResult scale(double x, double y, double z) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_scale(swigCPtr, x, y, z);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix is passed by native pointer and the status returned. setModelingMatrix and
  /// appendModelingMatrix reach different native entry points.
  /// </summary>
  public virtual OdTvResult setModelingMatrix(OdGeMatrix3d matrix) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_setModelingMatrix(swigCPtr, OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new owning OdGeMatrix3d wrapper, and rc receives the status.
  /// </summary>
  public virtual OdGeMatrix3d getModelingMatrix(ref OdTvResult rc) {
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGeometryData_getModelingMatrix__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload reads the matrix without a status and also returns a fresh owning wrapper.
  /// </summary>
  public virtual OdGeMatrix3d getModelingMatrix() {
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGeometryData_getModelingMatrix__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call takes the matrix by pointer and returns a status; this wrapper adds no logic
  /// around it.
  /// </summary>
  public virtual OdTvResult appendModelingMatrix(OdGeMatrix3d matrix) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGeometryData_appendModelingMatrix(swigCPtr, OdGeMatrix3d.getCPtr(matrix));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every getAs method follows the same steps. It reads the current MemoryManager transaction,
  /// calls native code for a pointer, returns null for a zero pointer, and otherwise decides who
  /// owns the result. The exception check comes last.
  /// </summary>
  public virtual OdTvPolylineData getAsPolyline(ref OdTvResult rc) {
    // The transaction is read once, before the native call. A null transaction means none is
    // active, and the caller becomes the owner of the result.
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    // ret1 is the raw native pointer to the polyline view of this geometry, and rc receives the
    // native status.
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPolyline__SWIG_0(swigCPtr, ref rc);
    OdTvPolylineData ret = null;
    // A zero pointer leaves ret null. No exception is raised for that case unless the native call
    // also left one pending, so callers must test for null.
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        // With a transaction active, an owning wrapper is registered with the transaction, and
        // releasing the native object is tied to that transaction's wrapper.
        memTransaction.AddObject (new OdTvPolylineData (ret1, true));
        // The caller gets a second wrapper over the same pointer, built with false, so disposing
        // it never deletes the native object.
        ret = new OdTvPolylineData (ret1, false);
      } else {
        // Without a transaction, the caller's wrapper owns the pointer and deletes the native
        // object when it is disposed.
        ret = new OdTvPolylineData (ret1, true);
      }
    }
    // The exception check runs after ownership is settled, so in the transaction case the owning
    // wrapper is already registered even if this line throws.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has the same ownership steps with no status; only the native entry point
  /// differs.
  /// </summary>
  public virtual OdTvPolylineData getAsPolyline() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPolyline__SWIG_1(swigCPtr);
    OdTvPolylineData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvPolylineData (ret1, true));
        ret = new OdTvPolylineData (ret1, false);
      } else {
        ret = new OdTvPolylineData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle view, with the same ownership rules as getAsPolyline. A zero native pointer
  /// gives null, and rc carries the status.
  /// </summary>
  public virtual OdTvCircleData getAsCircle(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircle__SWIG_0(swigCPtr, ref rc);
    OdTvCircleData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleData (ret1, true));
        ret = new OdTvCircleData (ret1, false);
      } else {
        ret = new OdTvCircleData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle view without a status; a transaction, if active, still receives the owning
  /// wrapper.
  /// </summary>
  public virtual OdTvCircleData getAsCircle() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircle__SWIG_1(swigCPtr);
    OdTvCircleData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleData (ret1, true));
        ret = new OdTvCircleData (ret1, false);
      } else {
        ret = new OdTvCircleData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle-arc view. With a transaction, two wrappers share one pointer, and only the
  /// transaction's wrapper is an owner.
  /// </summary>
  public virtual OdTvCircleArcData getAsCircleArc(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircleArc__SWIG_0(swigCPtr, ref rc);
    OdTvCircleArcData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleArcData (ret1, true));
        ret = new OdTvCircleArcData (ret1, false);
      } else {
        ret = new OdTvCircleArcData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle-arc view without a status; the same null and ownership handling applies.
  /// </summary>
  public virtual OdTvCircleArcData getAsCircleArc() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircleArc__SWIG_1(swigCPtr);
    OdTvCircleArcData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleArcData (ret1, true));
        ret = new OdTvCircleArcData (ret1, false);
      } else {
        ret = new OdTvCircleArcData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle-wedge view, with the same steps: transaction lookup, native call, null on
  /// zero, then the ownership split.
  /// </summary>
  public virtual OdTvCircleWedgeData getAsCircleWedge(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircleWedge__SWIG_0(swigCPtr, ref rc);
    OdTvCircleWedgeData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleWedgeData (ret1, true));
        ret = new OdTvCircleWedgeData (ret1, false);
      } else {
        ret = new OdTvCircleWedgeData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the circle-wedge view without a status.
  /// </summary>
  public virtual OdTvCircleWedgeData getAsCircleWedge() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCircleWedge__SWIG_1(swigCPtr);
    OdTvCircleWedgeData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCircleWedgeData (ret1, true));
        ret = new OdTvCircleWedgeData (ret1, false);
      } else {
        ret = new OdTvCircleWedgeData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the ellipse view. If no transaction is active, the returned wrapper is the sole owner.
  /// </summary>
  public virtual OdTvEllipseData getAsEllipse(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsEllipse__SWIG_0(swigCPtr, ref rc);
    OdTvEllipseData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEllipseData (ret1, true));
        ret = new OdTvEllipseData (ret1, false);
      } else {
        ret = new OdTvEllipseData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the ellipse view without a status; a zero pointer still yields null.
  /// </summary>
  public virtual OdTvEllipseData getAsEllipse() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsEllipse__SWIG_1(swigCPtr);
    OdTvEllipseData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEllipseData (ret1, true));
        ret = new OdTvEllipseData (ret1, false);
      } else {
        ret = new OdTvEllipseData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the elliptic-arc view, with rc carrying the native status and ownership following the
  /// current transaction.
  /// </summary>
  public virtual OdTvEllipticArcData getAsEllipticArc(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsEllipticArc__SWIG_0(swigCPtr, ref rc);
    OdTvEllipticArcData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEllipticArcData (ret1, true));
        ret = new OdTvEllipticArcData (ret1, false);
      } else {
        ret = new OdTvEllipticArcData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the elliptic-arc view without a status.
  /// </summary>
  public virtual OdTvEllipticArcData getAsEllipticArc() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsEllipticArc__SWIG_1(swigCPtr);
    OdTvEllipticArcData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEllipticArcData (ret1, true));
        ret = new OdTvEllipticArcData (ret1, false);
      } else {
        ret = new OdTvEllipticArcData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the polygon view. The transaction, read before the native call, decides whether the
  /// caller's wrapper owns the pointer.
  /// </summary>
  public virtual OdTvPolygonData getAsPolygon(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPolygon__SWIG_0(swigCPtr, ref rc);
    OdTvPolygonData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvPolygonData (ret1, true));
        ret = new OdTvPolygonData (ret1, false);
      } else {
        ret = new OdTvPolygonData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the polygon view without a status.
  /// </summary>
  public virtual OdTvPolygonData getAsPolygon() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPolygon__SWIG_1(swigCPtr);
    OdTvPolygonData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvPolygonData (ret1, true));
        ret = new OdTvPolygonData (ret1, false);
      } else {
        ret = new OdTvPolygonData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the shell view. With a transaction, disposing the returned wrapper does not delete the
  /// native shell.
  /// </summary>
  public virtual OdTvShellData getAsShell(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsShell__SWIG_0(swigCPtr, ref rc);
    OdTvShellData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvShellData (ret1, true));
        ret = new OdTvShellData (ret1, false);
      } else {
        ret = new OdTvShellData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the shell view without a status, with the same null and ownership handling.
  /// </summary>
  public virtual OdTvShellData getAsShell() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsShell__SWIG_1(swigCPtr);
    OdTvShellData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvShellData (ret1, true));
        ret = new OdTvShellData (ret1, false);
      } else {
        ret = new OdTvShellData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the brep view, following the same transaction-based ownership as the other getAs
  /// methods.
  /// </summary>
  public virtual OdTvBrepData getAsBrep(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsBrep__SWIG_0(swigCPtr, ref rc);
    OdTvBrepData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvBrepData (ret1, true));
        ret = new OdTvBrepData (ret1, false);
      } else {
        ret = new OdTvBrepData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the brep view without a status.
  /// </summary>
  public virtual OdTvBrepData getAsBrep() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsBrep__SWIG_1(swigCPtr);
    OdTvBrepData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvBrepData (ret1, true));
        ret = new OdTvBrepData (ret1, false);
      } else {
        ret = new OdTvBrepData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the mesh view. A null return means the native call produced a zero pointer.
  /// </summary>
  public virtual OdTvMeshData getAsMesh(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsMesh__SWIG_0(swigCPtr, ref rc);
    OdTvMeshData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvMeshData (ret1, true));
        ret = new OdTvMeshData (ret1, false);
      } else {
        ret = new OdTvMeshData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the mesh view without a status.
  /// </summary>
  public virtual OdTvMeshData getAsMesh() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsMesh__SWIG_1(swigCPtr);
    OdTvMeshData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvMeshData (ret1, true));
        ret = new OdTvMeshData (ret1, false);
      } else {
        ret = new OdTvMeshData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the sphere view. With a transaction, an owning wrapper goes to the transaction and a
  /// borrowing one is returned.
  /// </summary>
  public virtual OdTvSphereData getAsSphere(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsSphere__SWIG_0(swigCPtr, ref rc);
    OdTvSphereData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvSphereData (ret1, true));
        ret = new OdTvSphereData (ret1, false);
      } else {
        ret = new OdTvSphereData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the sphere view without a status.
  /// </summary>
  public virtual OdTvSphereData getAsSphere() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsSphere__SWIG_1(swigCPtr);
    OdTvSphereData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvSphereData (ret1, true));
        ret = new OdTvSphereData (ret1, false);
      } else {
        ret = new OdTvSphereData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the cylinder view, with rc carrying the status and the usual ownership split.
  /// </summary>
  public virtual OdTvCylinderData getAsCylinder(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCylinder__SWIG_0(swigCPtr, ref rc);
    OdTvCylinderData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCylinderData (ret1, true));
        ret = new OdTvCylinderData (ret1, false);
      } else {
        ret = new OdTvCylinderData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the cylinder view without a status.
  /// </summary>
  public virtual OdTvCylinderData getAsCylinder() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsCylinder__SWIG_1(swigCPtr);
    OdTvCylinderData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvCylinderData (ret1, true));
        ret = new OdTvCylinderData (ret1, false);
      } else {
        ret = new OdTvCylinderData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the box view. Without a transaction, the caller must dispose the returned wrapper to
  /// free the native object.
  /// </summary>
  public virtual OdTvBoxData getAsBox(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsBox__SWIG_0(swigCPtr, ref rc);
    OdTvBoxData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvBoxData (ret1, true));
        ret = new OdTvBoxData (ret1, false);
      } else {
        ret = new OdTvBoxData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the box view without a status.
  /// </summary>
  public virtual OdTvBoxData getAsBox() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsBox__SWIG_1(swigCPtr);
    OdTvBoxData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvBoxData (ret1, true));
        ret = new OdTvBoxData (ret1, false);
      } else {
        ret = new OdTvBoxData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the text view, with the same steps and null handling as the other getAs methods.
  /// </summary>
  public virtual OdTvTextData getAsText(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsText__SWIG_0(swigCPtr, ref rc);
    OdTvTextData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvTextData (ret1, true));
        ret = new OdTvTextData (ret1, false);
      } else {
        ret = new OdTvTextData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the text view without a status.
  /// </summary>
  public virtual OdTvTextData getAsText() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsText__SWIG_1(swigCPtr);
    OdTvTextData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvTextData (ret1, true));
        ret = new OdTvTextData (ret1, false);
      } else {
        ret = new OdTvTextData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the NURBS view. A zero pointer gives null, and a pending native exception is thrown
  /// after any transaction registration.
  /// </summary>
  public virtual OdTvNurbsData getAsNurbs(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsNurbs__SWIG_0(swigCPtr, ref rc);
    OdTvNurbsData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvNurbsData (ret1, true));
        ret = new OdTvNurbsData (ret1, false);
      } else {
        ret = new OdTvNurbsData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the NURBS view without a status.
  /// </summary>
  public virtual OdTvNurbsData getAsNurbs() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsNurbs__SWIG_1(swigCPtr);
    OdTvNurbsData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvNurbsData (ret1, true));
        ret = new OdTvNurbsData (ret1, false);
      } else {
        ret = new OdTvNurbsData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the infinite-line view, with the same ownership rules.
  /// </summary>
  public virtual OdTvInfiniteLineData getAsInfiniteLine(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsInfiniteLine__SWIG_0(swigCPtr, ref rc);
    OdTvInfiniteLineData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvInfiniteLineData (ret1, true));
        ret = new OdTvInfiniteLineData (ret1, false);
      } else {
        ret = new OdTvInfiniteLineData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the infinite-line view without a status.
  /// </summary>
  public virtual OdTvInfiniteLineData getAsInfiniteLine() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsInfiniteLine__SWIG_1(swigCPtr);
    OdTvInfiniteLineData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvInfiniteLineData (ret1, true));
        ret = new OdTvInfiniteLineData (ret1, false);
      } else {
        ret = new OdTvInfiniteLineData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the raster-image view. With a transaction, the returned wrapper only borrows the
  /// pointer.
  /// </summary>
  public virtual OdTvRasterImageData getAsRasterImage(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsRasterImage__SWIG_0(swigCPtr, ref rc);
    OdTvRasterImageData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvRasterImageData (ret1, true));
        ret = new OdTvRasterImageData (ret1, false);
      } else {
        ret = new OdTvRasterImageData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the raster-image view without a status.
  /// </summary>
  public virtual OdTvRasterImageData getAsRasterImage() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsRasterImage__SWIG_1(swigCPtr);
    OdTvRasterImageData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvRasterImageData (ret1, true));
        ret = new OdTvRasterImageData (ret1, false);
      } else {
        ret = new OdTvRasterImageData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the point-cloud view, using the same transaction-dependent ownership.
  /// </summary>
  public virtual OdTvPointCloudData getAsPointCloud(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPointCloud__SWIG_0(swigCPtr, ref rc);
    OdTvPointCloudData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvPointCloudData (ret1, true));
        ret = new OdTvPointCloudData (ret1, false);
      } else {
        ret = new OdTvPointCloudData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the point-cloud view without a status.
  /// </summary>
  public virtual OdTvPointCloudData getAsPointCloud() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsPointCloud__SWIG_1(swigCPtr);
    OdTvPointCloudData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvPointCloudData (ret1, true));
        ret = new OdTvPointCloudData (ret1, false);
      } else {
        ret = new OdTvPointCloudData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the grid view; rc receives the status and a zero pointer yields null.
  /// </summary>
  public virtual OdTvGridData getAsGrid(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsGrid__SWIG_0(swigCPtr, ref rc);
    OdTvGridData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvGridData (ret1, true));
        ret = new OdTvGridData (ret1, false);
      } else {
        ret = new OdTvGridData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the grid view without a status.
  /// </summary>
  public virtual OdTvGridData getAsGrid() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsGrid__SWIG_1(swigCPtr);
    OdTvGridData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvGridData (ret1, true));
        ret = new OdTvGridData (ret1, false);
      } else {
        ret = new OdTvGridData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the colored-shape view, with the same null and ownership handling.
  /// </summary>
  public virtual OdTvColoredShapeData getAsColoredShape(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsColoredShape__SWIG_0(swigCPtr, ref rc);
    OdTvColoredShapeData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvColoredShapeData (ret1, true));
        ret = new OdTvColoredShapeData (ret1, false);
      } else {
        ret = new OdTvColoredShapeData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the colored-shape view without a status.
  /// </summary>
  public virtual OdTvColoredShapeData getAsColoredShape() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsColoredShape__SWIG_1(swigCPtr);
    OdTvColoredShapeData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvColoredShapeData (ret1, true));
        ret = new OdTvColoredShapeData (ret1, false);
      } else {
        ret = new OdTvColoredShapeData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getAsSubEntity has three overloads: with mode and rc, with mode only, and with neither. The
  /// result is an OdTvEntity rather than a data view, but it follows the same transaction ownership
  /// rules.
  /// </summary>
  public virtual OdTvEntity getAsSubEntity(OpenMode mode, ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    // The OpenMode value is cast to int for the native call and is not checked on the managed
    // side.
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsSubEntity__SWIG_0(swigCPtr, (int)mode, ref rc);
    OdTvEntity ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEntity (ret1, true));
        ret = new OdTvEntity (ret1, false);
      } else {
        ret = new OdTvEntity (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload passes the mode without a status and uses the same ownership split.
  /// </summary>
  public virtual OdTvEntity getAsSubEntity(OpenMode mode) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsSubEntity__SWIG_1(swigCPtr, (int)mode);
    OdTvEntity ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEntity (ret1, true));
        ret = new OdTvEntity (ret1, false);
      } else {
        ret = new OdTvEntity (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has no mode argument and calls a third native entry point that takes only the
  /// geometry pointer.
  /// </summary>
  public virtual OdTvEntity getAsSubEntity() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsSubEntity__SWIG_2(swigCPtr);
    OdTvEntity ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvEntity (ret1, true));
        ret = new OdTvEntity (ret1, false);
      } else {
        ret = new OdTvEntity (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the insert view. A transaction, when present, owns the native object, and the caller
  /// gets a borrowing wrapper.
  /// </summary>
  public virtual OdTvInsertData getAsInsert(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsInsert__SWIG_0(swigCPtr, ref rc);
    OdTvInsertData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvInsertData (ret1, true));
        ret = new OdTvInsertData (ret1, false);
      } else {
        ret = new OdTvInsertData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the insert view without a status.
  /// </summary>
  public virtual OdTvInsertData getAsInsert() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsInsert__SWIG_1(swigCPtr);
    OdTvInsertData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvInsertData (ret1, true));
        ret = new OdTvInsertData (ret1, false);
      } else {
        ret = new OdTvInsertData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the RCS point-cloud view, with the same transaction-based ownership and a null result
  /// for a zero pointer.
  /// </summary>
  public virtual OdTvRcsPointCloudData getAsRcsPointCloud(ref OdTvResult rc) {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsRcsPointCloud__SWIG_0(swigCPtr, ref rc);
    OdTvRcsPointCloudData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvRcsPointCloudData (ret1, true));
        ret = new OdTvRcsPointCloudData (ret1, false);
      } else {
        ret = new OdTvRcsPointCloudData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the RCS point-cloud view without a status; it ends the set of getAs methods, all of
  /// which share this pattern.
  /// </summary>
  public virtual OdTvRcsPointCloudData getAsRcsPointCloud() {
    var memTransaction = MemoryManager.GetMemoryManager ().GetCurrentTransaction ();
    IntPtr ret1 = TV_GlobalsPINVOKE.OdTvGeometryData_getAsRcsPointCloud__SWIG_1(swigCPtr);
    OdTvRcsPointCloudData ret = null;
    if ( IntPtr.Zero != ret1 ) {
      if ( memTransaction != null ) {
        memTransaction.AddObject (new OdTvRcsPointCloudData (ret1, true));
        ret = new OdTvRcsPointCloudData (ret1, false);
      } else {
        ret = new OdTvRcsPointCloudData (ret1, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
