namespace Teigha.Arc {
    using Teigha.Core;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    ///<summary>
    ///<para>BulgeSeg2D is the <c>AcBrDb2dPolyline</c> segment wrapper class.
    ///An instance of this class represents the <c>AcBrDb2dPolyline</c> segment, which can be the
    ///arc, linear or zero-length segment.
    ///The BulgeSeg2d type, which is used to setup <c>AcBrDb2dPolyline</c> entity,
    ///inherits this class</para>
    ///<para>Corresponding C++ library: FacetModeler</para>
    ///<para>C++ original signature: IBulgeSeg2D</para>
    ///</summary>
    public class CommonSeg2DImpl : IDisposable {
        /// <summary>
        /// This is the native segment pointer paired with this wrapper. Dispose resets it to zero,
        /// after which it no longer refers to the old segment.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// This is true while this wrapper is responsible for deleting the native segment. It is
        /// protected so derived wrappers follow the same ownership rule.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// A per-instance lock, used only by Dispose to keep the native delete from running twice.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// Hidden from IntelliSense. cPtr must be a live native segment pointer, and cMemoryOwn
        /// must say correctly whether this wrapper frees it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CommonSeg2DImpl(IntPtr cPtr, bool cMemoryOwn) {
            // cMemoryOwn decides whether Dispose deletes the native segment. If two wrappers are
            // both created as owners of the same pointer, each one deletes it.
            swigCMemOwn = cMemoryOwn;
            // HandleRef ties the pointer to this wrapper, so the wrapper cannot be finalized while
            // a P/Invoke call that received the HandleRef is still running.
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(CommonSeg2DImpl obj) {
            // A null wrapper becomes a zero handle instead of throwing, so null arguments reach
            // the native call as null pointers.
            return (obj != null) ?
                obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
        }

        ~CommonSeg2DImpl() {
            // This runs on the finalizer thread at an unpredictable time, which is why Dispose
            // guards the native delete with a lock.
            Dispose();
        }

        ///<summary>
        /// Releses updatable unmanaged content capsuled into instance of this class.
        ///</summary>
        ///<remarks>
        /// May be helpful when managed code can randomly delete instance of this class (by GC)
        /// in multithreded scenario when same unmaneged content is used in another thread.
        ///</remarks>
        public virtual void Dispose() {
            // The unlocked test only saves taking the lock when this wrapper never owned its
            // native segment or has already been disposed. It is repeated under the lock, so
            // skipping it would change speed, not the result.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                // A finalizer and an explicit Dispose, or two threads, can reach this point
                // together. The lock makes sure only one of them deletes the native segment.
                lock (locker) {
                    // The test is repeated under the lock because another caller may have deleted
                    // the segment and cleared the flag between the first test and acquiring the
                    // lock.
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                        // The flag is cleared before the native delete. A Dispose that arrives
                        // during or after the delete then sees no ownership and cannot free the
                        // same segment twice.
                        swigCMemOwn = false;
                        // This line is reached only while this wrapper owns the native segment. A
                        // wrapper built with cMemoryOwn false never frees it.
                        CyneNix.delete_CommonSeg2DImpl(swigCPtr);
                    }
                }
                // This leaves the flag false however the locked block went, so ownership is never
                // claimed again after this point.
                swigCMemOwn = false;
            }
            // This runs for owning and non-owning wrappers alike. Afterwards every method passes
            // IntPtr.Zero to the native side, and a repeated Dispose does nothing but reset this
            // handle again.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
            // The finalizer only calls Dispose, so once disposed it has nothing left to do.
            // Suppressing it keeps the object off the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <para>Test to see if this segment is simple arc, linear or zero-length.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: SegmentImplClass implClass(void) const;</para>
        /// </summary>
        public virtual SegmentImplClass implClass() {
            // Native errors surface only through the pending-exception flag, so the check has to
            // follow each native call directly. Every method below repeats this pattern.
            int ret = CyneNix.CommonSeg2DImpl_implClass(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            // The cast does no range check, so a native value with no matching SegmentImplClass
            // member still yields a value. A switch over the named members needs a default branch.
            return (SegmentImplClass)ret;
        }

        /// <summary>
        /// <para>Get the start point of this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: VERTEX2D startPt(void) const;</para>
        /// </summary>
        public virtual OdGePoint2d startPt() {
            // The returned point is built with ownership false, so disposing or finalizing it
            // never frees its native memory. Compare arcCenter, whose result owns its copy.
            OdGePoint2d ret = new OdGePoint2d(CyneNix.CommonSeg2DImpl_startPt(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Get the end point of this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: VERTEX2D endPt(void) const;</para>
        /// </summary>
        public virtual OdGePoint2d endPt() {
            // This has the same ownership as startPt: the returned point never frees its native
            // memory.
            OdGePoint2d ret = new OdGePoint2d(CyneNix.CommonSeg2DImpl_endPt(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>The bulge for the segment.</para>
        /// <para>The bulge equals tan(inclAngle/4.0), and can be negative. If the bulge is zero,
        /// the segment is linear, otherwise the segment is an arc.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double bulge(void) const;</para>
        /// </summary>
        public virtual double bulge() {
            // bulge = tan(inclAngle / 4). A semicircle (inclAngle = π) gives tan(π/4) = 1, and a
            // quarter arc (π/2) gives tan(π/8) ≈ 0.4142. Zero means a straight segment, and the
            // sign tells the sweep direction.
            double ret = CyneNix.CommonSeg2DImpl_bulge(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Get the type of this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: SEGTYPE type(void) const;</para>
        /// </summary>
        public virtual SegmentType type() {
            int ret = CyneNix.CommonSeg2DImpl_type(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (SegmentType)ret;
        }

        /// <summary>
        /// <para>Get the minimum distance between this segment and a zero-length segment between the
        /// actual and approximate segment ends (bulge substituted by polyline representation of segment).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double deviation(void) const;</para>
        /// </summary>
        public virtual double deviation() {
            double ret = CyneNix.CommonSeg2DImpl_deviation(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Get the unit direction vector in the local xy-plane at the segment's start-point pointing
        /// towards the segment's end-point.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: void getDir(VECTOR2D&amp; vDir);</para>
        /// </summary>
        public virtual void getDir(OdGeVector2d vDir) {
            // vDir is an output that the native call fills in place, so pass an allocated vector
            // rather than expecting a new one back.
            CyneNix.CommonSeg2DImpl_getDir(swigCPtr, OdGeVector2d.getCPtr(vDir).Handle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// <para>The distance between the start and end points of this segment (can be zero for arc case).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double dirLength(void) const;</para>
        /// </summary>
        public virtual double dirLength() {
            // This is the chord, whereas length() follows the arc. For a semicircle of radius 1,
            // dirLength is 2 while length is π ≈ 3.1416. An arc whose ends coincide gives 0 here.
            double ret = CyneNix.CommonSeg2DImpl_dirLength(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>The "length" for the segment: arclength for arc and distance between start and end points
        /// for linear and zero-length segments.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double length(void) const;</para>
        /// </summary>
        public virtual double length() {
            // For straight and zero-length segments this equals dirLength; only arcs give a larger
            // value.
            double ret = CyneNix.CommonSeg2DImpl_length(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Get the linear-bulge segment's corresponding AcGeLineSeg2d.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getLineSeg(AcGeLineSeg2d &amp;geLine);</para>
        /// </summary>
        public virtual Result getLineSeg(OdGeLineSeg2d geLine) {
            // geLine is filled in place. Check the Result before relying on it; the documented
            // case is a zero-bulge segment.
            int ret = CyneNix.CommonSeg2DImpl_getLineSeg(swigCPtr, OdGeLineSeg2d.getCPtr(geLine));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Get the nonzero-bulge segment's corresponding AcGeCircArc2d.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getArcSeg(AcGeCircArc2d &amp;geArc);</para>
        /// </summary>
        public virtual Result getArcSeg(OdGeCircArc2d geArc) {
            // This is the counterpart of getLineSeg for nonzero bulge. geArc is filled in place,
            // and the Result should be checked before using it.
            int ret = CyneNix.CommonSeg2DImpl_getArcSeg(swigCPtr, OdGeCircArc2d.getCPtr(geArc));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Get the point on the segment at the specified normalized paramter dParam (0.0..1.0),
        /// where 0.0 gives the start-point and 1.0 gives the end-point.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getPoint(double dParam, VECTOR2D &amp;ptPoint);</para>
        /// </summary>
        public virtual Result getPoint(double dParam, OdGePoint2d ptPoint) {
            // dParam is normalized: on a straight segment from (0,0) to (4,0), a dParam of 0.25
            // gives (1,0). ptPoint receives the result in place.
            int ret = CyneNix.CommonSeg2DImpl_getPoint(swigCPtr, dParam, OdGePoint2d.getCPtr(ptPoint));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Return the tangent tangent within this segment at a specified normalized parameter
        /// dParam (0.0..1.0), where 0.0 gives start-point and 1.0 gives end-point. For linear-segments
        /// this reduces to the unit direction vector.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getTangent(double dParam, VECTOR2D &amp;vTangent);</para>
        /// </summary>
        public virtual Result getTangent(double dParam, OdGeVector2d vTangent) {
            // This uses the same normalized parameter as getPoint. vTangent is written in place,
            // and on a straight segment it is the unit vector that getDir yields.
            int ret = CyneNix.CommonSeg2DImpl_getTangent(swigCPtr, dParam, OdGeVector2d.getCPtr(vTangent).Handle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Expand the specified factExtents to include this segment.</para>
        /// <para>Note: 2008-05-21 - Behavior of this function has been changed to
        /// add exact ring intersection points and none others.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: void addExtents(AcGeExtents2d &amp;rExtents, double dTol);</para>
        /// </summary>
        public virtual void addExtents(OdGeExtents2d rExtents, double dTol) {
            // This accumulates into rExtents in place, so one extents object can gather several
            // segments in turn.
            CyneNix.CommonSeg2DImpl_addExtents__SWIG_0(swigCPtr, OdGeExtents2d.getCPtr(rExtents), dTol);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// <para>Expand the specified factExtents to include this segment.</para>
        /// <para>Note: 2008-05-21 - Behavior of this function has been changed to
        /// add exact ring intersection points and none others.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: void addExtents(AcGeExtents2d &amp;rExtents);</para>
        /// </summary>
        public virtual void addExtents(OdGeExtents2d rExtents) {
            CyneNix.CommonSeg2DImpl_addExtents__SWIG_1(swigCPtr, OdGeExtents2d.getCPtr(rExtents));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// <para>Test ptTest for belonging to this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: bool isOn(const VECTOR2D &amp;ptTest, double *pdParam, const AcGeTol&amp; gTol);</para>
        /// </summary>
        public virtual bool isOn(OdGePoint2d ptTest, SWIGTYPE_p_double pdParam, OdGeTol gTol) {
            // pdParam wraps a native double pointer that receives the point's parameter on the
            // segment. gTol sets how far off the segment the point may lie and still count.
            bool ret = CyneNix.CommonSeg2DImpl_isOn__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pdParam), OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Test ptTest for belonging to this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: bool isOn(const VECTOR2D &amp;ptTest, double *pdParam);</para>
        /// </summary>
        public virtual bool isOn(OdGePoint2d ptTest, SWIGTYPE_p_double pdParam) {
            // This is the same membership test without an explicit tolerance argument.
            bool ret = CyneNix.CommonSeg2DImpl_isOn__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptTest), SWIGTYPE_p_double.getCPtr(pdParam));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Test ptTest for belonging to this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: bool isOn(const VECTOR2D &amp;ptTest);</para>
        /// </summary>
        public virtual bool isOn(OdGePoint2d ptTest) {
            // This only reports membership; use an overload with pdParam to also learn where on
            // the segment the point lies.
            bool ret = CyneNix.CommonSeg2DImpl_isOn__SWIG_2(swigCPtr, OdGePoint2d.getCPtr(ptTest));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Return the closest point to specified ptTest on this segment, and the segment
        /// parameter value for this point.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double nearestParam(const VECTOR2D &amp;ptTest, VECTOR2D &amp;ptNearest);</para>
        /// </summary>
        public virtual double nearestParam(OdGePoint2d ptTest, OdGePoint2d ptNearest) {
            // This returns the normalized parameter and writes the closest point into ptNearest in
            // place.
            double ret = CyneNix.CommonSeg2DImpl_nearestParam__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptTest), OdGePoint2d.getCPtr(ptNearest));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Return the segment paramter value of a point on this segment closest to ptTest.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double nearestParam(const VECTOR2D &amp;ptTest);</para>
        /// </summary>
        public virtual double nearestParam(OdGePoint2d ptTest) {
            // This returns the parameter only; pass it to getPoint to recover the nearest point.
            double ret = CyneNix.CommonSeg2DImpl_nearestParam__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptTest));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>Compute the 2D area of this segment</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double integrate(const VECTOR2D &amp;ptOrigin) const;</para>
        /// </summary>
        public virtual double integrate(OdGePoint2d ptOrigin) {
            // The area is taken relative to ptOrigin, so the same segment can give different
            // values for different origins. When summing the segments of one polyline, use the
            // same origin for every segment.
            double ret = CyneNix.CommonSeg2DImpl_integrate__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptOrigin));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>Compute the 2D area of this segment</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double integrate(void) const;</para>
        /// </summary>
        public virtual double integrate() {
            double ret = CyneNix.CommonSeg2DImpl_integrate__SWIG_1(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Return the portion of this segment from its parameter dStartParam to parameter dEndParam
        /// on this segment in the segment rSubSeg.  Parametric values are normalized between
        /// 0.0 and 1.0.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: AcTrGiSegmentationModeler::Result getSubSegment( double dStartParam, double dEndParam, IBulgeSeg2D &amp;rSubSeg) const;</para>
        /// </summary>
        public virtual Result getSubSegment(double dStartParam, double dEndParam, SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSubSeg) {
            // The parameters are normalized, so 0.25 to 0.75 gives the middle half of the segment
            // by parameter. rSubSeg receives the result, and the C++ signature is const, so this
            // segment keeps its geometry.
            int ret = CyneNix.CommonSeg2DImpl_getSubSegment(swigCPtr, dStartParam, dEndParam, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSubSeg));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>&quot;Smoothing&quot; parallel algorithm.</para>
        /// <para>Note: 2008-05-16 - This function now OBSOLETE. It returns undefined results for specific
        /// arguments. For example if the offset segment length becomes zero after
        /// displacement this function returns zero-length segment although
        /// parallel segment can have non-zero length is specific cases.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: AcTrGiSegmentationModeler::Result getParallelSegment(double dNormalOffset, IBulgeSeg2D &amp;rParSeg) const;</para>
        /// </summary>
        public virtual Result getParallelSegment(double dNormalOffset, SWIGTYPE_p_FacetModeler__IBulgeSeg2D rParSeg) {
            // This method is documented as obsolete. The offset can collapse the result to zero
            // length even where a true parallel has length, so check the length of rParSeg before
            // relying on it.
            int ret = CyneNix.CommonSeg2DImpl_getParallelSegment(swigCPtr, dNormalOffset, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rParSeg));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        ///<summary>
        /// <para>Checks, is the specified ray, which starts from specified point parallel to OX axis,
        /// intersects this segment. There are two possible cases -- intersection can be with
        /// segment only or with ray and segment (all intersection points can be obtained from
        /// intersections list).
        /// NOTE: It assumed that segment lies in OXY plane. If it's in another plane -- result
        /// can be in correct but OK. No ray-segment intersections are in case: horizontal segment,
        /// there is no intersections.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectXRay(const VECTOR2D &amp;ptTest, bool pbOnSegment, const AcGeTol&amp; gTol);</para>
        /// </summary>
        public virtual uint intersectXRay(OdGePoint2d ptTest, bool pbOnSegment, OdGeTol gTol) {
            // The return value is a count of intersections, not a flag. The documentation states
            // that a horizontal segment yields no ray intersections.
            uint ret = CyneNix.CommonSeg2DImpl_intersectXRay__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptTest), pbOnSegment, OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>Checks, is the specified ray, which starts from specified point parallel to OX axis,
        /// intersects this segment. There are two possible cases -- intersection can be with
        /// segment only or with ray and segment (all intersection points can be obtained from
        /// intersections list).
        /// NOTE: It assumed that segment lies in OXY plane. If it's in another plane -- result
        /// can be in correct but OK. No ray-segment intersections are in case: horizontal segment,
        /// there is no intersections.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectXRay(const VECTOR2D &amp;ptTest, bool pbOnSegment = true);</para>
        /// </summary>
        public virtual uint intersectXRay(OdGePoint2d ptTest, bool pbOnSegment) {
            // This is the same ray test without an explicit tolerance argument.
            uint ret = CyneNix.CommonSeg2DImpl_intersectXRay__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptTest), pbOnSegment);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>Checks, is the specified ray, which starts from specified point parallel to OX axis,
        /// intersects this segment. There are two possible cases -- intersection can be with
        /// segment only or with ray and segment (all intersection points can be obtained from
        /// intersections list).
        /// NOTE: It assumed that segment lies in OXY plane. If it's in another plane -- result
        /// can be in correct but OK. No ray-segment intersections are in case: horizontal segment,
        /// there is no intersections.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectXRay(const VECTOR2D &amp;ptTest);</para>
        /// </summary>
        public virtual uint intersectXRay(OdGePoint2d ptTest) {
            // This is the same ray test with pbOnSegment left at its C++ default of true.
            uint ret = CyneNix.CommonSeg2DImpl_intersectXRay__SWIG_2(swigCPtr, OdGePoint2d.getCPtr(ptTest));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, VECTOR2D&amp; pPt1, VECTOR2D&amp; pPt2, const AcGeTol&amp; gTol);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, OdGePoint2d pPt1, OdGePoint2d pPt2, OdGeTol gTol) {
            // This returns how many intersections were found, and pPt1 and pPt2 are written in
            // place. Read only as many points as the returned count.
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), OdGePoint2d.getCPtr(pPt1), OdGePoint2d.getCPtr(pPt2), OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, VECTOR2D&amp; pPt1, VECTOR2D&amp; pPt2);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, OdGePoint2d pPt1, OdGePoint2d pPt2) {
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), OdGePoint2d.getCPtr(pPt1), OdGePoint2d.getCPtr(pPt2));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, VECTOR2D&amp; pPt1);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, OdGePoint2d pPt1) {
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_2(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), OdGePoint2d.getCPtr(pPt1));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, Intersection &amp;pInt1, Intersection &amp;pInt2, const AcGeTol&amp; gTol);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1, Intersection pInt2, OdGeTol gTol) {
            // This works like the point overloads, but the results are written into Intersection
            // records instead of bare points.
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_3(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2), OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, Intersection &amp;pInt1, Intersection &amp;pInt2);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1, Intersection pInt2) {
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_4(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB, Intersection &amp;pInt1);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB, Intersection pInt1) {
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_5(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB), Intersection.getCPtr(pInt1));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with rSegB.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersect(IBulgeSeg2D &amp;rSegB);</para>
        /// </summary>
        public virtual uint intersect(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegB) {
            // This returns a count only; no intersection data is written back.
            uint ret = CyneNix.CommonSeg2DImpl_intersect__SWIG_6(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with the line having ptLineOrigin as an arbitrary point on the
        /// line, and vLineDir as the direction vector.  This is a 2D intersection operation and the
        /// resulting intersections all lie in the local XY plane.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectLine(const VECTOR2D &amp;ptLineOrigin, const VECTOR2D &amp;vLineDir, Intersection &amp;pInt1, Intersection &amp;pInt2, const AcGeTol&amp; gTol);</para>
        /// </summary>
        public virtual uint intersectLine(OdGePoint2d ptLineOrigin, OdGeVector2d vLineDir, Intersection pInt1, Intersection pInt2, OdGeTol gTol) {
            // vLineDir is a direction, not a second point. The line extends both ways from
            // ptLineOrigin, not just forward.
            uint ret = CyneNix.CommonSeg2DImpl_intersectLine__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptLineOrigin), OdGeVector2d.getCPtr(vLineDir).Handle, Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2), OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with the line having ptLineOrigin as an arbitrary point on the
        /// line, and vLineDir as the direction vector.  This is a 2D intersection operation and the
        /// resulting intersections all lie in the local XY plane.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectLine(const VECTOR2D &amp;ptLineOrigin, const VECTOR2D &amp;vLineDir, Intersection &amp;pInt1, Intersection &amp;pInt2);</para>
        /// </summary>
        public virtual uint intersectLine(OdGePoint2d ptLineOrigin, OdGeVector2d vLineDir, Intersection pInt1, Intersection pInt2) {
            uint ret = CyneNix.CommonSeg2DImpl_intersectLine__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptLineOrigin), OdGeVector2d.getCPtr(vLineDir).Handle, Intersection.getCPtr(pInt1), Intersection.getCPtr(pInt2));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with the line having ptLineOrigin as an arbitrary point on the
        /// line, and vLineDir as the direction vector.  This is a 2D intersection operation and the
        /// resulting intersections all lie in the local XY plane.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectLine(const VECTOR2D &amp;ptLineOrigin, const VECTOR2D &amp;vLineDir, Intersection &amp;pInt1);</para>
        /// </summary>
        public virtual uint intersectLine(OdGePoint2d ptLineOrigin, OdGeVector2d vLineDir, Intersection pInt1) {
            uint ret = CyneNix.CommonSeg2DImpl_intersectLine__SWIG_2(swigCPtr, OdGePoint2d.getCPtr(ptLineOrigin), OdGeVector2d.getCPtr(vLineDir).Handle, Intersection.getCPtr(pInt1));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Intersect this segment with the line having ptLineOrigin as an arbitrary point on the
        /// line, and vLineDir as the direction vector.  This is a 2D intersection operation and the
        /// resulting intersections all lie in the local XY plane.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint intersectLine(const VECTOR2D &amp;ptLineOrigin, const VECTOR2D &amp;vLineDir);</para>
        /// </summary>
        public virtual uint intersectLine(OdGePoint2d ptLineOrigin, OdGeVector2d vLineDir) {
            // This returns a count only; no intersection records are written.
            uint ret = CyneNix.CommonSeg2DImpl_intersectLine__SWIG_3(swigCPtr, OdGePoint2d.getCPtr(ptLineOrigin), OdGeVector2d.getCPtr(vLineDir).Handle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        /// <para>Set ppInt to point to all those intersections which lie on
        /// both id01812seg1c and id01812seg1s.
        /// There could be zero, one or two intersections, and this function
        /// returns the total number found.
        /// The ppInt array (having three Intersection pointers) is defined as
        /// follows:</para>
        ///  <para>1) the first element, ppInt[0], gives the number of
        ///     intersections (always [0..2]).</para>
        ///  <para>2) the second element, ppInt[1], gives the first intersection
        ///     with the lowest id01812seg1c parameter (see Intersection::m_id01812ptr1).</para>
        ///  <para>3) the third element, ppInt[2], gives the starting id01812seg1c parameter for
        ///     lowest id01812seg1s parameter (see Intersection::m_id01812ptr2).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint areOn(Intersection **ppInt, const AcGeTol&amp; gTol);</para>
        /// <para>Corresponding Java Source Package: com.teigha.fm</para>
        /// <para>Corresponding Java class: BulgeSeg2D</para>
        /// <para>Corresponding Java method: public int areOn(com.teigha.fm.Intersection[] ppInt, com.teigha.geometry.OdGeTol gTol)</para>
        /// <para>Note that the Java method has one extra parameter (the last one),
        /// which is needed to wrap "output" object.</para>
        /// </summary>
        public virtual uint areOn(SWIGTYPE_p_p_FacetModeler__Intersection ppInt, OdGeTol gTol) {
            // ppInt refers to three Intersection pointers. ppInt[0] holds the count (0 to 2), and
            // the return value is the same total.
            uint ret = CyneNix.CommonSeg2DImpl_areOn__SWIG_0(swigCPtr, SWIGTYPE_p_p_FacetModeler__Intersection.getCPtr(ppInt), OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Set ppInt to point to all those intersections which lie on
        /// both id01812seg1c and id01812seg1s.
        /// There could be zero, one or two intersections, and this function
        /// returns the total number found.
        /// The ppInt array (having three Intersection pointers) is defined as
        /// follows:</para>
        ///  <para>1) the first element, ppInt[0], gives the number of
        ///     intersections (always [0..2]).</para>
        ///  <para>2) the second element, ppInt[1], gives the first intersection
        ///     with the lowest id01812seg1c parameter (see Intersection::m_id01812ptr1).</para>
        ///  <para>3) the third element, ppInt[2], gives the starting id01812seg1c parameter for
        ///     lowest id01812seg1s parameter (see Intersection::m_id01812ptr2).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: uint areOn(Intersection **ppInt);</para>
        /// <para>Corresponding Java Source Package: com.teigha.fm</para>
        /// <para>Corresponding Java class: BulgeSeg2D</para>
        /// <para>Corresponding Java method: public int areOn(com.teigha.fm.Intersection[] ppInt)</para>
        /// <para>Note that the Java method has one extra parameter (the last one),
        /// which is needed to wrap "output" object.</para>
        /// </summary>
        public virtual uint areOn(SWIGTYPE_p_p_FacetModeler__Intersection ppInt) {
            uint ret = CyneNix.CommonSeg2DImpl_areOn__SWIG_1(swigCPtr, SWIGTYPE_p_p_FacetModeler__Intersection.getCPtr(ppInt));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>If this is an arc segment, return its center; not valid for non-arcs. </para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: VERTEX2D arcCenter(void) const;</para>
        /// </summary>
        public virtual OdGePoint2d arcCenter() {
            // Unlike startPt and endPt, the returned point is built with ownership true, so it
            // frees its native copy when disposed or finalized. The value is only meaningful for
            // arc segments, so check bulge() first.
            OdGePoint2d ret = new OdGePoint2d(CyneNix.CommonSeg2DImpl_arcCenter(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>If this is an arc segment, and geometry not AcTrGi_degenerate,
        /// return the radius of the segment's facet arc; not valid for non-arcs.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double arcRadius(void) const;</para>
        /// </summary>
        public virtual double arcRadius() {
            // This is only valid for non-degenerate arcs, so test bulge() != 0 first. For a chord
            // c and bulge b the radius is c(1 + b²) / (4|b|); a chord of 2 with bulge 1 gives
            // 2·2/4 = 1.
            double ret = CyneNix.CommonSeg2DImpl_arcRadius(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>If this is a circular arc segment and geometry not AcTrGi_degenerate, then
        /// return the center and radius for the segment; otherwise return AcTrGi_not_arc.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getCircleData(VECTOR2D &amp;ptCenter, double &amp;dRadius) const;</para>
        /// <para>Corresponding Java Source Package: com.teigha.fm</para>
        /// <para>Corresponding Java class: BulgeSeg2D</para>
        /// <para>Corresponding Java method: public int getCircleData(com.teigha.geometry.OdGePoint2d ptCenter, double[] dRadius)</para>
        /// <para>Note that the Java method has one extra parameter (the last one),
        /// which is needed to wrap "output" object.</para>
        /// </summary>
        public virtual Result getCircleData(OdGePoint2d ptCenter, out double dRadius) {
            // dRadius is written by the native call, and ptCenter is filled in place. Read both
            // only when the result reports an arc, since a non-arc returns AcTrGi_not_arc.
            int ret = CyneNix.CommonSeg2DImpl_getCircleData(swigCPtr, OdGePoint2d.getCPtr(ptCenter), out dRadius);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>If this is an arc segment, and geometry not AcTrGi_degenerate,
        /// return the arc angular sweep of the segment; not valid for non-arcs.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double arcAngle(void) const;</para>
        /// </summary>
        public virtual double arcAngle() {
            // This is only valid for arcs. From bulge = tan(inclAngle / 4), a bulge of 1
            // corresponds to a sweep of magnitude π, and a bulge of 0.4142 to π/2.
            double ret = CyneNix.CommonSeg2DImpl_arcAngle(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>If this is an arc segment, and geometry not AcTrGi_degenerate,
        /// return the start angle; not valid for non-arcs.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: double arcStartAngle(void) const;</para>
        /// </summary>
        public virtual double arcStartAngle() {
            double ret = CyneNix.CommonSeg2DImpl_arcStartAngle(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>If this is an arc segment and geometry not AcTrGi_degenerate,
        /// return the center, radius, start-angle, and arc-angle sweep of the segment;
        /// otherwise return AcTrGi_not_arc.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result getArcData(VECTOR2D &amp;ptCenter, double &amp;dRadius, double &amp;dStartAngle, double &amp;dInclAngle) const;</para>
        /// <para>Corresponding Java Source Package: com.teigha.fm</para>
        /// <para>Corresponding Java class: BulgeSeg2D</para>
        /// <para>Corresponding Java method: public int getArcData(com.teigha.geometry.OdGePoint2d ptCenter, double[] dRadius, double[] dStartAngle, double[] dInclAngle)</para>
        /// <para>Note that the Java method has four extra parameters (the last one),
        /// which are needed to wrap "output" object.</para>
        /// </summary>
        public virtual Result getArcData(OdGePoint2d ptCenter, out double dRadius, out double dStartAngle, out double dInclAngle) {
            // dRadius, dStartAngle and dInclAngle are written by the native call, and all outputs
            // are meaningful only when the result reports an arc. For bulge 1 from (1,0) to (−1,0)
            // they are center (0,0), radius 1, start angle 0 and a sweep of magnitude π.
            int ret = CyneNix.CommonSeg2DImpl_getArcData(swigCPtr, OdGePoint2d.getCPtr(ptCenter), out dRadius, out dStartAngle, out dInclAngle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set this segment to be from ptA to ptB with bulge dBulge and attributes rAttr
        /// (kept for API compatibility, but does not do anything).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const VECTOR2D &amp;ptA, const VECTOR2D &amp;ptB, double dBulge, const Attributes2D &amp;rAttr);</para>
        /// </summary>
        public virtual Result set(OdGePoint2d ptA, OdGePoint2d ptB, double dBulge, SWIGTYPE_p_FacetModeler__Attributes2D rAttr) {
            // rAttr is accepted but documented to have no effect, so segment attributes cannot be
            // changed through this overload.
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptA), OdGePoint2d.getCPtr(ptB), dBulge, SWIGTYPE_p_FacetModeler__Attributes2D.getCPtr(rAttr));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set this segment to be from ptA to ptB with bulge dBulge and attributes rAttr
        /// (kept for API compatibility, but does not do anything).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const VECTOR2D &amp;ptA, const VECTOR2D &amp;ptB, double dBulge);</para>
        /// </summary>
        public virtual Result set(OdGePoint2d ptA, OdGePoint2d ptB, double dBulge) {
            // dBulge follows tan(inclAngle / 4): 0 gives a straight segment, and 1 gives a
            // semicircle from ptA to ptB.
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptA), OdGePoint2d.getCPtr(ptB), dBulge);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set this segment to be from ptA to ptB with bulge dBulge and attributes rAttr
        /// (kept for API compatibility, but does not do anything).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const VECTOR2D &amp;ptA, const VECTOR2D &amp;ptB);</para>
        /// </summary>
        public virtual Result set(OdGePoint2d ptA, OdGePoint2d ptB) {
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_2(swigCPtr, OdGePoint2d.getCPtr(ptA), OdGePoint2d.getCPtr(ptB));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set this segment to be from ptA to ptB with bulge dBulge and attributes rAttr
        /// (kept for API compatibility, but does not do anything).</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const VECTOR2D &amp;ptA, const VECTOR2D &amp;ptB, const VECTOR2D &amp;ptIntermediate);</para>
        /// </summary>
        public virtual Result set(OdGePoint2d ptA, OdGePoint2d ptB, OdGePoint2d ptIntermediate) {
            // ptIntermediate is a point the arc passes through, not its center. Three collinear
            // points cannot describe an arc.
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_3(swigCPtr, OdGePoint2d.getCPtr(ptA), OdGePoint2d.getCPtr(ptB), OdGePoint2d.getCPtr(ptIntermediate));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set the values from rSeg into this Segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const IBulgeSeg2D &amp;rSeg);</para>
        /// </summary>
        public virtual Result set(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSeg) {
            // This overwrites this native segment with the values of rSeg.
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_4(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSeg));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set geLine into this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const AcGeLineSeg2d &amp;geLine);</para>
        /// </summary>
        public virtual Result set(OdGeLineSeg2d geLine) {
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_5(swigCPtr, OdGeLineSeg2d.getCPtr(geLine));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Set geArc into this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result set(const AcGeCircArc2d &amp;geArc);</para>
        /// </summary>
        public virtual Result set(OdGeCircArc2d geArc) {
            int ret = CyneNix.CommonSeg2DImpl_set__SWIG_6(swigCPtr, OdGeCircArc2d.getCPtr(geArc));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Transform a segment by matrix mTrans.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result transformBy(const MATRIX2D &amp;mTrans);</para>
        /// </summary>
        public virtual Result transformBy(OdGeMatrix2d mTrans) {
            // The segment is changed in place, and the Result reports whether the transform
            // succeeded.
            int ret = CyneNix.CommonSeg2DImpl_transformBy(swigCPtr, OdGeMatrix2d.getCPtr(mTrans));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Reverses the segment by changing its start and end points, as well as the bulge.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Result reverse(void);</para>
        /// </summary>
        public virtual Result reverse() {
            // The segment is changed in place: start and end swap and the bulge changes sign. A
            // bulge of 0.5 from A to B becomes a bulge of −0.5 from B to A, and the curve itself
            // keeps its shape.
            int ret = CyneNix.CommonSeg2DImpl_reverse(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Result)ret;
        }

        /// <summary>
        /// <para>Return the attributes bit flags for this segment.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Attributes2D attributes(void) const;</para>
        /// </summary>
        public virtual SWIGTYPE_p_FacetModeler__Attributes2D attributes() {
            // As with startPt, the returned wrapper is built with ownership false, so its native
            // memory is not freed through it.
            SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.CommonSeg2DImpl_attributes(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// <para>Return the attributes bit flags for this segment,
        /// for use within Undefender or 3DFE.</para>
        /// <para>Corresponding C++ library: FacetModeler</para>
        /// <para>C++ original signature: Attributes2D attributes4U(void) const;</para>
        /// </summary>
        public virtual SWIGTYPE_p_FacetModeler__Attributes2D attributes4U() {
            // This has the same ownership as attributes(): the returned wrapper does not free its
            // native memory.
            SWIGTYPE_p_FacetModeler__Attributes2D ret = new SWIGTYPE_p_FacetModeler__Attributes2D(CyneNix.CommonSeg2DImpl_attributes4U(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
