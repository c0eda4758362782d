/*
 * Exposes a native block-insert object to .NET by holding a handle to it and forwarding each
 * property read and write to a matching entry point in TV_GlobalsPINVOKE. Every forwarding method
 * follows one pattern: call the native function with swigCPtr, then check SWIGPendingException and
 * rethrow anything the native side queued before returning. Object results such as block and
 * entity ids, points, vectors, matrices and attribute definitions come back as new wrappers built
 * with true as the ownership flag, so each result is a separate wrapper responsible for its own
 * native object. Most getters come in two overloads, one reporting a status through a ref
 * OdTvResult and one without it. Disposal releases the native insert at most once, under a
 * per-instance lock, and then hands off to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;

namespace Teigha.Visualize
{
/// <summary>
/// Derives from OdTvHandledIObject. The constructor gives the base an upcast pointer, while this
/// class keeps the original pointer in swigCPtr for its own native calls.
/// </summary>
public class OdTvInsert : OdTvHandledIObject {
  /// <summary>
  /// Native pointer to the insert, passed as the first argument of every TV_GlobalsPINVOKE call.
  /// HandleRef keeps this wrapper reachable for the length of each call, so the finalizer cannot
  /// run partway through one. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose. It serialises an explicit Dispose against the
  /// finalizer or another thread on this same wrapper, not across different wrappers.
  /// </summary>
  private object locker = new Object();

  /// <summary>
  /// Not meant for direct use. cMemoryOwn decides whether this wrapper deletes the native insert on
  /// Dispose. The base receives the pointer converted by OdTvInsert_SWIGUpcast, because the
  /// base-class view of a native object may sit at a different address than the derived one.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvInsert(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvInsert_SWIGUpcast(cPtr), cMemoryOwn) {
    // The unconverted pointer is kept here, so calls in this class address the object as an insert
    // rather than as its base.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle of an insert passed as an argument. A null wrapper maps to a
  /// zero handle, so the native side receives a null pointer instead of a NullReferenceException
  /// being thrown here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvInsert obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvInsert() {
    Dispose();
  }

  /// <summary>
  /// Safe to call repeatedly. The first call deletes the native insert if this wrapper owns it and
  /// zeroes the handle. Later calls find a zero handle and go straight to SuppressFinalize and
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      // swigCMemOwn is the ownership flag inherited from the base. A wrapper that does not own the
      // insert never calls the native delete.
      if (swigCMemOwn) {
        // The outer checks run without the lock, so both conditions are tested again inside it
        // before deleting.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            // Ownership is cleared before the delete. A racing second caller that takes the lock
            // next then sees false and cannot delete the same native object twice.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvInsert(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so a borrowed insert is
      // only detached, not deleted.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Once the native side has been handled here, a later finalizer run would have nothing left to
    // do.
    GC.SuppressFinalize(this);
    // The base then releases its own upcast handle; this runs after this class has already cleared
    // its pointer.
    base.Dispose();
  }

  /// <summary>
  /// Status overload: the native call writes an outcome into rc, and the returned id wrapper is
  /// created with ownership true.
  /// </summary>
  public virtual OdTvBlockId getBlock(ref OdTvResult rc) {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvInsert_getBlock__SWIG_0(swigCPtr, ref rc), true);
    // Rethrows an exception the native layer recorded during the call. The same check follows
    // every native call in this class, so native failures surface as .NET exceptions and not only
    // through rc or a returned code.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup without a status argument; a failure shows up only as a pending exception.
  /// </summary>
  public virtual OdTvBlockId getBlock() {
    OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvInsert_getBlock__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the id's handle is passed; the native return code is cast to OdTvResult unchanged.
  /// </summary>
  public virtual OdTvResult setBlock(OdTvBlockId blockId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setBlock(swigCPtr, OdTvBlockId.getCPtr(blockId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name arrives as a string marshalled from the native side, and rc receives the status.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvInsert_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvInsert_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// sName is passed straight to the native setter; the returned code is the only report of whether
  /// it was applied.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads differ only in what reaches native: name and rc, name only, or neither.
  /// Each maps to its own entry point, so any name used when none is given is chosen on the native
  /// side.
  /// </summary>
  public virtual OdTvEntityId appendSubEntity(string name, ref OdTvResult rc) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvInsert_appendSubEntity__SWIG_0(swigCPtr, name, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name without a status argument; failures surface only through the pending-exception check.
  /// </summary>
  public virtual OdTvEntityId appendSubEntity(string name) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvInsert_appendSubEntity__SWIG_1(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No name and no status; the native side receives only the insert handle.
  /// </summary>
  public virtual OdTvEntityId appendSubEntity() {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvInsert_appendSubEntity__SWIG_2(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position, scale, rotation and normal each have a getter pair and a setter. The getters return
  /// new wrappers created with ownership true, and the setters send only the argument's handle from
  /// its getCPtr.
  /// </summary>
  public virtual OdGePoint3d getPosition(ref OdTvResult rc) {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvInsert_getPosition__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGePoint3d getPosition() {
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdTvInsert_getPosition__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point wrapper stays with the caller; only its handle travels to the native call.
  /// </summary>
  public virtual OdTvResult setPosition(OdGePoint3d position) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setPosition(swigCPtr, OdGePoint3d.getCPtr(position));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale factors come back as an OdGeScale3d wrapper rather than three separate numbers.
  /// </summary>
  public virtual OdGeScale3d getScaleFactors(ref OdTvResult rc) {
    OdGeScale3d ret = new OdGeScale3d(TV_GlobalsPINVOKE.OdTvInsert_getScaleFactors__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeScale3d getScaleFactors() {
    OdGeScale3d ret = new OdGeScale3d(TV_GlobalsPINVOKE.OdTvInsert_getScaleFactors__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The whole OdGeScale3d is handed over by handle in a single call, rather than one axis at a
  /// time.
  /// </summary>
  public virtual OdTvResult setScaleFactors(OdGeScale3d scale) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setScaleFactors(swigCPtr, OdGeScale3d.getCPtr(scale));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Rotation travels as a plain double in both directions, so no wrapper or ownership is involved.
  /// </summary>
  public virtual double getRotation(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvInsert_getRotation__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getRotation() {
    double ret = TV_GlobalsPINVOKE.OdTvInsert_getRotation__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// angle is forwarded unchanged; no range or unit handling happens on this side.
  /// </summary>
  public virtual OdTvResult setRotation(double angle) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setRotation(swigCPtr, angle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The normal is returned as a new OdGeVector3d wrapper.
  /// </summary>
  public virtual OdGeVector3d getNormal(ref OdTvResult rc) {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvInsert_getNormal__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeVector3d getNormal() {
    OdGeVector3d ret = new OdGeVector3d(TV_GlobalsPINVOKE.OdTvInsert_getNormal__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's handle is sent; no normalisation or other checking happens on this side.
  /// </summary>
  public virtual OdTvResult setNormal(OdGeVector3d normal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setNormal(swigCPtr, OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exchanges one full OdGeMatrix3d rather than the separate position, scale, rotation and normal
  /// values above.
  /// </summary>
  public virtual OdGeMatrix3d getBlockTransform(ref OdTvResult rc) {
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvInsert_getBlockTransform__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGeMatrix3d getBlockTransform() {
    OdGeMatrix3d ret = new OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvInsert_getBlockTransform__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix is passed by handle and the native return code is cast to OdTvResult unchanged.
  /// </summary>
  public virtual OdTvResult setBlockTransform(OdGeMatrix3d xfm) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setBlockTransform(swigCPtr, OdGeMatrix3d.getCPtr(xfm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Full form of the clipping setter. The shorter overloads drop trailing arguments in order:
  /// first bDrawBoundary, then backClip, then frontClip. Each calls a separate native entry point,
  /// so the omitted values are decided there.
  /// </summary>
  public virtual OdTvResult setClippingBoundary(OdTvPoint2dArray points, OdGeMatrix3d xToClipSpace, OdGeMatrix3d xInverseInsertXForm, double frontClip, double backClip, bool bDrawBoundary) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setClippingBoundary__SWIG_0(swigCPtr, OdTvPoint2dArray.getCPtr(points), OdGeMatrix3d.getCPtr(xToClipSpace), OdGeMatrix3d.getCPtr(xInverseInsertXForm), frontClip, backClip, bDrawBoundary);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits bDrawBoundary only.
  /// </summary>
  public virtual OdTvResult setClippingBoundary(OdTvPoint2dArray points, OdGeMatrix3d xToClipSpace, OdGeMatrix3d xInverseInsertXForm, double frontClip, double backClip) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setClippingBoundary__SWIG_1(swigCPtr, OdTvPoint2dArray.getCPtr(points), OdGeMatrix3d.getCPtr(xToClipSpace), OdGeMatrix3d.getCPtr(xInverseInsertXForm), frontClip, backClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits backClip and bDrawBoundary.
  /// </summary>
  public virtual OdTvResult setClippingBoundary(OdTvPoint2dArray points, OdGeMatrix3d xToClipSpace, OdGeMatrix3d xInverseInsertXForm, double frontClip) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setClippingBoundary__SWIG_2(swigCPtr, OdTvPoint2dArray.getCPtr(points), OdGeMatrix3d.getCPtr(xToClipSpace), OdGeMatrix3d.getCPtr(xInverseInsertXForm), frontClip);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the boundary points and the two matrices; both clip distances and bDrawBoundary are
  /// left to the native side.
  /// </summary>
  public virtual OdTvResult setClippingBoundary(OdTvPoint2dArray points, OdGeMatrix3d xToClipSpace, OdGeMatrix3d xInverseInsertXForm) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setClippingBoundary__SWIG_3(swigCPtr, OdTvPoint2dArray.getCPtr(points), OdGeMatrix3d.getCPtr(xToClipSpace), OdGeMatrix3d.getCPtr(xInverseInsertXForm));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the boundary back into objects the caller supplies. pts, xfrm and invInsertxfrm are
  /// passed as handles to existing wrappers, while the two clip distances and the draw flag return
  /// through out parameters. Those three objects therefore have to be created before the call.
  /// </summary>
  public virtual OdTvResult getClippingBoundary(OdTvPoint2dArray pts, OdGeMatrix3d xfrm, OdGeMatrix3d invInsertxfrm, out double frontClip, out double backClip, out bool bDrawBoundary) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_getClippingBoundary(swigCPtr, OdTvPoint2dArray.getCPtr(pts), OdGeMatrix3d.getCPtr(xfrm), OdGeMatrix3d.getCPtr(invInsertxfrm), out frontClip, out backClip, out bDrawBoundary);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extents object is passed by handle, and the native return code reports the outcome.
  /// </summary>
  public virtual OdTvResult setExtents(OdGeExtents3d ext) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setExtents(swigCPtr, OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ExtentsType is cast to int for the native call. As with getClippingBoundary, the result is
  /// written into the caller's ext rather than returned.
  /// </summary>
  public virtual OdTvResult getExtents(OdGeExtents3d ext, ExtentsType eType) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_getExtents__SWIG_0(swigCPtr, OdGeExtents3d.getCPtr(ext), (int)eType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different entry point with no extents type, so that choice is left to the native side.
  /// </summary>
  public virtual OdTvResult getExtents(OdGeExtents3d ext) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_getExtents__SWIG_1(swigCPtr, OdGeExtents3d.getCPtr(ext));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Color, line weight, linetype, layer and visibility share one shape: a setter that passes the
  /// definition's handle, and two getters that return a new wrapper created with ownership true.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc receives the status while the color comes back as a new OdTvColorDef wrapper.
  /// </summary>
  public virtual OdTvColorDef getColor(ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvInsert_getColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvInsert_getColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The line-weight definition is sent by handle; the result code is the only feedback.
  /// </summary>
  public virtual OdTvResult setLineWeight(OdTvLineWeightDef lw) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setLineWeight(swigCPtr, OdTvLineWeightDef.getCPtr(lw));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLineWeightDef getLineWeight(ref OdTvResult rc) {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvInsert_getLineWeight__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLineWeightDef getLineWeight() {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvInsert_getLineWeight__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The linetype definition is forwarded by handle and the native code is cast to OdTvResult.
  /// </summary>
  public virtual OdTvResult setLinetype(OdTvLinetypeDef lt) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setLinetype(swigCPtr, OdTvLinetypeDef.getCPtr(lt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeDef getLinetype(ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvInsert_getLinetype__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeDef getLinetype() {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvInsert_getLinetype__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The layer definition is forwarded by handle.
  /// </summary>
  public virtual OdTvResult setLayer(OdTvLayerDef layer) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setLayer(swigCPtr, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLayerDef getLayer(ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvInsert_getLayer__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLayerDef getLayer() {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvInsert_getLayer__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility is set through an OdTvVisibilityDef passed by handle, not through a plain bool.
  /// </summary>
  public virtual OdTvResult setVisibility(OdTvVisibilityDef visible) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setVisibility(swigCPtr, OdTvVisibilityDef.getCPtr(visible));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvVisibilityDef getVisibility(ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvInsert_getVisibility__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvVisibilityDef getVisibility() {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvInsert_getVisibility__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// h is passed as a ulong unchanged. The overload with rc also reports the lookup status, and the
  /// result comes back as an entity id wrapper either way.
  /// </summary>
  public virtual OdTvEntityId findSubEntity(ulong h, ref OdTvResult rc) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvInsert_findSubEntity__SWIG_0(swigCPtr, h, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvEntityId findSubEntity(ulong h) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvInsert_findSubEntity__SWIG_1(swigCPtr, h), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a single view to the dependency list; removeViewDependency takes one view away, and
  /// removeViewDependencies clears all of them in one call.
  /// </summary>
  public virtual OdTvResult addViewDependency(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_addViewDependency(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult removeViewDependency(OdTvGsViewId viewId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_removeViewDependency(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult removeViewDependencies() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_removeViewDependencies(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a plain bool from the native side; rc carries the status.
  /// </summary>
  public virtual bool isViewDependent(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvInsert_isViewDependent__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isViewDependent() {
    bool ret = TV_GlobalsPINVOKE.OdTvInsert_isViewDependent__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list comes back as an opaque pointer wrapper type that offers no element access in this
  /// class. Like the other results, it is created with ownership true.
  /// </summary>
  public virtual SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t getViewDependencies(ref OdTvResult rc) {
    SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t(TV_GlobalsPINVOKE.OdTvInsert_getViewDependencies__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t getViewDependencies() {
    SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvGsViewId_OdObjectsAllocatorT_OdTvGsViewId_t_t(TV_GlobalsPINVOKE.OdTvInsert_getViewDependencies__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bSelectable is forwarded as a bool, and getContentsSelectable reads the same setting back.
  /// </summary>
  public virtual OdTvResult setContentsSelectable(bool bSelectable) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvInsert_setContentsSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getContentsSelectable(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvInsert_getContentsSelectable__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the same flag without a status argument; failures surface only as a pending exception.
  /// </summary>
  public virtual bool getContentsSelectable() {
    bool ret = TV_GlobalsPINVOKE.OdTvInsert_getContentsSelectable__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
