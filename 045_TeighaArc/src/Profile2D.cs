/*
 * Wraps a native two-dimensional profile, which holds Contour2D items, in a disposable C# class
 * that forwards its stored native handle to a CyneNix entry point for every operation. After each
 * native call the pending-exception holder on CyneNix is checked and any stored exception is
 * rethrown, so native errors surface only after the call has returned. Ownership is tracked by
 * swigCMemOwn: the public constructors create owning wrappers that delete their native object on
 * Dispose or finalization, while Assign, kNull and the element accessors hand back wrappers built
 * with ownership false. Optional arguments are not defaulted in C#; each overload calls its own
 * native entry point.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;

using System;
using System.Runtime.InteropServices;

public class Profile2D : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the duration of each interop call that receives it.
  /// Reset to a zero handle by Dispose, which is what turns later Dispose calls into no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object; it is cleared
  /// before the delete so the delete can happen at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Per-instance lock around the ownership recheck and delete in Dispose, so two threads disposing
  /// the same instance cannot both reach delete_Profile2D.
  /// </summary>
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Profile2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Profile2D obj) {
    // A null wrapper maps to a zero handle, so null arguments reach the native calls as null
    // pointers instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed explicitly; Dispose calls GC.SuppressFinalize, so
  /// after an explicit Dispose this finalizer no longer runs.
  /// </summary>
  ~Profile2D() {
    Dispose();
  }

  /// <summary>
  /// Can be called repeatedly: the first call clears ownership and zeroes the handle, and later
  /// calls find a zero handle and go straight to SuppressFinalize. Non-owning wrappers only drop
  /// their handle and never delete.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because another thread may have deleted the object and
          // cleared ownership between the outer test and acquiring the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Cleared before the delete so that a concurrent or reentrant Dispose sees no ownership
          // and cannot delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_Profile2D(swigCPtr);
        }
        }
       // Reached also when the inner recheck failed, leaving ownership cleared on every path
       // through this branch.
       swigCMemOwn = false;
      }
      // After this, any further method call on the wrapper passes a zero handle to CyneNix.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The this(...) chain stores the new handle with ownership true before this body runs, so if the
  /// pending exception is thrown here the handle is already recorded and a later Dispose from the
  /// finalizer still deletes it.
  /// </summary>
  public Profile2D() : this(CyneNix.new_Profile2D__SWIG_0(), true) {
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// A null rSrcCont is not rejected here; Contour2D.getCPtr turns it into a zero handle for the
  /// native constructor.
  /// </summary>
  public Profile2D(Contour2D rSrcCont) : this(CyneNix.new_Profile2D__SWIG_1(Contour2D.getCPtr(rSrcCont)), true) {
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// The new wrapper owns whatever pointer new_Profile2D__SWIG_2 returns, regardless of whether
  /// rSrc owns its own native object.
  /// </summary>
  public Profile2D(Profile2D rSrc) : this(CyneNix.new_Profile2D__SWIG_2(Profile2D.getCPtr(rSrc)), true) {
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Sends this handle and rSrc's handle to Profile2D_Assign and wraps the returned pointer with
  /// ownership false, so disposing the returned wrapper never deletes that native object; this
  /// wrapper's handle and flag are unchanged.
  /// </summary>
  public Profile2D Assign(Profile2D rSrc) {
    Profile2D ret = new Profile2D(CyneNix.Profile2D_Assign(swigCPtr, Profile2D.getCPtr(rSrc)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing is cached on the C# side; size, empty, capacity and max_size each query the native
  /// object on every call.
  /// </summary>
  public uint size() {
    uint ret = CyneNix.Profile2D_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool empty() {
    bool ret = CyneNix.Profile2D_empty(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint capacity() {
    uint ret = CyneNix.Profile2D_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint max_size() {
    uint ret = CyneNix.Profile2D_max_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check on iPos is made here, so an out-of-range index is left to the native call and
  /// the pending-exception check. The result is always a wrapper, built with false as its second
  /// argument.
  /// </summary>
  public Contour2D GetItem(uint iPos) {
    Contour2D ret = new Contour2D(CyneNix.Profile2D_GetItem__SWIG_0(swigCPtr, iPos), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D front() {
    Contour2D ret = new Contour2D(CyneNix.Profile2D_front__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D back() {
    Contour2D ret = new Contour2D(CyneNix.Profile2D_back__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike GetItem, front and back, a zero pointer from native becomes null instead of a wrapper,
  /// so callers of begin, end, the iterator forms of erase and the returning form of insert must
  /// handle null.
  /// </summary>
  public Contour2D begin() {
    IntPtr cPtr = CyneNix.Profile2D_begin__SWIG_0(swigCPtr);
    Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Contour2D end() {
    IntPtr cPtr = CyneNix.Profile2D_end__SWIG_0(swigCPtr);
    Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clear() {
    CyneNix.Profile2D_clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint iSize) {
    CyneNix.Profile2D_resize(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void reserve(uint iNewCapacity) {
    CyneNix.Profile2D_reserve(swigCPtr, iNewCapacity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a Contour2D wrapper, built with false, for the pointer handed back by the native push.
  /// </summary>
  public Contour2D push_back() {
    Contour2D ret = new Contour2D(CyneNix.Profile2D_push_back__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses to native as its underlying int value.
  /// </summary>
  public Contour2D push_back(Arc.ContourImplClass eCC) {
    Contour2D ret = new Contour2D(CyneNix.Profile2D_push_back__SWIG_1(swigCPtr, (int)eCC), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload and the Profile2D overload return nothing; their effect is visible only through
  /// the native object.
  /// </summary>
  public void push_back(Contour2D rVal) {
    CyneNix.Profile2D_push_back__SWIG_2(swigCPtr, Contour2D.getCPtr(rVal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void push_back(Profile2D rProfile) {
    CyneNix.Profile2D_push_back__SWIG_3(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void pop_back() {
    CyneNix.Profile2D_pop_back(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Index form; the overloads below take Contour2D objects as positions and pass their handles
  /// instead.
  /// </summary>
  public void erase(uint iPos) {
    CyneNix.Profile2D_erase__SWIG_0(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// itWhere's handle is passed as the position to erase; the returned pointer is wrapped with
  /// false, or returned as null when it is zero.
  /// </summary>
  public Contour2D erase(Contour2D itWhere) {
    IntPtr cPtr = CyneNix.Profile2D_erase__SWIG_1(swigCPtr, Contour2D.getCPtr(itWhere));
    Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both bounds go by handle; as with the single-position form, a zero return gives null.
  /// </summary>
  public Contour2D erase(Contour2D itFirst, Contour2D itLast) {
    IntPtr cPtr = CyneNix.Profile2D_erase__SWIG_2(swigCPtr, Contour2D.getCPtr(itFirst), Contour2D.getCPtr(itLast));
    Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index form with no return value, unlike the position form below, which returns the pointer
  /// produced by the insert.
  /// </summary>
  public void insert(uint iPos, Contour2D rVal) {
    CyneNix.Profile2D_insert__SWIG_0(swigCPtr, iPos, Contour2D.getCPtr(rVal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Contour2D insert(Contour2D itWhere, Contour2D rVal) {
    IntPtr cPtr = CyneNix.Profile2D_insert__SWIG_1(swigCPtr, Contour2D.getCPtr(itWhere), Contour2D.getCPtr(rVal));
    Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes three handles, a target position and a source range, with no result returned.
  /// </summary>
  public void insert(Contour2D itWhere, Contour2D itFirst, Contour2D itLast) {
    CyneNix.Profile2D_insert__SWIG_2(swigCPtr, Contour2D.getCPtr(itWhere), Contour2D.getCPtr(itFirst), Contour2D.getCPtr(itLast));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only Profile2D_swap acts on the native side; both C# wrappers keep their own handles and
  /// ownership flags.
  /// </summary>
  public void swap(Profile2D rAnother) {
    CyneNix.Profile2D_swap(swigCPtr, Profile2D.getCPtr(rAnother));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast to Result without validation, so a number with no named member
  /// still comes back as a Result.
  /// </summary>
  public Result addExtents(Teigha.Core.OdGeExtents2d extExtents) {
    Result ret = (Result)CyneNix.Profile2D_addExtents(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extExtents));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool hasNonEmptyContours() {
    bool ret = CyneNix.Profile2D_hasNonEmptyContours(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void reverse() {
    CyneNix.Profile2D_reverse(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// devDeviation is written by the native call through the out parameter; the overload without it
  /// reaches a separate entry point.
  /// </summary>
  public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix, out DeviationParams devDeviation) {
    Result ret = (Result)CyneNix.Profile2D_transformBy__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix), out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix) {
    Result ret = (Result)CyneNix.Profile2D_transformBy__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless overload below uses its own native entry point rather than supplying a
  /// tolerance from C#.
  /// </summary>
  public void deleteCoincident(Teigha.Core.OdGeTol gTol) {
    CyneNix.Profile2D_deleteCoincident__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void deleteCoincident() {
    CyneNix.Profile2D_deleteCoincident__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// iMergeFlags is passed through unchanged; no flag bits are interpreted on the C# side.
  /// </summary>
  public void mergeSegments(int iMergeFlags, Teigha.Core.OdGeTol gTol) {
    CyneNix.Profile2D_mergeSegments__SWIG_0(swigCPtr, iMergeFlags, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void mergeSegments(int iMergeFlags) {
    CyneNix.Profile2D_mergeSegments__SWIG_1(swigCPtr, iMergeFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void mergeSegments() {
    CyneNix.Profile2D_mergeSegments__SWIG_2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// uArcMetadata and devDeviation go straight to native; the shorter overloads omit them and call
  /// different entry points.
  /// </summary>
  public Result explode(out DeviationParams devDeviation, uint uArcMetadata) {
    Result ret = (Result)CyneNix.Profile2D_explode__SWIG_0(swigCPtr, out devDeviation, uArcMetadata);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result explode(out DeviationParams devDeviation) {
    Result ret = (Result)CyneNix.Profile2D_explode__SWIG_1(swigCPtr, out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result explode() {
    Result ret = (Result)CyneNix.Profile2D_explode__SWIG_2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Results go into rDestProfile's native object; a null destination is passed as a zero handle.
  /// </summary>
  public Result explodeTo(Profile2D rDestProfile, out DeviationParams devDeviation, uint uArcMetadata) {
    Result ret = (Result)CyneNix.Profile2D_explodeTo__SWIG_0(swigCPtr, Profile2D.getCPtr(rDestProfile), out devDeviation, uArcMetadata);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result explodeTo(Profile2D rDestProfile, out DeviationParams devDeviation) {
    Result ret = (Result)CyneNix.Profile2D_explodeTo__SWIG_1(swigCPtr, Profile2D.getCPtr(rDestProfile), out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result explodeTo(Profile2D rDestProfile) {
    Result ret = (Result)CyneNix.Profile2D_explodeTo__SWIG_2(swigCPtr, Profile2D.getCPtr(rDestProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double perimeter() {
    double ret = CyneNix.Profile2D_perimeter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns void, so the adjusted profile reaches the caller only through rResult's native object;
  /// the eight inputs are forwarded in the order declared.
  /// </summary>
  public void getAdjustedProfile(double dWidth, double dDepth, bool bAdjustWidth, bool bAdjustDepth, bool bMirrorInX, bool bMirrorInY, double dRotation, Profile2D rResult) {
    CyneNix.Profile2D_getAdjustedProfile(swigCPtr, dWidth, dDepth, bAdjustWidth, bAdjustDepth, bMirrorInX, bMirrorInY, dRotation, Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Four overloads cover the combinations of per-axis flags and the deviation out parameter, each
  /// calling its own native entry point.
  /// </summary>
  public void fit(Teigha.Core.OdGeExtents2d extBoundingBox, out DeviationParams devDeviation) {
    CyneNix.Profile2D_fit__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extBoundingBox), out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void fit(Teigha.Core.OdGeExtents2d extBoundingBox) {
    CyneNix.Profile2D_fit__SWIG_1(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extBoundingBox));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void fit(Teigha.Core.OdGeExtents2d extBoundingBox, bool bFitX, bool bFitY, out DeviationParams devDeviation) {
    CyneNix.Profile2D_fit__SWIG_2(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extBoundingBox), bFitX, bFitY, out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void fit(Teigha.Core.OdGeExtents2d extBoundingBox, bool bFitX, bool bFitY) {
    CyneNix.Profile2D_fit__SWIG_3(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extBoundingBox), bFitX, bFitY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// eFilletType is passed as its int value; the output goes into rResult while the Result return
  /// carries the status.
  /// </summary>
  public Result getOffsetProfile(double dOffset, Profile2D rResult, Arc.FilletType eFilletType, Teigha.Core.OdGeTol gTol) {
    Result ret = (Result)CyneNix.Profile2D_getOffsetProfile__SWIG_0(swigCPtr, dOffset, Profile2D.getCPtr(rResult), (int)eFilletType, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result getOffsetProfile(double dOffset, Profile2D rResult, Arc.FilletType eFilletType) {
    Result ret = (Result)CyneNix.Profile2D_getOffsetProfile__SWIG_1(swigCPtr, dOffset, Profile2D.getCPtr(rResult), (int)eFilletType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result getOffsetProfile(double dOffset, Profile2D rResult) {
    Result ret = (Result)CyneNix.Profile2D_getOffsetProfile__SWIG_2(swigCPtr, dOffset, Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Output goes into rHolesProfile; getWithoutHoles below follows the same pattern with its own
  /// destination.
  /// </summary>
  public void getHoles(Profile2D rHolesProfile) {
    CyneNix.Profile2D_getHoles(swigCPtr, Profile2D.getCPtr(rHolesProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void getWithoutHoles(Profile2D rNoHolesProfile) {
    CyneNix.Profile2D_getWithoutHoles(swigCPtr, Profile2D.getCPtr(rNoHolesProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aFaces is an opaque handle type; only its pointer is passed, and its contents are read or
  /// written on the native side.
  /// </summary>
  public Result getFaces(SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t aFaces) {
    Result ret = (Result)CyneNix.Profile2D_getFaces(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Profile2D_t.getCPtr(aFaces));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two output profiles are passed right first, then left, matching the parameter order.
  /// </summary>
  public void split(Teigha.Core.OdGeLine2d lCutter, Profile2D rRght, Profile2D rLeft) {
    CyneNix.Profile2D_split(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(lCutter), Profile2D.getCPtr(rRght), Profile2D.getCPtr(rLeft));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The one-argument overload drops uBitsToModify and calls a separate native entry point.
  /// </summary>
  public Result setAllMetadata(uint uNewData, uint uBitsToModify) {
    Result ret = (Result)CyneNix.Profile2D_setAllMetadata__SWIG_0(swigCPtr, uNewData, uBitsToModify);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result setAllMetadata(uint uNewData) {
    Result ret = (Result)CyneNix.Profile2D_setAllMetadata__SWIG_1(swigCPtr, uNewData);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no instance handle is used; both inputs and rResult go by handle, and eOperation is
  /// an opaque pointer type rather than an enum.
  /// </summary>
  public static bool PerformOperation(SWIGTYPE_p_BooleanOperation eOperation, Profile2D rArg1, Profile2D rArg2, Profile2D rResult, Teigha.Core.OdGeTol tol) {
    bool ret = CyneNix.Profile2D_PerformOperation__SWIG_0(SWIGTYPE_p_BooleanOperation.getCPtr(eOperation), Profile2D.getCPtr(rArg1), Profile2D.getCPtr(rArg2), Profile2D.getCPtr(rResult), Teigha.Core.OdGeTol.getCPtr(tol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool PerformOperation(SWIGTYPE_p_BooleanOperation eOperation, Profile2D rArg1, Profile2D rArg2, Profile2D rResult) {
    bool ret = CyneNix.Profile2D_PerformOperation__SWIG_1(SWIGTYPE_p_BooleanOperation.getCPtr(eOperation), Profile2D.getCPtr(rArg1), Profile2D.getCPtr(rArg2), Profile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The destination profile receives the output; the overload without gTol uses a separate native
  /// entry point.
  /// </summary>
  public Result regularizeTo(Profile2D rDest, Teigha.Core.OdGeTol gTol) {
    Result ret = (Result)CyneNix.Profile2D_regularizeTo__SWIG_0(swigCPtr, Profile2D.getCPtr(rDest), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result regularizeTo(Profile2D rDest) {
    Result ret = (Result)CyneNix.Profile2D_regularizeTo__SWIG_1(swigCPtr, Profile2D.getCPtr(rDest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native answer unchanged; the parameterless overload differs only in its entry
  /// point.
  /// </summary>
  public bool isValidRegion(Teigha.Core.OdGeTol gTol) {
    bool ret = CyneNix.Profile2D_isValidRegion__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValidRegion() {
    bool ret = CyneNix.Profile2D_isValidRegion__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double comes back from native unchanged.
  /// </summary>
  public double signedArea() {
    double ret = CyneNix.Profile2D_signedArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rDest receives the contour; the Result return carries the native status.
  /// </summary>
  public Result getSingleContour(Contour2D rDest, Teigha.Core.OdGeTol gTol) {
    Result ret = (Result)CyneNix.Profile2D_getSingleContour__SWIG_0(swigCPtr, Contour2D.getCPtr(rDest), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result getSingleContour(Contour2D rDest) {
    Result ret = (Result)CyneNix.Profile2D_getSingleContour__SWIG_1(swigCPtr, Contour2D.getCPtr(rDest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only overload of contains, so a tolerance must always be supplied; pOnBorder is forwarded
  /// as given.
  /// </summary>
  public bool contains(Teigha.Core.OdGePoint2d ptTest, bool pOnBorder, Teigha.Core.OdGeTol gTol) {
    bool ret = CyneNix.Profile2D_contains(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), pOnBorder, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read calls Profile2D_kNull_get and builds a new wrapper with ownership false, or returns
  /// null on a zero pointer, so two reads give distinct C# objects and disposing either never
  /// deletes the native object.
  /// </summary>
  public static Profile2D kNull { 
    get {
      IntPtr cPtr = CyneNix.Profile2D_kNull_get();
      Profile2D ret = (cPtr == IntPtr.Zero) ? null : new Profile2D(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
