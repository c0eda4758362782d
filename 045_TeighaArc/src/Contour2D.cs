/*
 * Wraps a native two-dimensional contour of vertices, bulges and per-vertex flags so that managed
 * code can build, query, edit, measure and transform it. Each instance holds one native pointer in
 * a HandleRef together with an ownership flag. The public constructors create a native object and
 * own it, while the wrappers returned by Assign, cloneFrom, reset, impl and kNull never own
 * theirs. Dispose, reached directly or through the finalizer, deletes an owned native object at
 * most once and then zeroes the handle. After every native call the pending-exception slot is
 * checked, so a recorded native error becomes a managed exception before any return value reaches
 * the caller.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed proxy for a native contour. Each method forwards the stored pointer to
    /// CyneNix and then rethrows any error recorded during that call. Overloads with
    /// fewer arguments call separate native entry points, so defaults are chosen on the native
    /// side, not in this file.
    /// </summary>
    public class Contour2D : IDisposable {
      /// <summary>
      /// Pairs the native pointer with this wrapper. Passing a HandleRef to a P/Invoke call keeps
      /// the wrapper from being collected and finalized while that call runs. Dispose replaces it
      /// with a zero handle, and from then on every method here passes a null pointer to the native
      /// side.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// True when this wrapper must delete its native object on Dispose. The public constructors
      /// set it to true. Every wrapper that a method here builds from a returned Contour2D or
      /// IContour2D pointer gets false. It is protected, so derived wrappers can read or change it.
      /// </summary>
      protected bool swigCMemOwn;

        /// <summary>
        /// Each read calls into native code again and builds a fresh non-owning wrapper. Two reads
        /// therefore give two distinct objects, unequal by reference even when they hold the same
        /// pointer. A zero pointer yields null instead of a wrapper, and disposing a non-null
        /// result never deletes anything.
        /// </summary>
        public static Contour2D kNull {
          get {
            IntPtr cPtr = CyneNix.Contour2D_kNull_get();
            Contour2D ret = (cPtr == IntPtr.Zero) ? null : new Contour2D(cPtr, false);
            // The check comes after the wrapper is built. If an error is pending, that wrapper is
            // just dropped, and since it does not own its pointer, nothing is freed.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
          } 
        }

      /// <summary>
      /// Per-instance lock used only inside Dispose, so that two threads disposing the same wrapper
      /// cannot both reach the native delete. No other method takes it.
      /// </summary>
      private object locker = new object();

      /// <summary>
      /// Wraps an existing pointer without calling native code and without a pending-exception
      /// check. A zero pointer is accepted; Dispose on such a wrapper only suppresses finalization.
      /// Pass true only for a pointer that no other wrapper owns, because each owning wrapper runs
      /// the native delete once.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public Contour2D(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        // Putting this wrapper into the HandleRef ties its lifetime to every native call that
        // receives swigCPtr.
        swigCPtr = new HandleRef(this, cPtr);
      }

      /// <summary>
      /// Turns a null wrapper into a zero handle, so null can be passed wherever a Contour2D
      /// argument is expected without a NullReferenceException here. The native side then receives
      /// a null pointer. A disposed wrapper also yields a zero handle, because Dispose cleared its
      /// field.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static HandleRef getCPtr(Contour2D obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Runs only for wrappers that were never disposed, since Dispose suppresses finalization.
      /// Dispose is virtual, so the finalizer reaches an override in a derived class.
      /// </summary>
      ~Contour2D() {
        Dispose();
      }

      public virtual void Dispose() {
        // Once the handle has been cleared this test fails, so repeated Dispose calls skip
        // straight to SuppressFinalize.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is read again under the lock because another thread may have cleared it
            // between the outer test and taking the lock. The flag is set to false before the
            // delete call, so a thread that enters next finds false and skips the delete.
            lock (locker) {
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                swigCMemOwn = false;
                CyneNix.delete_Contour2D(swigCPtr);
              }
            }
            swigCMemOwn = false;
          }
          // Cleared for owning and non-owning wrappers alike. After Dispose, no method can hand
          // the old pointer to native code; each one passes a zero handle instead.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs on every path, including when the handle was already zero, so the finalizer will
        // not call Dispose a second time.
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The native factory runs in the this(...) initializer. The wrapper therefore already
      /// exists, with ownership set to true, before the body checks for a pending error. Every
      /// constructor below follows the same order.
      /// </summary>
      public Contour2D() : this(CyneNix.new_Contour2D__SWIG_0(), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The enum goes across as its underlying int. Any value cast into ContourImplClass,
      /// including one with no named member, is passed on without a check here.
      /// </summary>
      public Contour2D(ContourImplClass eImplClass) : this(CyneNix.new_Contour2D__SWIG_1((int)eImplClass), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Builds from a bulge segment passed by pointer. The wrapper keeps no managed reference to
      /// rSrcSeg after the constructor returns.
      /// </summary>
      public Contour2D(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSrcSeg, ContourImplClass eImplClass) : this(CyneNix.new_Contour2D__SWIG_2(SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSrcSeg), (int)eImplClass), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public Contour2D(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSrcSeg) : this(CyneNix.new_Contour2D__SWIG_3(SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSrcSeg)), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Copies from another managed contour and passes the implementation class as an int. A null
      /// rSrcCont becomes a zero pointer through getCPtr rather than throwing here.
      /// </summary>
      public Contour2D(Contour2D rSrcCont, ContourImplClass eImplClass) : this(CyneNix.new_Contour2D__SWIG_4(Contour2D.getCPtr(rSrcCont), (int)eImplClass), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The new wrapper owns whatever pointer the native copy call returns, independently of the
      /// ownership flag on rSrcCont's wrapper.
      /// </summary>
      public Contour2D(Contour2D rSrcCont) : this(CyneNix.new_Contour2D__SWIG_5(Contour2D.getCPtr(rSrcCont)), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Accepts the abstract contour wrapper type. Its pointer comes from that type's own getCPtr.
      /// </summary>
      public Contour2D(SWIGTYPE_p_FacetModeler__IContour2D rSrcCont, ContourImplClass eImplClass) : this(CyneNix.new_Contour2D__SWIG_6(SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rSrcCont), (int)eImplClass), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public Contour2D(SWIGTYPE_p_FacetModeler__IContour2D rSrcCont) : this(CyneNix.new_Contour2D__SWIG_7(SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rSrcCont)), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Builds from an extents object passed by pointer. The extents wrapper is not retained.
      /// </summary>
      public Contour2D(Teigha.Core.OdGeExtents2d ext) : this(CyneNix.new_Contour2D__SWIG_8(Teigha.Core.OdGeExtents2d.getCPtr(ext)), true) {
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native call receives this contour and the source. The pointer it returns is wrapped
      /// with ownership false, so the returned wrapper never deletes anything, and this wrapper's
      /// own pointer and flag are left unchanged.
      /// </summary>
      public Contour2D Assign(Contour2D rSrcCont) {
        Contour2D ret = new Contour2D(CyneNix.Contour2D_Assign__SWIG_0(swigCPtr, Contour2D.getCPtr(rSrcCont)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same non-owning wrap as the Contour2D overload, with the source passed as the abstract
      /// contour type.
      /// </summary>
      public Contour2D Assign(SWIGTYPE_p_FacetModeler__IContour2D rSrcCont) {
        Contour2D ret = new Contour2D(CyneNix.Contour2D_Assign__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rSrcCont)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The result is wrapped without ownership, like Assign's. Disposing the returned wrapper
      /// therefore leaves this contour's native object alive.
      /// </summary>
      public Contour2D cloneFrom(SWIGTYPE_p_FacetModeler__IContour2D rSrcCont) {
        Contour2D ret = new Contour2D(CyneNix.Contour2D_cloneFrom(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rSrcCont)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The implementation class is passed as an int. The returned wrapper is non-owning, so it is
      /// safe to ignore or dispose without affecting this contour.
      /// </summary>
      public Contour2D reset(ContourImplClass eImplClass) {
        Contour2D ret = new Contour2D(CyneNix.Contour2D_reset__SWIG_0(swigCPtr, (int)eImplClass), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Contour2D reset() {
        Contour2D ret = new Contour2D(CyneNix.Contour2D_reset__SWIG_1(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The native int is cast straight to ContourImplClass. C# enum casts do not validate, so a
      /// number with no named member comes back as an unnamed enum value rather than an error.
      /// </summary>
      public ContourImplClass implClass() {
        ContourImplClass ret = (ContourImplClass)CyneNix.Contour2D_implClass(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Only the native call sees both pointers. The managed swigCPtr and swigCMemOwn fields of
      /// both wrappers stay as they were, so each wrapper goes on deleting the pointer it held
      /// before.
      /// </summary>
      public void swap(Contour2D rAnother) {
        CyneNix.Contour2D_swap(swigCPtr, Contour2D.getCPtr(rAnother));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Reports a stored flag from native code. Contrast isEndsEqual, which takes a tolerance.
      /// </summary>
      public bool isClosed() {
        bool ret = CyneNix.Contour2D_isClosed(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The tolerance object is passed by pointer. The wrapper does not copy it or keep a
      /// reference to it.
      /// </summary>
      public bool isEndsEqual(Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_isEndsEqual__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isEndsEqual() {
        bool ret = CyneNix.Contour2D_isEndsEqual__SWIG_1(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing. Failures can reach the caller only as a pending exception.
      /// </summary>
      public void setClosed(bool bClosed) {
        CyneNix.Contour2D_setClosed__SWIG_0(swigCPtr, bClosed);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public void setClosed() {
        CyneNix.Contour2D_setClosed__SWIG_1(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Like every query here, it runs on a disposed wrapper too, passing a zero handle.
      /// </summary>
      public bool isEmpty() {
        bool ret = CyneNix.Contour2D_isEmpty(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The count is a uint, so for an empty contour numVerts() - 1 wraps to 4294967295 in
      /// unchecked code instead of going negative. Guard loops that count down from it.
      /// </summary>
      public uint numVerts() {
        uint ret = CyneNix.Contour2D_numVerts(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Also a uint. How this count relates to numVerts for open and closed contours is decided
      /// natively; nothing in this file assumes it.
      /// </summary>
      public uint numSegments() {
        uint ret = CyneNix.Contour2D_numSegments(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool hasArcs() {
        bool ret = CyneNix.Contour2D_hasArcs(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The index is unsigned, so calling code holding an int must cast it; -1 becomes 4294967295.
      /// No range check is made here. The native int result is cast to SegmentType without
      /// validation.
      /// </summary>
      public SegmentType segmentType(uint iIndex) {
        SegmentType ret = (SegmentType)CyneNix.Contour2D_segmentType(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The caller creates rSegment, and only its pointer is passed. Failures reported through the
      /// returned Result are not thrown. Only errors recorded as pending become exceptions, so
      /// callers need to check the Result themselves.
      /// </summary>
      public Result getSegmentAt(uint iIndex, Segment2D rSegment) {
        Result ret = (Result)CyneNix.Contour2D_getSegmentAt__SWIG_0(swigCPtr, iIndex, Segment2D.getCPtr(rSegment));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Both point objects are caller-created and passed by pointer. dBulge is an out parameter
      /// marshalled back from native code and is assigned whenever the call returns, whatever the
      /// Result is.
      /// </summary>
      public Result getSegmentAt(uint iIndex, Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, out double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_getSegmentAt__SWIG_1(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), out dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Takes a caller-created OdGeLineSeg2d by pointer. Nothing is allocated in this method.
      /// </summary>
      public Result getLineSegAt(uint iIndex, Teigha.Core.OdGeLineSeg2d geLine) {
        Result ret = (Result)CyneNix.Contour2D_getLineSegAt(swigCPtr, iIndex, Teigha.Core.OdGeLineSeg2d.getCPtr(geLine));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Takes a caller-created OdGeCircArc2d by pointer. Nothing is allocated in this method.
      /// </summary>
      public Result getArcSegAt(uint iIndex, Teigha.Core.OdGeCircArc2d geArc) {
        Result ret = (Result)CyneNix.Contour2D_getArcSegAt(swigCPtr, iIndex, Teigha.Core.OdGeCircArc2d.getCPtr(geArc));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The point is an output argument passed by pointer, so the caller must construct it before
      /// the call.
      /// </summary>
      public Result getPointAt(uint iIndex, Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_getPointAt(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// dBulge is an out parameter. The Result, not an exception, carries an index failure unless
      /// native code records a pending error.
      /// </summary>
      public Result getBulgeAt(uint iIndex, out double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_getBulgeAt(swigCPtr, iIndex, out dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// puRawFlags is a ref parameter, so the caller's value is sent in and whatever value is
      /// present after the native call is copied back. pBulge and pMetadata travel as pointer
      /// wrappers through their own getCPtr.
      /// </summary>
      public Result getVertexAt(uint iIndex, Teigha.Core.OdGePoint2d pPoint, SWIGTYPE_p_double pBulge, SWIGTYPE_p_OdIntPtr pMetadata, ref uint puRawFlags) {
        Result ret = (Result)CyneNix.Contour2D_getVertexAt__SWIG_0(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(pPoint), SWIGTYPE_p_double.getCPtr(pBulge), SWIGTYPE_p_OdIntPtr.getCPtr(pMetadata), ref puRawFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getVertexAt(uint iIndex, Teigha.Core.OdGePoint2d pPoint, SWIGTYPE_p_double pBulge, SWIGTYPE_p_OdIntPtr pMetadata) {
        Result ret = (Result)CyneNix.Contour2D_getVertexAt__SWIG_1(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(pPoint), SWIGTYPE_p_double.getCPtr(pBulge), SWIGTYPE_p_OdIntPtr.getCPtr(pMetadata));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getVertexAt(uint iIndex, Teigha.Core.OdGePoint2d pPoint, SWIGTYPE_p_double pBulge) {
        Result ret = (Result)CyneNix.Contour2D_getVertexAt__SWIG_2(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(pPoint), SWIGTYPE_p_double.getCPtr(pBulge));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Has the fewest outputs: only the point wrapper is passed, with no bulge, metadata or flags
      /// arguments.
      /// </summary>
      public Result getVertexAt(uint iIndex, Teigha.Core.OdGePoint2d pPoint) {
        Result ret = (Result)CyneNix.Contour2D_getVertexAt__SWIG_3(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(pPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// dAngle is an out parameter filled by native code. The Result tells whether it is
      /// meaningful.
      /// </summary>
      public Result getInternalAngleAt(uint iIndex, out double dAngle) {
        Result ret = (Result)CyneNix.Contour2D_getInternalAngleAt(swigCPtr, iIndex, out dAngle);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Changes only the point at that index. setBulgeAt and setVertexAt are separate native entry
      /// points for the bulge and for both values together.
      /// </summary>
      public Result setPointAt(uint iIndex, Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_setPointAt(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setBulgeAt(uint iIndex, double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_setBulgeAt(swigCPtr, iIndex, dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Sends point and bulge in one native call, so both change under a single Result rather than
      /// through two calls that could fail separately.
      /// </summary>
      public Result setVertexAt(uint iIndex, Teigha.Core.OdGePoint2d ptPoint, double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_setVertexAt(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptPoint), dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing, so a failure can arrive only as a pending exception. The uint size is
      /// passed unchanged.
      /// </summary>
      public void reserveVertices(uint iReservedSize) {
        CyneNix.Contour2D_reserveVertices(swigCPtr, iReservedSize);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Metadata travels as IntPtr in both directions, which makes it a pointer-sized integer.
      /// This wrapper never dereferences or interprets it.
      /// </summary>
      public IntPtr metadataAt(uint iIndex) {
        IntPtr ret = CyneNix.Contour2D_metadataAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setMetadataAt(uint iIndex, IntPtr iNewData) {
        Result ret = (Result)CyneNix.Contour2D_setMetadataAt(swigCPtr, iIndex, iNewData);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Both IntPtr arguments are passed through unchanged. Which bits of the existing metadata
      /// change is decided natively from iBitsToModify.
      /// </summary>
      public Result setAllMetadata(IntPtr iNewData, IntPtr iBitsToModify) {
        Result ret = (Result)CyneNix.Contour2D_setAllMetadata__SWIG_0(swigCPtr, iNewData, iBitsToModify);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setAllMetadata(IntPtr iNewData) {
        Result ret = (Result)CyneNix.Contour2D_setAllMetadata__SWIG_1(swigCPtr, iNewData);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Reads a per-vertex flag by index. No range check is made on the managed side.
      /// </summary>
      public bool isHiddenAt(uint iIndex) {
        bool ret = CyneNix.Contour2D_isHiddenAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setHiddenAt(uint iIndex, bool bHidden) {
        Result ret = (Result)CyneNix.Contour2D_setHiddenAt__SWIG_0(swigCPtr, iIndex, bHidden);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setHiddenAt(uint iIndex) {
        Result ret = (Result)CyneNix.Contour2D_setHiddenAt__SWIG_1(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Unlike every other pointer returned by a method in this file, this result is wrapped with
      /// ownership true. The SWIGTYPE_p_FaceOrientation wrapper is therefore the one holding the
      /// native value it receives.
      /// </summary>
      public SWIGTYPE_p_FaceOrientation orientationAt(uint iIndex) {
        SWIGTYPE_p_FaceOrientation ret = new SWIGTYPE_p_FaceOrientation(CyneNix.Contour2D_orientationAt(swigCPtr, iIndex), true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The orientation is passed by its wrapper's pointer, not by value.
      /// </summary>
      public Result setOrientationAt(uint iIndex, SWIGTYPE_p_FaceOrientation eOrientation) {
        Result ret = (Result)CyneNix.Contour2D_setOrientationAt(swigCPtr, iIndex, SWIGTYPE_p_FaceOrientation.getCPtr(eOrientation));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Reads a per-vertex flag. The method name is kept exactly as the native entry point spells
      /// it.
      /// </summary>
      public bool threatAsSmoothCurveAt(uint iIndex) {
        bool ret = CyneNix.Contour2D_threatAsSmoothCurveAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Unlike most per-vertex setters here, this one returns no Result, so failures reach the
      /// caller only as a pending exception.
      /// </summary>
      public void setThreatAsSmoothCurveAt(uint iIndex, bool bSmooth) {
        CyneNix.Contour2D_setThreatAsSmoothCurveAt(swigCPtr, iIndex, bSmooth);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public bool isExplodedArcAt(uint iIndex) {
        bool ret = CyneNix.Contour2D_isExplodedArcAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns a Result, so index failures are reported instead of thrown unless an error is
      /// pending.
      /// </summary>
      public Result setExplodedArcAt(uint iIndex, bool bExplodedArc) {
        Result ret = (Result)CyneNix.Contour2D_setExplodedArcAt__SWIG_0(swigCPtr, iIndex, bExplodedArc);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result setExplodedArcAt(uint iIndex) {
        Result ret = (Result)CyneNix.Contour2D_setExplodedArcAt__SWIG_1(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the whole flag word as a uint. The named per-vertex setters and setRawFlagsAt act
      /// on the same vertex.
      /// </summary>
      public uint rawFlagsAt(uint iIndex) {
        uint ret = CyneNix.Contour2D_rawFlagsAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Writes the whole uint in one call. Combine bits on the managed side first if only some
      /// should change.
      /// </summary>
      public Result setRawFlagsAt(uint iIndex, uint iRawFlags) {
        Result ret = (Result)CyneNix.Contour2D_setRawFlagsAt(swigCPtr, iIndex, iRawFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Inserts at iIndex with every value given. The metadata IntPtr and flags uint are passed
      /// unchanged.
      /// </summary>
      public Result addVertexAt(uint iIndex, Teigha.Core.OdGePoint2d ptStart, double dBulge, IntPtr uMetadata, uint uRawFlags) {
        Result ret = (Result)CyneNix.Contour2D_addVertexAt__SWIG_0(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge, uMetadata, uRawFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result addVertexAt(uint iIndex, Teigha.Core.OdGePoint2d ptStart, double dBulge, IntPtr uMetadata) {
        Result ret = (Result)CyneNix.Contour2D_addVertexAt__SWIG_1(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge, uMetadata);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result addVertexAt(uint iIndex, Teigha.Core.OdGePoint2d ptStart, double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_addVertexAt__SWIG_2(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Only the point is passed. Every other per-vertex value is left for native code to choose.
      /// </summary>
      public Result addVertexAt(uint iIndex, Teigha.Core.OdGePoint2d ptStart) {
        Result ret = (Result)CyneNix.Contour2D_addVertexAt__SWIG_3(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptStart));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Appends to the end, so no index is taken. The overloads differ only in how many trailing
      /// values are sent.
      /// </summary>
      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, double dBulge, IntPtr uMetadata, uint uRawFlags) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge, uMetadata, uRawFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, double dBulge, IntPtr uMetadata) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge, uMetadata);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, double dBulge) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), dBulge);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_3(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// This family takes a second point in place of the bulge double. Overload resolution
      /// separates the two families by argument type, and both have four-, three- and two-argument
      /// forms.
      /// </summary>
      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptMid, IntPtr uMetadata, uint uRawFlags) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_4(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptMid), uMetadata, uRawFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptMid, IntPtr uMetadata) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_5(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptMid), uMetadata);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendVertex(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptMid) {
        Result ret = (Result)CyneNix.Contour2D_appendVertex__SWIG_6(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptMid));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Appends the whole array in one native call and returns a single Result for it.
      /// </summary>
      public Result appendVertices(Teigha.Core.OdGePoint2dArray vecSource) {
        Result ret = (Result)CyneNix.Contour2D_appendVertices(swigCPtr, Teigha.Core.OdGePoint2dArray.getCPtr(vecSource).Handle);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// bShiftToHit is passed unchanged; its effect is decided natively.
      /// </summary>
      public Result appendSegment(Segment2D rSeg, bool bShiftToHit) {
        Result ret = (Result)CyneNix.Contour2D_appendSegment__SWIG_0(swigCPtr, Segment2D.getCPtr(rSeg), bShiftToHit);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendSegment(Segment2D rSeg) {
        Result ret = (Result)CyneNix.Contour2D_appendSegment__SWIG_1(swigCPtr, Segment2D.getCPtr(rSeg));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// rCont is passed by pointer. bCloseGap and dMaxGap go across as given, with no range check
      /// on dMaxGap here.
      /// </summary>
      public Result appendContour(Contour2D rCont, bool bCloseGap, double dMaxGap) {
        Result ret = (Result)CyneNix.Contour2D_appendContour__SWIG_0(swigCPtr, Contour2D.getCPtr(rCont), bCloseGap, dMaxGap);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendContour(Contour2D rCont, bool bCloseGap) {
        Result ret = (Result)CyneNix.Contour2D_appendContour__SWIG_1(swigCPtr, Contour2D.getCPtr(rCont), bCloseGap);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result appendContour(Contour2D rCont) {
        Result ret = (Result)CyneNix.Contour2D_appendContour__SWIG_2(swigCPtr, Contour2D.getCPtr(rCont));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns a Result rather than throwing for a bad index, unless native code records a
      /// pending error.
      /// </summary>
      public Result removeVertexAt(uint iIndex) {
        Result ret = (Result)CyneNix.Contour2D_removeVertexAt(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The point is an output argument the caller must construct beforehand.
      /// </summary>
      public Result getStartPoint(Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_getStartPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getEndPoint(Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_getEndPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Takes a curve parameter. getTangentAtDist takes an arc-length distance instead, and the
      /// two convert through getDistAtParam and getParamAtDist.
      /// </summary>
      public Result getTangent(double dParam, Teigha.Core.OdGeVector2d vTangent) {
        Result ret = (Result)CyneNix.Contour2D_getTangent(swigCPtr, dParam, Teigha.Core.OdGeVector2d.getCPtr(vTangent).Handle);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getTangentAtDist(double dDist, Teigha.Core.OdGeVector2d vTangent) {
        Result ret = (Result)CyneNix.Contour2D_getTangentAtDist(swigCPtr, dDist, Teigha.Core.OdGeVector2d.getCPtr(vTangent).Handle);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Parameter-based point query. getPointAtDist is its distance-based counterpart.
      /// </summary>
      public Result getPoint(double dParam, Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_getPoint(swigCPtr, dParam, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getPointAtDist(double dDist, Teigha.Core.OdGePoint2d ptPoint) {
        Result ret = (Result)CyneNix.Contour2D_getPointAtDist(swigCPtr, dDist, Teigha.Core.OdGePoint2d.getCPtr(ptPoint));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Converts a parameter to a distance through an out value. The Result says whether that
      /// value is valid.
      /// </summary>
      public Result getDistAtParam(double dParam, out double dDist) {
        Result ret = (Result)CyneNix.Contour2D_getDistAtParam(swigCPtr, dParam, out dDist);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The inverse of getDistAtParam, also returning through an out value.
      /// </summary>
      public Result getParamAtDist(double dDist, out double dParam) {
        Result ret = (Result)CyneNix.Contour2D_getParamAtDist(swigCPtr, dDist, out dParam);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Takes no input value. Only dParam comes back, through an out parameter.
      /// </summary>
      public Result getNormalizedParam(out double dParam) {
        Result ret = (Result)CyneNix.Contour2D_getNormalizedParam(swigCPtr, out dParam);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getNormalizedDist(out double dDist) {
        Result ret = (Result)CyneNix.Contour2D_getNormalizedDist(swigCPtr, out dDist);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Compares two parameters using the given tolerance. The two-argument overload calls a
      /// separate native entry point.
      /// </summary>
      public bool areEqualParams(double dParam1, double dParam2, double dParamTol) {
        bool ret = CyneNix.Contour2D_areEqualParams__SWIG_0(swigCPtr, dParam1, dParam2, dParamTol);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool areEqualParams(double dParam1, double dParam2) {
        bool ret = CyneNix.Contour2D_areEqualParams__SWIG_1(swigCPtr, dParam1, dParam2);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The extents object is passed by pointer; the name suggests it grows to include this
      /// contour.
      /// </summary>
      public Result addExtents(Teigha.Core.OdGeExtents2d extExtents) {
        Result ret = (Result)CyneNix.Contour2D_addExtents(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extExtents));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// startParam and endParam bound the values that getPoint, getTangent and getDistAtParam
      /// accept.
      /// </summary>
      public double startParam() {
        double ret = CyneNix.Contour2D_startParam(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public double endParam() {
        double ret = CyneNix.Contour2D_endParam(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public double length() {
        double ret = CyneNix.Contour2D_length(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// area and signedArea are separate native calls. Nothing in this file derives one from the
      /// other.
      /// </summary>
      public double area() {
        double ret = CyneNix.Contour2D_area(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public double signedArea() {
        double ret = CyneNix.Contour2D_signedArea(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isConvex() {
        bool ret = CyneNix.Contour2D_isConvex(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// isCCW reports the winding; makeCCW below sets it.
      /// </summary>
      public bool isCCW() {
        bool ret = CyneNix.Contour2D_isCCW(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The bool chooses the target winding and is passed unchanged. Returns nothing, so errors
      /// arrive only as exceptions.
      /// </summary>
      public void makeCCW(bool bCCW) {
        CyneNix.Contour2D_makeCCW__SWIG_0(swigCPtr, bCCW);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public void makeCCW() {
        CyneNix.Contour2D_makeCCW__SWIG_1(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// pParam is a pointer wrapper, so the found parameter is reported through it rather than
      /// through a C# out value.
      /// </summary>
      public bool isOn(Teigha.Core.OdGePoint2d ptTest, SWIGTYPE_p_double pParam, Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_isOn__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pParam), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isOn(Teigha.Core.OdGePoint2d ptTest, SWIGTYPE_p_double pParam) {
        bool ret = CyneNix.Contour2D_isOn__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pParam));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isOn(Teigha.Core.OdGePoint2d ptTest) {
        bool ret = CyneNix.Contour2D_isOn__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the parameter directly as a double. The nearest point goes into the caller-created
      /// ptNearest.
      /// </summary>
      public double nearestParam(Teigha.Core.OdGePoint2d ptTest, Teigha.Core.OdGePoint2d ptNearest) {
        double ret = CyneNix.Contour2D_nearestParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest), Teigha.Core.OdGePoint2d.getCPtr(ptNearest));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public double nearestParam(Teigha.Core.OdGePoint2d ptTest) {
        double ret = CyneNix.Contour2D_nearestParam__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptTest));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// pOnBorder is a plain bool passed by value. Despite its prefix, nothing comes back through
      /// it.
      /// </summary>
      public bool contains(Teigha.Core.OdGePoint2d ptPoint, bool pOnBorder, Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_contains(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptPoint), pOnBorder, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The tolerance is passed by pointer and bExcludeTouch unchanged. The other overloads drop
      /// arguments from the end.
      /// </summary>
      public bool isSelfIntersecting(Teigha.Core.OdGeTol gTol, bool bExcludeTouch) {
        bool ret = CyneNix.Contour2D_isSelfIntersecting__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol), bExcludeTouch);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isSelfIntersecting(Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_isSelfIntersecting__SWIG_1(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isSelfIntersecting() {
        bool ret = CyneNix.Contour2D_isSelfIntersecting__SWIG_2(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Tests the contour with the given tolerance object.
      /// </summary>
      public bool isValidRegion(Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_isValidRegion__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isValidRegion() {
        bool ret = CyneNix.Contour2D_isValidRegion__SWIG_1(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// This contour's pointer goes first and c2dOuter second, so swapping the receiver and the
      /// argument asks a different question. A null c2dOuter becomes a zero pointer.
      /// </summary>
      public bool isInsideContour(Contour2D c2dOuter, bool fAllowBordersTouch, Teigha.Core.OdGeTol gTol) {
        bool ret = CyneNix.Contour2D_isInsideContour__SWIG_0(swigCPtr, Contour2D.getCPtr(c2dOuter), fAllowBordersTouch, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isInsideContour(Contour2D c2dOuter, bool fAllowBordersTouch) {
        bool ret = CyneNix.Contour2D_isInsideContour__SWIG_1(swigCPtr, Contour2D.getCPtr(c2dOuter), fAllowBordersTouch);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public bool isInsideContour(Contour2D c2dOuter) {
        bool ret = CyneNix.Contour2D_isInsideContour__SWIG_2(swigCPtr, Contour2D.getCPtr(c2dOuter));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns a uint count. vecPoints is a native vector wrapper passed by pointer to collect
      /// the intersections.
      /// </summary>
      public uint intersect(Segment2D rSegB, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints, Teigha.Core.OdGeTol gTol) {
        uint ret = CyneNix.Contour2D_intersect__SWIG_0(swigCPtr, Segment2D.getCPtr(rSegB), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public uint intersect(Segment2D rSegB, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints) {
        uint ret = CyneNix.Contour2D_intersect__SWIG_1(swigCPtr, Segment2D.getCPtr(rSegB), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same shape as the segment overload, with another contour as the second operand.
      /// </summary>
      public uint intersect(Contour2D rContB, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints, Teigha.Core.OdGeTol gTol) {
        uint ret = CyneNix.Contour2D_intersect__SWIG_2(swigCPtr, Contour2D.getCPtr(rContB), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public uint intersect(Contour2D rContB, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints) {
        uint ret = CyneNix.Contour2D_intersect__SWIG_3(swigCPtr, Contour2D.getCPtr(rContB), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Intersects with an OdGeLine2d passed by pointer, returning the count as a uint.
      /// </summary>
      public uint intersectLine(Teigha.Core.OdGeLine2d rLine, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints, Teigha.Core.OdGeTol gTol) {
        uint ret = CyneNix.Contour2D_intersectLine__SWIG_0(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rLine), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public uint intersectLine(Teigha.Core.OdGeLine2d rLine, SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t vecPoints) {
        uint ret = CyneNix.Contour2D_intersectLine__SWIG_1(swigCPtr, Teigha.Core.OdGeLine2d.getCPtr(rLine), SWIGTYPE_p_std__vectorT_FacetModeler__Intersection_t.getCPtr(vecPoints));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// devDeviation is an out parameter marshalled from native code. The overload without it uses
      /// a separate entry point.
      /// </summary>
      public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix, out DeviationParams devDeviation) {
        Result ret = (Result)CyneNix.Contour2D_transformBy__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix), out devDeviation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix) {
        Result ret = (Result)CyneNix.Contour2D_transformBy__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing. Failures reach the caller only as a pending exception.
      /// </summary>
      public void reverse() {
        CyneNix.Contour2D_reverse(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The tolerance object is passed by pointer.
      /// </summary>
      public void deleteCoincident(Teigha.Core.OdGeTol gTol) {
        CyneNix.Contour2D_deleteCoincident__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public void deleteCoincident() {
        CyneNix.Contour2D_deleteCoincident__SWIG_1(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// iMergeFlags is an int passed unchanged. This wrapper defines no flag constants and does no
      /// validation.
      /// </summary>
      public void mergeSegments(int iMergeFlags, Teigha.Core.OdGeTol gTol) {
        CyneNix.Contour2D_mergeSegments__SWIG_0(swigCPtr, iMergeFlags, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public void mergeSegments(int iMergeFlags) {
        CyneNix.Contour2D_mergeSegments__SWIG_1(swigCPtr, iMergeFlags);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public void mergeSegments() {
        CyneNix.Contour2D_mergeSegments__SWIG_2(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// devDeviation is marshalled back as an out value. uArcMetadata is an IntPtr passed
      /// unchanged.
      /// </summary>
      public Result explode(out DeviationParams devDeviation, IntPtr uArcMetadata) {
        Result ret = (Result)CyneNix.Contour2D_explode__SWIG_0(swigCPtr, out devDeviation, uArcMetadata);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result explode(out DeviationParams devDeviation) {
        Result ret = (Result)CyneNix.Contour2D_explode__SWIG_1(swigCPtr, out devDeviation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result explode() {
        Result ret = (Result)CyneNix.Contour2D_explode__SWIG_2(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Writes into a caller-supplied destination contour passed by pointer, so the caller creates
      /// and owns rDestCont.
      /// </summary>
      public Result explodeTo(Contour2D rDestCont, out DeviationParams devDeviation, IntPtr uArcMetadata) {
        Result ret = (Result)CyneNix.Contour2D_explodeTo__SWIG_0(swigCPtr, Contour2D.getCPtr(rDestCont), out devDeviation, uArcMetadata);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result explodeTo(Contour2D rDestCont, out DeviationParams devDeviation) {
        Result ret = (Result)CyneNix.Contour2D_explodeTo__SWIG_1(swigCPtr, Contour2D.getCPtr(rDestCont), out devDeviation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result explodeTo(Contour2D rDestCont) {
        Result ret = (Result)CyneNix.Contour2D_explodeTo__SWIG_2(swigCPtr, Contour2D.getCPtr(rDestCont));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the resulting vertex index as a uint rather than a Result.
      /// </summary>
      public uint createVertexAt(double dParam, Teigha.Core.OdGeTol gTol) {
        uint ret = CyneNix.Contour2D_createVertexAt__SWIG_0(swigCPtr, dParam, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public uint createVertexAt(double dParam) {
        uint ret = CyneNix.Contour2D_createVertexAt__SWIG_1(swigCPtr, dParam);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The distance-based counterpart of createVertexAt, also returning a uint index.
      /// </summary>
      public uint createVertexAtDist(double dDist, Teigha.Core.OdGeTol gTol) {
        uint ret = CyneNix.Contour2D_createVertexAtDist__SWIG_0(swigCPtr, dDist, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public uint createVertexAtDist(double dDist) {
        uint ret = CyneNix.Contour2D_createVertexAtDist__SWIG_1(swigCPtr, dDist);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The parameters come from a native vector wrapper passed by pointer. One Result covers the
      /// whole batch.
      /// </summary>
      public Result createVerticesAt(SWIGTYPE_p_std__vectorT_double_t vecParams, Teigha.Core.OdGeTol gTol) {
        Result ret = (Result)CyneNix.Contour2D_createVerticesAt__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(vecParams), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result createVerticesAt(SWIGTYPE_p_std__vectorT_double_t vecParams) {
        Result ret = (Result)CyneNix.Contour2D_createVerticesAt__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(vecParams));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The sub-contour goes into the caller-created rSubContour, passed by pointer.
      /// </summary>
      public Result getSubContour(double dStartParam, double dEndParam, Contour2D rSubContour, Teigha.Core.OdGeTol gTol) {
        Result ret = (Result)CyneNix.Contour2D_getSubContour__SWIG_0(swigCPtr, dStartParam, dEndParam, Contour2D.getCPtr(rSubContour), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getSubContour(double dStartParam, double dEndParam, Contour2D rSubContour) {
        Result ret = (Result)CyneNix.Contour2D_getSubContour__SWIG_1(swigCPtr, dStartParam, dEndParam, Contour2D.getCPtr(rSubContour));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// eFilletType is passed as its underlying int, and the Profile2D result object is
      /// caller-supplied and passed by pointer.
      /// </summary>
      public Result getOffsetProfile(double dOffset, Profile2D rResult, FilletType eFilletType, Teigha.Core.OdGeTol gTol) {
        Result ret = (Result)CyneNix.Contour2D_getOffsetProfile__SWIG_0(swigCPtr, dOffset, Profile2D.getCPtr(rResult), (int)eFilletType, Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getOffsetProfile(double dOffset, Profile2D rResult, FilletType eFilletType) {
        Result ret = (Result)CyneNix.Contour2D_getOffsetProfile__SWIG_1(swigCPtr, dOffset, Profile2D.getCPtr(rResult), (int)eFilletType);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getOffsetProfile(double dOffset, Profile2D rResult) {
        Result ret = (Result)CyneNix.Contour2D_getOffsetProfile__SWIG_2(swigCPtr, dOffset, Profile2D.getCPtr(rResult));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The offsets come from a native vector of doubles, and the profile goes into rResult.
      /// </summary>
      public Result getProfileByOffsets(SWIGTYPE_p_std__vectorT_double_t adOffset, Profile2D rResult, Teigha.Core.OdGeTol gTol) {
        Result ret = (Result)CyneNix.Contour2D_getProfileByOffsets__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(adOffset), Profile2D.getCPtr(rResult), Teigha.Core.OdGeTol.getCPtr(gTol));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public Result getProfileByOffsets(SWIGTYPE_p_std__vectorT_double_t adOffset, Profile2D rResult) {
        Result ret = (Result)CyneNix.Contour2D_getProfileByOffsets__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(adOffset), Profile2D.getCPtr(rResult));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The reactor is passed by pointer. The bool result is returned unchanged from native code.
      /// </summary>
      public bool traverse(Contour2DTraversingReactor reactor) {
        bool ret = CyneNix.Contour2D_traverse(swigCPtr, Contour2DTraversingReactor.getCPtr(reactor));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing. The extents are written through the caller-created object's pointer.
      /// </summary>
      public void getGeomExtens(Teigha.Core.OdGeExtents2d extens) {
        CyneNix.Contour2D_getGeomExtens(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extens));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Wraps the returned pointer without ownership, so disposing the result never deletes the
      /// native object behind this contour.
      /// </summary>
      public SWIGTYPE_p_FacetModeler__IContour2D impl() {
        SWIGTYPE_p_FacetModeler__IContour2D ret = new SWIGTYPE_p_FacetModeler__IContour2D(CyneNix.Contour2D_impl__SWIG_0(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
