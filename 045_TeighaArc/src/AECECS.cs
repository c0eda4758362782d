/*
 * Wraps a native 3D transform that also carries an origin and three axis vectors, and keeps its
 * pointer together with an ownership flag. Every method passes that pointer and the handles of its
 * arguments to a static function on CyneNix, then rethrows any error the native side left pending.
 * Constructors, static factories, Mul, inverse(), getCsOrigin and the two 2D conversions return
 * wrappers that own their native memory. The set..., multiply-in-place, invert, Assign,
 * axis-getter and field-accessor calls return non-owning wrappers. Dispose or the finalizer
 * deletes the native object only when the flag is set, then zeroes the handle so a later Dispose
 * does nothing.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECECS : IDisposable {
  /// <summary>
  /// Native pointer for this wrapper. HandleRef keeps the wrapper from being collected while a
  /// native call that received it is still running. It is reset to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so the delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Adopts an existing pointer without creating anything. Pass cMemoryOwn true only for the single
  /// wrapper that should delete it: two owning wrappers on one pointer would both call
  /// delete_AECECS.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECECS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null where a native argument is
  /// expected. The handle's target is also null, so it keeps nothing alive.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECECS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. Passing false
  /// marks the call as coming from the finalizer.
  /// </summary>
  ~AECECS() {
    Dispose(false);
  }

  /// <summary>
  /// Releases the native object now instead of waiting for the finalizer, which is then cancelled.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls on one wrapper, so the ownership check and the
    // delete cannot interleave.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a repeated call through this path
          // finds nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECECS(swigCPtr);
        }
        // The handle is zeroed whether or not the wrapper owned the object. A second Dispose skips
        // the whole block, and any later method call passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The chained constructor creates the native object and takes ownership before this body checks
  /// for a native error. If it throws, the finalizer can still delete the pointer it adopted.
  /// </summary>
  public AECECS() : this(CyneNix.new_AECECS__SWIG_0(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned object from m. Only m's handle is passed, so m stays owned by the caller.
  /// </summary>
  public AECECS(Teigha.Core.OdGeMatrix3d m) : this(CyneNix.new_AECECS__SWIG_1(Teigha.Core.OdGeMatrix3d.getCPtr(m)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned object from an origin and three axis vectors, each passed by handle.
  /// </summary>
  public AECECS(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d xAxis, Teigha.Core.OdGeVector3d yAxis, Teigha.Core.OdGeVector3d zAxis) : this(CyneNix.new_AECECS__SWIG_2(Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(xAxis), Teigha.Core.OdGeVector3d.getCPtr(yAxis), Teigha.Core.OdGeVector3d.getCPtr(zAxis)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECECS setToIdentity() {
    // The result wraps whatever pointer the native call returns but does not own it. Disposing it
    // frees nothing, so this object is still the one to dispose.
    AECECS ret = new AECECS(CyneNix.AECECS_setToIdentity(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overloads with and without a tolerance call separate native entry points; the check itself
  /// happens on the native side.
  /// </summary>
  public void validateZero(Teigha.Core.OdGeTol tol) {
    CyneNix.AECECS_validateZero__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void validateZero() {
    CyneNix.AECECS_validateZero__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECECS Mul(AECECS matrix) {
    // Unlike preMultBy and postMultBy, this returns a new owning wrapper. Dispose it, or its
    // native memory waits for the finalizer.
    AECECS ret = new AECECS(CyneNix.AECECS_Mul__SWIG_0(swigCPtr, AECECS.getCPtr(matrix)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS preMultBy(AECECS leftSide) {
    // Both operands go by handle and the returned wrapper does not own its pointer. A null
    // leftSide is sent as a zero pointer.
    AECECS ret = new AECECS(CyneNix.AECECS_preMultBy(swigCPtr, AECECS.getCPtr(leftSide)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS postMultBy(AECECS rightSide) {
    AECECS ret = new AECECS(CyneNix.AECECS_postMultBy(swigCPtr, AECECS.getCPtr(rightSide)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToProduct(AECECS m1, AECECS m2) {
    // Both factors go by handle; the non-owning result can be used for chained calls without a
    // second dispose.
    AECECS ret = new AECECS(CyneNix.AECECS_setToProduct(swigCPtr, AECECS.getCPtr(m1), AECECS.getCPtr(m2)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS invert() {
    // Differs from inverse() below in ownership: this result is non-owning, while inverse()
    // returns a wrapper that must be disposed.
    AECECS ret = new AECECS(CyneNix.AECECS_invert(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isSingular(Teigha.Core.OdGeTol tol) {
    // With a tolerance the check uses tol; the overload without one calls a separate native
    // function.
    bool ret = CyneNix.AECECS_isSingular__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isSingular() {
    bool ret = CyneNix.AECECS_isSingular__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(AECECS matrix) {
    // Compares through the native equality operator with no tolerance argument; isEqualTo below
    // takes one.
    bool ret = CyneNix.AECECS_IsEqual(swigCPtr, AECECS.getCPtr(matrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(AECECS matrix) {
    bool ret = CyneNix.AECECS_IsNotEqual(swigCPtr, AECECS.getCPtr(matrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEqualTo(AECECS matrix, Teigha.Core.OdGeTol tol) {
    // Tolerance comparison against matrix, with tol passed by handle to the native call.
    bool ret = CyneNix.AECECS_isEqualTo__SWIG_0(swigCPtr, AECECS.getCPtr(matrix), Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isEqualTo(AECECS matrix) {
    bool ret = CyneNix.AECECS_isEqualTo__SWIG_1(swigCPtr, AECECS.getCPtr(matrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isUniScaledOrtho(Teigha.Core.OdGeTol tol) {
    // The orthogonality tests come in pairs, with and without an explicit tolerance, each a
    // distinct native call.
    bool ret = CyneNix.AECECS_isUniScaledOrtho__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isUniScaledOrtho() {
    bool ret = CyneNix.AECECS_isUniScaledOrtho__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isScaledOrtho(Teigha.Core.OdGeTol tol) {
    bool ret = CyneNix.AECECS_isScaledOrtho__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isScaledOrtho() {
    bool ret = CyneNix.AECECS_isScaledOrtho__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double det() {
    // Computes the determinant natively and returns it as a plain double, so there is no wrapper
    // to dispose.
    double ret = CyneNix.AECECS_det(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setTranslation(Teigha.Core.OdGeVector3d vect) {
    // setTranslation and setToTranslation call different native functions. Both return non-owning
    // wrappers.
    AECECS ret = new AECECS(CyneNix.AECECS_setTranslation(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vect)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setCoordSystem(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d xAxis, Teigha.Core.OdGeVector3d yAxis, Teigha.Core.OdGeVector3d zAxis) {
    AECECS ret = new AECECS(CyneNix.AECECS_setCoordSystem(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(xAxis), Teigha.Core.OdGeVector3d.getCPtr(yAxis), Teigha.Core.OdGeVector3d.getCPtr(zAxis)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void getCoordSystem(Teigha.Core.OdGePoint3d origin, Teigha.Core.OdGeVector3d xAxis, Teigha.Core.OdGeVector3d yAxis, Teigha.Core.OdGeVector3d zAxis) {
    // Returns nothing. The caller creates the four objects, and their handles go to the native
    // call, so any values come back through those objects.
    CyneNix.AECECS_getCoordSystem(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(origin), Teigha.Core.OdGeVector3d.getCPtr(xAxis), Teigha.Core.OdGeVector3d.getCPtr(yAxis), Teigha.Core.OdGeVector3d.getCPtr(zAxis));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d getCsOrigin() {
    // The origin comes back as an owning wrapper, while the axis getters below return non-owning
    // ones that free nothing when disposed.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECECS_getCsOrigin(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d getCsXAxis() {
    // Non-owning vector wrapper, so disposing it leaves the native memory alone.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECECS_getCsXAxis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d getCsYAxis() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECECS_getCsYAxis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d getCsZAxis() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECECS_getCsZAxis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToTranslation(Teigha.Core.OdGeVector3d vect) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToTranslation(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vect)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToRotation(double angle, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGePoint3d center) {
    // The overload with a center passes its handle; the one without it calls a separate native
    // function.
    AECECS ret = new AECECS(CyneNix.AECECS_setToRotation__SWIG_0(swigCPtr, angle, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGePoint3d.getCPtr(center)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToRotation(double angle, Teigha.Core.OdGeVector3d axis) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToRotation__SWIG_1(swigCPtr, angle, Teigha.Core.OdGeVector3d.getCPtr(axis)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four scaling overloads cover a uniform double or an OdGeScale3d, each with or without a center
  /// point, and each maps to its own native function.
  /// </summary>
  public AECECS setToScaling(double scale, Teigha.Core.OdGePoint3d center) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToScaling__SWIG_0(swigCPtr, scale, Teigha.Core.OdGePoint3d.getCPtr(center)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToScaling(double scale) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToScaling__SWIG_1(swigCPtr, scale), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToScaling(Teigha.Core.OdGeScale3d scale, Teigha.Core.OdGePoint3d center) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToScaling__SWIG_2(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(scale), Teigha.Core.OdGePoint3d.getCPtr(center)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToScaling(Teigha.Core.OdGeScale3d scale) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToScaling__SWIG_3(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(scale)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToMirroring(Teigha.Core.OdGePlane mirrorPlane) {
    // Mirroring can be built about a plane, a point or a line. Each overload sends its argument's
    // handle and returns a non-owning wrapper.
    AECECS ret = new AECECS(CyneNix.AECECS_setToMirroring__SWIG_0(swigCPtr, Teigha.Core.OdGePlane.getCPtr(mirrorPlane)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToMirroring(Teigha.Core.OdGePoint3d mirrorPoint) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToMirroring__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(mirrorPoint)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToMirroring(Teigha.Core.OdGeLine3d mirrorLine) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToMirroring__SWIG_2(swigCPtr, Teigha.Core.OdGeLine3d.getCPtr(mirrorLine)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToProjection(Teigha.Core.OdGePlane projectionPlane, Teigha.Core.OdGeVector3d projectDir) {
    // Plane and direction both go by handle; the result is non-owning like the other set... calls.
    AECECS ret = new AECECS(CyneNix.AECECS_setToProjection(swigCPtr, Teigha.Core.OdGePlane.getCPtr(projectionPlane), Teigha.Core.OdGeVector3d.getCPtr(projectDir)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToAlignCoordSys(Teigha.Core.OdGePoint3d fromOrigin, Teigha.Core.OdGeVector3d fromXAxis, Teigha.Core.OdGeVector3d fromYAxis, Teigha.Core.OdGeVector3d fromZAxis, Teigha.Core.OdGePoint3d toOrigin, Teigha.Core.OdGeVector3d toXAxis, Teigha.Core.OdGeVector3d toYAxis, Teigha.Core.OdGeVector3d toZAxis) {
    // Sends eight handles in order: the source origin and axes, then the target origin and axes.
    // Swapping the two groups swaps the direction of the alignment.
    AECECS ret = new AECECS(CyneNix.AECECS_setToAlignCoordSys(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(fromOrigin), Teigha.Core.OdGeVector3d.getCPtr(fromXAxis), Teigha.Core.OdGeVector3d.getCPtr(fromYAxis), Teigha.Core.OdGeVector3d.getCPtr(fromZAxis), Teigha.Core.OdGePoint3d.getCPtr(toOrigin), Teigha.Core.OdGeVector3d.getCPtr(toXAxis), Teigha.Core.OdGeVector3d.getCPtr(toYAxis), Teigha.Core.OdGeVector3d.getCPtr(toZAxis)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToWorldToPlane(Teigha.Core.OdGeVector3d normal) {
    // Instance forms of the world/plane conversions take either a normal vector or a plane; the
    // static versions further down return owning wrappers instead.
    AECECS ret = new AECECS(CyneNix.AECECS_setToWorldToPlane__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToWorldToPlane(Teigha.Core.OdGePlane plane) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToWorldToPlane__SWIG_1(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToPlaneToWorld(Teigha.Core.OdGeVector3d normal) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToPlaneToWorld__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS setToPlaneToWorld(Teigha.Core.OdGePlane plane) {
    AECECS ret = new AECECS(CyneNix.AECECS_setToPlaneToWorld__SWIG_1(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS translation(Teigha.Core.OdGeVector3d vect) {
    // The static factory returns an owning wrapper, while the instance translation() below returns
    // a non-owning vector. The two share a name and differ only by being static.
    AECECS ret = new AECECS(CyneNix.AECECS_translation__SWIG_0(Teigha.Core.OdGeVector3d.getCPtr(vect)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d translation() {
    // Reads the translation part as a vector wrapper that does not own its pointer.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECECS_translation__SWIG_1(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS rotation(double angle, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGePoint3d center) {
    // The static factories build a fresh native object and hand back an owning wrapper that the
    // caller must dispose.
    AECECS ret = new AECECS(CyneNix.AECECS_rotation__SWIG_0(angle, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGePoint3d.getCPtr(center)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS rotation(double angle, Teigha.Core.OdGeVector3d axis) {
    AECECS ret = new AECECS(CyneNix.AECECS_rotation__SWIG_1(angle, Teigha.Core.OdGeVector3d.getCPtr(axis)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS scaling(double scale, Teigha.Core.OdGePoint3d center) {
    // Same four scaling shapes as setToScaling, but each creates a new owned object instead of
    // changing this one.
    AECECS ret = new AECECS(CyneNix.AECECS_scaling__SWIG_0(scale, Teigha.Core.OdGePoint3d.getCPtr(center)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS scaling(double scale) {
    AECECS ret = new AECECS(CyneNix.AECECS_scaling__SWIG_1(scale), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS scaling(Teigha.Core.OdGeScale3d scale, Teigha.Core.OdGePoint3d center) {
    AECECS ret = new AECECS(CyneNix.AECECS_scaling__SWIG_2(Teigha.Core.OdGeScale3d.getCPtr(scale), Teigha.Core.OdGePoint3d.getCPtr(center)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS scaling(Teigha.Core.OdGeScale3d scale) {
    AECECS ret = new AECECS(CyneNix.AECECS_scaling__SWIG_3(Teigha.Core.OdGeScale3d.getCPtr(scale)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS mirroring(Teigha.Core.OdGePlane mirrorPlane) {
    // Static mirroring factories: the plane, point or line goes by handle, and each returns an
    // owning wrapper.
    AECECS ret = new AECECS(CyneNix.AECECS_mirroring__SWIG_0(Teigha.Core.OdGePlane.getCPtr(mirrorPlane)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS mirroring(Teigha.Core.OdGePoint3d mirrorPoint) {
    AECECS ret = new AECECS(CyneNix.AECECS_mirroring__SWIG_1(Teigha.Core.OdGePoint3d.getCPtr(mirrorPoint)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS mirroring(Teigha.Core.OdGeLine3d mirrorLine) {
    AECECS ret = new AECECS(CyneNix.AECECS_mirroring__SWIG_2(Teigha.Core.OdGeLine3d.getCPtr(mirrorLine)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS worldToPlane(Teigha.Core.OdGeVector3d normal) {
    // Static world/plane factories from a normal or a plane, each returning a new owning wrapper.
    AECECS ret = new AECECS(CyneNix.AECECS_worldToPlane__SWIG_0(Teigha.Core.OdGeVector3d.getCPtr(normal)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS worldToPlane(Teigha.Core.OdGePlane plane) {
    AECECS ret = new AECECS(CyneNix.AECECS_worldToPlane__SWIG_1(Teigha.Core.OdGePlane.getCPtr(plane)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS planeToWorld(Teigha.Core.OdGeVector3d normal) {
    AECECS ret = new AECECS(CyneNix.AECECS_planeToWorld__SWIG_0(Teigha.Core.OdGeVector3d.getCPtr(normal)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECECS planeToWorld(Teigha.Core.OdGePlane plane) {
    AECECS ret = new AECECS(CyneNix.AECECS_planeToWorld__SWIG_1(Teigha.Core.OdGePlane.getCPtr(plane)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double scale() {
    // Returns a plain double from the native side; no wrapper is created.
    double ret = CyneNix.AECECS_scale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double norm() {
    double ret = CyneNix.AECECS_norm(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix2d convertToLocal(Teigha.Core.OdGeVector3d normal, out double elevation) {
    // The out parameter goes straight through to the native call, so elevation is filled there.
    // The returned 2D matrix is owning.
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECECS_convertToLocal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal), out elevation), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix2d convertToLocalXY() {
    // Returns a new owning 2D matrix wrapper with no extra outputs.
    Teigha.Core.OdGeMatrix2d ret = new Teigha.Core.OdGeMatrix2d(CyneNix.AECECS_convertToLocalXY(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECECS inverse() {
    // Returns a new owning wrapper, unlike invert(), whose result is non-owning.
    AECECS ret = new AECECS(CyneNix.AECECS_inverse__SWIG_0(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool inverse(AECECS inverseMatrix, double tol) {
    // Writes into the caller's inverseMatrix rather than returning a new object, and reports the
    // outcome as a bool. Tolerance here is a plain double, not an OdGeTol.
    bool ret = CyneNix.AECECS_inverse__SWIG_1(swigCPtr, AECECS.getCPtr(inverseMatrix), tol);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void geMatrix(Teigha.Core.OdGeMatrix3d result) {
    // Returns nothing; the caller supplies result, and the native call receives only its handle.
    CyneNix.AECECS_geMatrix(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(result));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECECS Assign(Teigha.Core.OdGeMatrix3d m) {
    // m goes by handle and the returned wrapper does not own its pointer, so it needs no separate
    // dispose.
    AECECS ret = new AECECS(CyneNix.AECECS_Assign(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(m)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter sends the value's handle, and a null value becomes a zero pointer. The getter
  /// returns null for a zero pointer, otherwise a non-owning wrapper that does not keep this object
  /// alive.
  /// </summary>
  public Teigha.Core.OdGePoint3d m_origin {
    set {
      CyneNix.AECECS_m_origin_set(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECECS_m_origin_get(swigCPtr);
      Teigha.Core.OdGePoint3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same pattern as m_origin: set by handle, null when the native pointer is zero, otherwise a
  /// non-owning wrapper.
  /// </summary>
  public Teigha.Core.OdGeVector3d m_xAxis {
    set {
      CyneNix.AECECS_m_xAxis_set(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECECS_m_xAxis_get(swigCPtr);
      Teigha.Core.OdGeVector3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeVector3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same handle-based accessor pattern as m_xAxis, with null for a zero pointer.
  /// </summary>
  public Teigha.Core.OdGeVector3d m_yAxis {
    set {
      CyneNix.AECECS_m_yAxis_set(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECECS_m_yAxis_get(swigCPtr);
      Teigha.Core.OdGeVector3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeVector3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same handle-based accessor pattern as m_xAxis, with null for a zero pointer.
  /// </summary>
  public Teigha.Core.OdGeVector3d m_zAxis {
    set {
      CyneNix.AECECS_m_zAxis_set(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECECS_m_zAxis_get(swigCPtr);
      Teigha.Core.OdGeVector3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeVector3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

	/// <summary>
	/// Only forwards to rotation, so the result is owned and must be disposed the same way.
	/// </summary>
	public static AECECS vb_rotation(double angle,Teigha.Core.OdGeVector3d axis,Teigha.Core.OdGePoint3d center)
	{
		return AECECS.rotation(angle,axis,center);
	}
	
	/// <summary>
	/// Forwards to the two-argument rotation with the same owning result.
	/// </summary>
	public static AECECS vb_rotation(double angle,Teigha.Core.OdGeVector3d axis)
	{
		return AECECS.rotation(angle,axis);
	}

}

}
