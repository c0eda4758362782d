/*
 * Wraps a native two-dimensional segment as a disposable managed object that holds only a handle
 * to the native instance. Constructors accept end points, a bulge value, metadata, flags, another
 * segment or an IBulgeSeg2D wrapper. Every constructor and method forwards to a matching static
 * call on CyneNix, passing swigCPtr. Each then checks CyneNix.SWIGPendingException, so an error
 * raised on the native side becomes a managed exception before any result is used. The swigCMemOwn
 * flag decides whether Dispose or the finalizer deletes the native object. Native ints come back
 * cast to enums such as Result, and returned pointers come back as new wrappers, each with its own
 * ownership flag.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Implements IDisposable because the native memory behind swigCPtr is outside the garbage
/// collector's reach. Calling Dispose releases it at a known point; otherwise the finalizer does so
/// at an unpredictable time.
/// </summary>
public class Segment2D : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef whose wrapper is this object, which keeps this object
  /// reachable while a native call uses the handle. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before deleting, so the delete runs at most once. It is protected so derived wrappers can read
  /// it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock, used only by Dispose. It serializes the ownership check and the delete when
  /// Dispose and the finalizer, or two threads, race on the same object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Segment2D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Segment2D obj) {
    // A null wrapper maps to a zero handle. Passing null where a Segment2D is expected therefore
    // hands a null pointer to the native call instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose for objects that were never disposed explicitly. Dispose then calls
  /// SuppressFinalize, so this runs at most once.
  /// </summary>
  ~Segment2D() {
    Dispose();
  }

  public virtual void Dispose() {
    // An already disposed object has a zero handle and skips straight to SuppressFinalize.
    // Example: a first Dispose call deletes and zeroes the handle, and a second call only
    // suppresses finalization.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock (locker) {
          // Rechecked inside the lock because another thread may have finished the delete between
          // the outer test and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete so that a concurrent or repeated Dispose that
            // reaches this point never deletes the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_Segment2D(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Non-owning wrappers drop the handle here as well. Later calls through this object then
      // pass a zero pointer rather than the old address.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After an explicit Dispose this stops the finalizer from calling Dispose again.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates an owning wrapper around a new native segment. The native constructor reports errors
  /// through the pending-exception check, not through a return value. If that check throws, the
  /// wrapper already owns the pointer, so the finalizer later deletes it.
  /// </summary>
  public Segment2D() : this(CyneNix.new_Segment2D__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point wrappers are passed by handle. The metadata IntPtr and the flag bits go across
  /// unchanged, and this wrapper never frees what the metadata points at.
  /// </summary>
  public Segment2D(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, IntPtr uMetaData, uint uRawFlags) : this(CyneNix.new_Segment2D__SWIG_1(Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, uMetaData, uRawFlags), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the next two shorter overloads call separate native constructors instead of filling
  /// in defaults here. Any default metadata, flags or bulge is therefore set on the native side.
  /// </summary>
  public Segment2D(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, IntPtr uMetaData) : this(CyneNix.new_Segment2D__SWIG_2(Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, uMetaData), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Segment2D(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge) : this(CyneNix.new_Segment2D__SWIG_3(Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Segment2D(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB) : this(CyneNix.new_Segment2D__SWIG_4(Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three-point form with its own native constructor. ptIntermediate is passed by handle next to
  /// the two end points.
  /// </summary>
  public Segment2D(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, Teigha.Core.OdGePoint2d ptIntermediate) : this(CyneNix.new_Segment2D__SWIG_5(Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), Teigha.Core.OdGePoint2d.getCPtr(ptIntermediate)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SegmentImplClass crosses to the native side as its int value. The managed enum numbering must
  /// therefore match what the native constructor expects.
  /// </summary>
  public Segment2D(Segment2D rSeg, SegmentImplClass eImplClass) : this(CyneNix.new_Segment2D__SWIG_6(Segment2D.getCPtr(rSeg), (int)eImplClass), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointer returned by its own native constructor as owning. The ownership of rSeg is
  /// left untouched.
  /// </summary>
  public Segment2D(Segment2D rSeg) : this(CyneNix.new_Segment2D__SWIG_7(Segment2D.getCPtr(rSeg)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Segment2D(SegmentImplClass eImplClass) : this(CyneNix.new_Segment2D__SWIG_8((int)eImplClass), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A Segment2D can supply the IBulgeSeg2D wrapper needed here through impl(). The enum is again
  /// passed as an int.
  /// </summary>
  public Segment2D(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg, SegmentImplClass eImplClass) : this(CyneNix.new_Segment2D__SWIG_9(SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg), (int)eImplClass), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Segment2D(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) : this(CyneNix.new_Segment2D__SWIG_10(SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns rSeg into the native segment held here. It returns a non-owning wrapper around the
  /// pointer the native call gives back, so disposing that wrapper deletes nothing. This object
  /// stays the owner of its own native instance.
  /// </summary>
  public Segment2D Assign(Segment2D rSeg) {
    Segment2D ret = new Segment2D(CyneNix.Segment2D_Assign__SWIG_0(swigCPtr, Segment2D.getCPtr(rSeg)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the Segment2D overload, taking the IBulgeSeg2D wrapper instead. The returned
  /// wrapper is also non-owning.
  /// </summary>
  public Segment2D Assign(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    Segment2D ret = new Segment2D(CyneNix.Segment2D_Assign__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast without a range check. A value that matches no named member still comes
  /// back as that number.
  /// </summary>
  public SegmentImplClass implClass() {
    int ret = CyneNix.Segment2D_implClass(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SegmentImplClass)ret;
  }

  public Teigha.Core.OdGePoint2d startPt() {
    // The returned point wrapper is created as non-owning, so disposing it leaves the native point
    // alone. arcCenter differs: it returns an owning wrapper.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.Segment2D_startPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like startPt, this returns a non-owning wrapper.
  /// </summary>
  public Teigha.Core.OdGePoint2d endPt() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.Segment2D_endPt(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double bulge() {
    double ret = CyneNix.Segment2D_bulge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Cast from the native int without validation, like implClass.
  /// </summary>
  public SegmentType type() {
    int ret = CyneNix.Segment2D_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SegmentType)ret;
  }

  public double deviation() {
    double ret = CyneNix.Segment2D_deviation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so any direction it produces must come back through vDir. Unlike most calls
  /// here, it passes vDir's raw Handle rather than its HandleRef.
  /// </summary>
  public void getDir(Teigha.Core.OdGeVector2d vDir) {
    CyneNix.Segment2D_getDir(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vDir).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double dirLength() {
    double ret = CyneNix.Segment2D_dirLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double length() {
    double ret = CyneNix.Segment2D_length(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rLine is handed over by handle for the native side to fill. The Result, cast from the native
  /// int, is the only sign of whether that worked.
  /// </summary>
  public Result getLineSeg(Teigha.Core.OdGeLineSeg2d rLine) {
    int ret = CyneNix.Segment2D_getLineSeg(swigCPtr, Teigha.Core.OdGeLineSeg2d.getCPtr(rLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Same pattern as getLineSeg, filling rArc instead. Check the Result before reading rArc.
  /// </summary>
  public Result getArcSeg(Teigha.Core.OdGeCircArc2d rArc) {
    int ret = CyneNix.Segment2D_getArcSeg(swigCPtr, Teigha.Core.OdGeCircArc2d.getCPtr(rArc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// dParam is passed through unchanged, and the native side decides which values are valid.
  /// ptPoint is passed by handle, and the Result reports success.
  /// </summary>
  public Result getPoint(double dParam, Teigha.Core.OdGePoint2d ptPoint) {
    int ret = CyneNix.Segment2D_getPoint(swigCPtr, dParam, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Like getDir, this passes the vector's raw Handle instead of its HandleRef.
  /// </summary>
  public Result getTangent(double dParam, Teigha.Core.OdGeVector2d vTangent) {
    int ret = CyneNix.Segment2D_getTangent(swigCPtr, dParam, Teigha.Core.OdGeVector2d.getCPtr(vTangent).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Both overloads pass extExtents by handle for the native side to update. The one without dTol
  /// uses a separate entry point, so its tolerance comes from the native side.
  /// </summary>
  public void addExtents(Teigha.Core.OdGeExtents2d extExtents, double dTol) {
    CyneNix.Segment2D_addExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extExtents), dTol);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void addExtents(Teigha.Core.OdGeExtents2d extExtents) {
    CyneNix.Segment2D_addExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extExtents));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three isOn overloads step down from an explicit parameter pointer and tolerance to
  /// neither. Each maps to its own native entry point, so omitted values are not supplied here.
  /// </summary>
  public bool isOn(Teigha.Core.OdGePoint2d ptTest, SWIGTYPE_p_double pParam, Teigha.Core.OdGeTol gTol) {
    bool ret = CyneNix.Segment2D_isOn__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pParam), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isOn(Teigha.Core.OdGePoint2d ptTest, SWIGTYPE_p_double pParam) {
    bool ret = CyneNix.Segment2D_isOn__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pParam));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isOn(Teigha.Core.OdGePoint2d ptTest) {
    bool ret = CyneNix.Segment2D_isOn__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the parameter as a double straight from the native call. This form also hands
  /// ptNearest over by handle.
  /// </summary>
  public double nearestParam(Teigha.Core.OdGePoint2d ptTest, Teigha.Core.OdGePoint2d ptNearest) {
    double ret = CyneNix.Segment2D_nearestParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), Teigha.Core.OdGePoint2d.getCPtr(ptNearest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double nearestParam(Teigha.Core.OdGePoint2d ptTest) {
    double ret = CyneNix.Segment2D_nearestParam__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without ptOrigin uses a separate native entry point, so the origin it works from
  /// is chosen there.
  /// </summary>
  public double integrate(Teigha.Core.OdGePoint2d ptOrigin) {
    double ret = CyneNix.Segment2D_integrate__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptOrigin));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double integrate() {
    double ret = CyneNix.Segment2D_integrate__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rSubSeg receives the result through its handle, and a Segment2D can supply one through impl().
  /// Apart from a pending native exception, the Result is the only failure signal.
  /// </summary>
  public Result getSubSegment(double dStartParam, double dEndParam, SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSubSeg) {
    int ret = CyneNix.Segment2D_getSubSegment(swigCPtr, dStartParam, dEndParam, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSubSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Same output pattern as getSubSegment: rParSeg is passed by handle, and dNormalOffset goes
  /// across unchanged.
  /// </summary>
  public Result getParallelSegment(double dNormalOffset, SWIGTYPE_p_FacetModeler__IBulgeSeg2D rParSeg) {
    int ret = CyneNix.Segment2D_getParallelSegment(swigCPtr, dNormalOffset, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rParSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// The three intersectXRay overloads differ only in which trailing arguments they send. Each
  /// returns the native uint unchanged.
  /// </summary>
  public uint intersectXRay(Teigha.Core.OdGePoint2d ptTest, bool pOnSegment, Teigha.Core.OdGeTol gTol) {
    uint ret = CyneNix.Segment2D_intersectXRay__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), pOnSegment, Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersectXRay(Teigha.Core.OdGePoint2d ptTest, bool pOnSegment) {
    uint ret = CyneNix.Segment2D_intersectXRay__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), pOnSegment);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersectXRay(Teigha.Core.OdGePoint2d ptTest) {
    uint ret = CyneNix.Segment2D_intersectXRay__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads return intersections either as points (pPt1, pPt2) or as Intersection records
  /// (pInt1, pInt2). Each passes the caller's wrappers by handle and returns the native uint
  /// unchanged.
  /// </summary>
  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Teigha.Core.OdGePoint2d pPt1, Teigha.Core.OdGePoint2d pPt2, Teigha.Core.OdGeTol gTol) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Teigha.Core.OdGePoint2d.getCPtr(pPt1), Teigha.Core.OdGePoint2d.getCPtr(pPt2), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Teigha.Core.OdGePoint2d pPt1, Teigha.Core.OdGePoint2d pPt2) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Teigha.Core.OdGePoint2d.getCPtr(pPt1), Teigha.Core.OdGePoint2d.getCPtr(pPt2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Teigha.Core.OdGePoint2d pPt1) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_2(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Teigha.Core.OdGePoint2d.getCPtr(pPt1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Record-based variants. Intersection wrappers go through Intersection.getCPtr, so a null
  /// argument becomes a zero pointer.
  /// </summary>
  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1, Intersection pInt2, Teigha.Core.OdGeTol gTol) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_3(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1, Intersection pInt2) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_4(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_5(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB) {
    uint ret = CyneNix.Segment2D_intersect__SWIG_6(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Intersects with an unbounded OdGeLine2d instead of another segment, using the same
  /// Intersection output pattern as intersect.
  /// </summary>
  public uint intersectLine(Teigha.Core.OdGeLine2d rGeLine, Intersection pInt1, Intersection pInt2, Teigha.Core.OdGeTol gTol) {
    uint ret = CyneNix.Segment2D_intersectLine__SWIG_0(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rGeLine), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2), Teigha.Core.OdGeTol.getCPtr(gTol));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersectLine(Teigha.Core.OdGeLine2d rGeLine, Intersection pInt1, Intersection pInt2) {
    uint ret = CyneNix.Segment2D_intersectLine__SWIG_1(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rGeLine), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersectLine(Teigha.Core.OdGeLine2d rGeLine, Intersection pInt1) {
    uint ret = CyneNix.Segment2D_intersectLine__SWIG_2(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rGeLine), Intersection.getCPtr(pInt1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint intersectLine(Teigha.Core.OdGeLine2d rGeLine) {
    uint ret = CyneNix.Segment2D_intersectLine__SWIG_3(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rGeLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint2d arcCenter() {
    // Unlike startPt and endPt, this marks the returned point as owning its native memory.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.Segment2D_arcCenter(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double arcRadius() {
    double ret = CyneNix.Segment2D_arcRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Two outputs: the centre through ptCenter's handle and the radius through the out parameter. C#
  /// guarantees dRadius is assigned once the call returns normally, even when the Result reports
  /// failure.
  /// </summary>
  public Result getCircleData(Teigha.Core.OdGePoint2d ptCenter, out double dRadius) {
    int ret = CyneNix.Segment2D_getCircleData(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptCenter), out dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public double arcAngle() {
    double ret = CyneNix.Segment2D_arcAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double arcStartAngle() {
    double ret = CyneNix.Segment2D_arcStartAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like getCircleData, but with three out doubles. Read them only after checking the Result.
  /// </summary>
  public Result getArcData(Teigha.Core.OdGePoint2d ptCenter, out double dRadius, out double dStartAngle, out double dInclAngle) {
    int ret = CyneNix.Segment2D_getArcData(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptCenter), out dRadius, out dStartAngle, out dInclAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Acts on the native object held in swigCPtr and returns only a Result. No new wrapper is
  /// created.
  /// </summary>
  public Result transformBy(Teigha.Core.OdGeMatrix2d mTrans) {
    int ret = CyneNix.Segment2D_transformBy(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mTrans));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Works in place on this segment like transformBy, and reports its outcome only through the
  /// Result.
  /// </summary>
  public Result reverse() {
    int ret = CyneNix.Segment2D_reverse(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// The set overloads reinitialize the native object already held, unlike the constructors, which
  /// create new ones. Ownership therefore never changes.
  /// </summary>
  public Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, IntPtr iMetaData, uint iRawFlags) {
    int ret = CyneNix.Segment2D_set__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, iMetaData, iRawFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge, IntPtr iMetaData) {
    int ret = CyneNix.Segment2D_set__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge, iMetaData);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, double dBulge) {
    int ret = CyneNix.Segment2D_set__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB) {
    int ret = CyneNix.Segment2D_set__SWIG_3(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(Teigha.Core.OdGePoint2d ptA, Teigha.Core.OdGePoint2d ptB, Teigha.Core.OdGePoint2d ptIntermediate) {
    int ret = CyneNix.Segment2D_set__SWIG_4(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptA), Teigha.Core.OdGePoint2d.getCPtr(ptB), Teigha.Core.OdGePoint2d.getCPtr(ptIntermediate));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// These overloads take geometry objects instead of points, each passed by handle to its own
  /// native entry point.
  /// </summary>
  public Result set(Teigha.Core.OdGeLineSeg2d geLine) {
    int ret = CyneNix.Segment2D_set__SWIG_5(swigCPtr, Teigha.Core.OdGeLineSeg2d.getCPtr(geLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(Teigha.Core.OdGeCircArc2d geArc) {
    int ret = CyneNix.Segment2D_set__SWIG_6(swigCPtr, Teigha.Core.OdGeCircArc2d.getCPtr(geArc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result set(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
    int ret = CyneNix.Segment2D_set__SWIG_7(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Both values go across unchanged, and the segment held here is modified natively.
  /// </summary>
  public Result shift(double dAngle, double dShiftDist) {
    int ret = CyneNix.Segment2D_shift(swigCPtr, dAngle, dShiftDist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Metadata is an opaque IntPtr, stored and returned as is. This wrapper never frees what it
  /// points to.
  /// </summary>
  public IntPtr metadata() {
    IntPtr ret = CyneNix.Segment2D_metadata(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result setMetadata(IntPtr iNewData) {
    int ret = CyneNix.Segment2D_setMetadata(swigCPtr, iNewData);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public bool isHidden() {
    bool ret = CyneNix.Segment2D_isHidden(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without an argument uses a separate native entry point, so its value is chosen
  /// natively.
  /// </summary>
  public Result setHidden(bool bHidden) {
    int ret = CyneNix.Segment2D_setHidden__SWIG_0(swigCPtr, bHidden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result setHidden() {
    int ret = CyneNix.Segment2D_setHidden__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public SWIGTYPE_p_FaceOrientation orientation() {
    // The returned wrapper is marked as owning, unlike startPt, endPt and impl.
    SWIGTYPE_p_FaceOrientation ret = new SWIGTYPE_p_FaceOrientation(CyneNix.Segment2D_orientation(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result setOrientation(SWIGTYPE_p_FaceOrientation eOrientation) {
    int ret = CyneNix.Segment2D_setOrientation(swigCPtr, SWIGTYPE_p_FaceOrientation.getCPtr(eOrientation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public bool isExplodedArc() {
    bool ret = CyneNix.Segment2D_isExplodedArc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like setHidden, the parameterless overload below leaves the value to the native side.
  /// </summary>
  public Result setExplodedArc(bool bExplodedArc) {
    int ret = CyneNix.Segment2D_setExplodedArc__SWIG_0(swigCPtr, bExplodedArc);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public Result setExplodedArc() {
    int ret = CyneNix.Segment2D_setExplodedArc__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  public uint rawFlags() {
    uint ret = CyneNix.Segment2D_rawFlags(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flag bits go across unchanged, with no checking here.
  /// </summary>
  public Result setRawFlags(uint iRawFlags) {
    int ret = CyneNix.Segment2D_setRawFlags(swigCPtr, iRawFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Result)ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for this segment's implementation interface, so disposing it
  /// deletes nothing. It lets one segment feed methods that take IBulgeSeg2D, for example
  /// a.intersect(b.impl()).
  /// </summary>
  public SWIGTYPE_p_FacetModeler__IBulgeSeg2D impl() {
    SWIGTYPE_p_FacetModeler__IBulgeSeg2D ret = new SWIGTYPE_p_FacetModeler__IBulgeSeg2D(CyneNix.Segment2D_impl__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
