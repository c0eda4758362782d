/*
 * Wraps native contour objects in managed classes that each hold a handle to a native instance and
 * forward their calls through CyneNix. A wrapper either owns its native object, deleting it at
 * most once from Dispose or the finalizer, or only refers to one it does not own. After Dispose
 * the handle is zero, so any later call passes a null pointer to native code. Each native call
 * outside Dispose is followed by a check of CyneNix.SWIGPendingException, so an error raised on
 * the native side surfaces as a managed exception before any result is used. ContourIntersector
 * takes groups, contours and profiles and answers queries about intersections and crossings among
 * them.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;
    /// <summary>
    /// Managed wrapper whose virtual methods each pass a segment index, and sometimes a point, to a
    /// native reactor and return its bool. The class follows the same ownership and disposal
    /// pattern as the other wrappers here.
    /// </summary>
    public class Contour2DTraversingReactor : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper owns the native object and must delete it. It is protected so
        /// that derived wrappers can clear it from their own Dispose.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Per-instance lock used only in Dispose, so a concurrent Dispose and finalizer cannot
        /// both reach the native delete.
        /// </summary>
        private object locker = new object();
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Contour2DTraversingReactor(nint cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(Contour2DTraversingReactor obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        /// <summary>
        /// The finalizer covers wrappers that are never disposed. Dispose ends with
        /// SuppressFinalize, so an explicit Dispose keeps this from running again later.
        /// </summary>
        ~Contour2DTraversingReactor() {
            Dispose();
        }
        /// <summary>
        /// Releases the native object only when the handle is non-zero and this wrapper owns it; a
        /// borrowed wrapper just drops its handle. A second call finds a zero handle and only
        /// suppresses finalization again.
        /// </summary>
        public virtual void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker) {
                        // Re-checked inside the lock because another thread may have deleted the
                        // object between the outer test and acquiring the lock.
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            // The flag is cleared before the delete call, so a re-entrant or
                            // concurrent Dispose that passes the checks afterwards sees no
                            // ownership and cannot delete twice.
                            swigCMemOwn = false;
                            CyneNix.delete_Contour2DTraversingReactor(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                // The handle is zeroed even for borrowed objects, so this wrapper never touches
                // the native pointer again after disposal.
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Virtual, so a derived class can replace the native call with its own handling for calls
        /// made through this object. The base version returns whatever the native reactor returns.
        /// </summary>
        public virtual bool onLineSeg(int nSegment) {
            bool ret = CyneNix.Contour2DTraversingReactor_onLineSeg(swigCPtr, nSegment);
            // If the native side recorded an exception, it is rethrown here and ret is discarded,
            // so a caller never sees a bool produced by a failed call.
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// ppDev is passed as a raw pointer-to-pointer handle; a null wrapper becomes a null
        /// pointer through getCPtr.
        /// </summary>
        public virtual bool onArcSeg(int nSegment, SWIGTYPE_p_p_DeviationParams ppDev) {
            bool ret = CyneNix.Contour2DTraversingReactor_onArcSeg(swigCPtr, nSegment, SWIGTYPE_p_p_DeviationParams.getCPtr(ppDev));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// nTotalPts is forwarded unchanged with the start point; onArcPoint and onArcEndPoint take
        /// the same segment index and point without it.
        /// </summary>
        public virtual bool onArcStartPoint(int nSegment, Teigha.Core.OdGePoint2d pt, int nTotalPts) {
            bool ret = CyneNix.Contour2DTraversingReactor_onArcStartPoint(swigCPtr, nSegment, Teigha.Core.OdGePoint2d.getCPtr(pt), nTotalPts);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public virtual bool onArcPoint(int nSegment, Teigha.Core.OdGePoint2d pt) {
            bool ret = CyneNix.Contour2DTraversingReactor_onArcPoint(swigCPtr, nSegment, Teigha.Core.OdGePoint2d.getCPtr(pt));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public virtual bool onArcEndPoint(int nSegment, Teigha.Core.OdGePoint2d pt) {
            bool ret = CyneNix.Contour2DTraversingReactor_onArcEndPoint(swigCPtr, nSegment, Teigha.Core.OdGePoint2d.getCPtr(pt));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public virtual bool onCoincidentSeg(int nSegment) {
            bool ret = CyneNix.Contour2DTraversingReactor_onCoincidentSeg(swigCPtr, nSegment);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
    }
    /// <summary>
    /// Extends Contour2D with 3D conversion and transforms. It keeps its own handle typed for the
    /// derived native object, while the base class receives a converted pointer.
    /// </summary>
    public class Contour3D : Contour2D {
        /// <summary>
        /// Separate from the base class's handle: this one holds the Contour3D pointer used by the
        /// methods below, while the base holds the upcast pointer.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Contour3D(nint cPtr, bool cMemoryOwn) : base(CyneNix.Contour3D_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(Contour3D obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        ~Contour3D() {
            Dispose();
        }
        /// <summary>
        /// Deletes through the Contour3D entry point, then calls base.Dispose. The ownership flag
        /// is shared with the base and is cleared here before the base code runs.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker) {
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            CyneNix.delete_Contour3D(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
            // Runs after this class has already zeroed its own handle, so the derived and base
            // handles are both released by the end of one Dispose call.
            base.Dispose();
        }
        /// <summary>
        /// Each public constructor creates a new native object and chains to the pointer
        /// constructor with ownership set to true, so disposing or finalizing the wrapper deletes
        /// it. The pending-exception check runs only after that wrapper has been built.
        /// </summary>
        public Contour3D() : this(CyneNix.new_Contour3D__SWIG_0(), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// Builds from an existing 2D contour and a 3D matrix; both are passed by handle, so the
        /// source objects are only read through their pointers during the call.
        /// </summary>
        public Contour3D(Contour2D rFrom2d, Teigha.Core.OdGeMatrix3d rMatrix) : this(CyneNix.new_Contour3D__SWIG_1(Contour2D.getCPtr(rFrom2d), Teigha.Core.OdGeMatrix3d.getCPtr(rMatrix)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public Contour3D(Contour2D rFrom2d) : this(CyneNix.new_Contour3D__SWIG_2(Contour2D.getCPtr(rFrom2d)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// Takes two axis vectors in addition to the 2D contour; the next constructors accept axes
        /// with an optional origin, or a plane, instead of a source contour.
        /// </summary>
        public Contour3D(Contour2D rFrom2d, Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) : this(CyneNix.new_Contour3D__SWIG_3(Contour2D.getCPtr(rFrom2d), Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public Contour3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis, Teigha.Core.OdGePoint3d ptOrigin) : this(CyneNix.new_Contour3D__SWIG_4(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis), Teigha.Core.OdGePoint3d.getCPtr(ptOrigin)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public Contour3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) : this(CyneNix.new_Contour3D__SWIG_5(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public Contour3D(Teigha.Core.OdGePlane rPlane) : this(CyneNix.new_Contour3D__SWIG_6(Teigha.Core.OdGePlane.getCPtr(rPlane)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// Two overloads that differ only in matrix type, each routed to its own native entry
        /// point. The int status returned from native code is cast straight to Result without any
        /// range check.
        /// </summary>
        public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix) {
            int ret = CyneNix.Contour3D_transformBy__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        public Result transformBy(Teigha.Core.OdGeMatrix3d geMatrix) {
            int ret = CyneNix.Contour3D_transformBy__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(geMatrix));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        /// <summary>
        /// Writes the point into ptPoint3D, which the caller provides, and returns a status, so the
        /// caller should check the Result before reading the point. iIndex and dParam are passed
        /// through unchecked.
        /// </summary>
        public Result getPoint3DAt(uint iIndex, Teigha.Core.OdGePoint3d ptPoint3D) {
            int ret = CyneNix.Contour3D_getPoint3DAt(swigCPtr, iIndex, Teigha.Core.OdGePoint3d.getCPtr(ptPoint3D));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        public Result getPoint3D(double dParam, Teigha.Core.OdGePoint3d ptPoint3D) {
            int ret = CyneNix.Contour3D_getPoint3D(swigCPtr, dParam, Teigha.Core.OdGePoint3d.getCPtr(ptPoint3D));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        /// <summary>
        /// Fills the caller's vTangent3D at parameter dParam and reports success through the
        /// returned Result.
        /// </summary>
        public Result getTangent3D(double dParam, Teigha.Core.OdGeVector3d vTangent3D) {
            int ret = CyneNix.Contour3D_getTangent3D(swigCPtr, dParam, Teigha.Core.OdGeVector3d.getCPtr(vTangent3D));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
    }
    /// <summary>
    /// Managed wrapper around a native intersector. Contours and profiles are added with
    /// caller-chosen IDs, optionally into groups, and results are written into native vectors the
    /// caller passes in.
    /// </summary>
    public class ContourIntersector : System.IDisposable {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        private object locker = new object();
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ContourIntersector(nint cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(ContourIntersector obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        ~ContourIntersector() {
            Dispose();
        }
        public virtual void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker) {
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            CyneNix.delete_ContourIntersector(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Takes a tolerance and owns the new native object. The parameterless overload below calls
        /// a separate native constructor, so any default tolerance is decided on the native side.
        /// </summary>
        public ContourIntersector(Teigha.Core.OdGeTol gTol) : this(CyneNix.new_ContourIntersector__SWIG_0(Teigha.Core.OdGeTol.getCPtr(gTol)), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public ContourIntersector() : this(CyneNix.new_ContourIntersector__SWIG_1(), true) {
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// The two reset overloads mirror the constructors, one with an explicit tolerance and one
        /// without.
        /// </summary>
        public void reset(Teigha.Core.OdGeTol gTol) {
            CyneNix.ContourIntersector_reset__SWIG_0(swigCPtr, Teigha.Core.OdGeTol.getCPtr(gTol));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        public void reset() {
            CyneNix.ContourIntersector_reset__SWIG_1(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// Forwards the capacity hint unchanged; the returned group count comes from numGroups.
        /// </summary>
        public void reserveGroups(uint iNumGroups) {
            CyneNix.ContourIntersector_reserveGroups(swigCPtr, iNumGroups);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
        }
        /// <summary>
        /// Shorter overloads call separate native functions instead of supplying defaults in
        /// managed code, so omitted arguments take their values from native code. The uint result
        /// is returned unchanged.
        /// </summary>
        public uint addGroup(bool bSelfIntersecting, uint uReservedContours) {
            uint ret = CyneNix.ContourIntersector_addGroup__SWIG_0(swigCPtr, bSelfIntersecting, uReservedContours);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public uint addGroup(bool bSelfIntersecting) {
            uint ret = CyneNix.ContourIntersector_addGroup__SWIG_1(swigCPtr, bSelfIntersecting);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public uint addGroup() {
            uint ret = CyneNix.ContourIntersector_addGroup__SWIG_2(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public uint numGroups() {
            uint ret = CyneNix.ContourIntersector_numGroups(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// rContour is a raw native interface handle. The overload without uGroup uses its own
        /// native entry point, so the group that contour goes into is chosen by native code.
        /// </summary>
        public Result addContour(SWIGTYPE_p_FacetModeler__IContour2D rContour, uint uID, uint uGroup) {
            int ret = CyneNix.ContourIntersector_addContour__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour), uID, uGroup);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        public Result addContour(SWIGTYPE_p_FacetModeler__IContour2D rContour, uint uID) {
            int ret = CyneNix.ContourIntersector_addContour__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour), uID);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        /// <summary>
        /// Adds a whole profile, starting IDs at uFirstID. The returned int is cast to Result
        /// exactly as in addContour.
        /// </summary>
        public Result addProfile(Profile2D rProfile, uint uFirstID, uint uGroup) {
            int ret = CyneNix.ContourIntersector_addProfile__SWIG_0(swigCPtr, Profile2D.getCPtr(rProfile), uFirstID, uGroup);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        public Result addProfile(Profile2D rProfile, uint uFirstID) {
            int ret = CyneNix.ContourIntersector_addProfile__SWIG_1(swigCPtr, Profile2D.getCPtr(rProfile), uFirstID);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return (Result)ret;
        }
        /// <summary>
        /// Writes into the caller-supplied native vector and returns a uint from native code. The
        /// overload without bOrderByGroups leaves the ordering to native code.
        /// </summary>
        public uint getIntersections(SWIGTYPE_p_std__vectorT_FacetModeler__IntersectionWithIDs_t vecPoints, bool bOrderByGroups) {
            uint ret = CyneNix.ContourIntersector_getIntersections__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__IntersectionWithIDs_t.getCPtr(vecPoints), bOrderByGroups);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public uint getIntersections(SWIGTYPE_p_std__vectorT_FacetModeler__IntersectionWithIDs_t vecPoints) {
            uint ret = CyneNix.ContourIntersector_getIntersections__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__IntersectionWithIDs_t.getCPtr(vecPoints));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// eLookFor is a plain int, so IntersectionTypes values must be cast. Because those values
        /// are distinct bits, they can be combined first: eIntNode2Node | eIntNode2Middle gives 2 |
        /// 4 = 6.
        /// </summary>
        public bool hasIntersections(int eLookFor) {
            bool ret = CyneNix.ContourIntersector_hasIntersections__SWIG_0(swigCPtr, eLookFor);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public bool hasIntersections() {
            bool ret = CyneNix.ContourIntersector_hasIntersections__SWIG_1(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// Fills vecCrossings; the overload without dMergeTol leaves the merge tolerance to native
        /// code.
        /// </summary>
        public uint getAllCrossings(SWIGTYPE_p_std__vectorT_FacetModeler__Crossing_t vecCrossings, double dMergeTol) {
            uint ret = CyneNix.ContourIntersector_getAllCrossings__SWIG_0(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Crossing_t.getCPtr(vecCrossings), dMergeTol);
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        public uint getAllCrossings(SWIGTYPE_p_std__vectorT_FacetModeler__Crossing_t vecCrossings) {
            uint ret = CyneNix.ContourIntersector_getAllCrossings__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_FacetModeler__Crossing_t.getCPtr(vecCrossings));
            if (CyneNix.SWIGPendingException.Pending) {
                throw CyneNix.SWIGPendingException.Retrieve();
            }
            return ret;
        }
        /// <summary>
        /// Wraps three uint indices read and written through native accessors. No copy of them is
        /// kept on the managed side, so every property access crosses into native code.
        /// </summary>
        public class SegmentUID : System.IDisposable {
            private System.Runtime.InteropServices.HandleRef swigCPtr;
            protected bool swigCMemOwn;
            private object locker = new object();
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public SegmentUID(nint cPtr, bool cMemoryOwn) {
                swigCMemOwn = cMemoryOwn;
                swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public static System.Runtime.InteropServices.HandleRef getCPtr(ContourIntersector.SegmentUID obj) {
                if (obj != null) {
                    return obj.swigCPtr;
                }
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            ~SegmentUID() {
                Dispose();
            }
            public virtual void Dispose() {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        lock (locker) {
                            if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                                swigCMemOwn = false;
                                CyneNix.delete_ContourIntersector_SegmentUID(swigCPtr);
                            }
                        }
                        swigCMemOwn = false;
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
            /// <summary>
            /// Both constructors produce an owning wrapper; the three-argument form passes uG, uC
            /// and uS straight through without checks.
            /// </summary>
            public SegmentUID() : this(CyneNix.new_ContourIntersector_SegmentUID__SWIG_0(), true) {
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
            }
            public SegmentUID(uint uG, uint uC, uint uS) : this(CyneNix.new_ContourIntersector_SegmentUID__SWIG_1(uG, uC, uS), true) {
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
            }
            /// <summary>
            /// Each getter and setter checks for a pending native exception, so a failed read
            /// throws instead of returning a stale value.
            /// </summary>
            public uint uGroupIdx {
                get {
                    uint ret = CyneNix.ContourIntersector_SegmentUID_uGroupIdx_get(swigCPtr);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                    return ret;
                }
                set {
                    CyneNix.ContourIntersector_SegmentUID_uGroupIdx_set(swigCPtr, value);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                }
            }
            public uint uContourIdx {
                get {
                    uint ret = CyneNix.ContourIntersector_SegmentUID_uContourIdx_get(swigCPtr);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                    return ret;
                }
                set {
                    CyneNix.ContourIntersector_SegmentUID_uContourIdx_set(swigCPtr, value);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                }
            }
            public uint uSegmentIdx {
                get {
                    uint ret = CyneNix.ContourIntersector_SegmentUID_uSegmentIdx_get(swigCPtr);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                    return ret;
                }
                set {
                    CyneNix.ContourIntersector_SegmentUID_uSegmentIdx_set(swigCPtr, value);
                    if (CyneNix.SWIGPendingException.Pending) {
                        throw CyneNix.SWIGPendingException.Retrieve();
                    }
                }
            }
        }
        /// <summary>
        /// Wraps a bound value with its bound type and the group, contour and segment indices it
        /// came from. less compares two bounds in native code.
        /// </summary>
        public class SegmentBound1D : System.IDisposable {
            private System.Runtime.InteropServices.HandleRef swigCPtr;
            protected bool swigCMemOwn;
            private object locker = new object();
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public SegmentBound1D(nint cPtr, bool cMemoryOwn) {
                swigCMemOwn = cMemoryOwn;
                swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
            }
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public static System.Runtime.InteropServices.HandleRef getCPtr(ContourIntersector.SegmentBound1D obj) {
                if (obj != null) {
                    return obj.swigCPtr;
                }
                return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            ~SegmentBound1D() {
                Dispose();
            }
            public virtual void Dispose() {
                if (swigCPtr.Handle != System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        lock (locker) {
                            if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                                swigCMemOwn = false;
                                CyneNix.delete_ContourIntersector_SegmentBound1D(swigCPtr);
                            }
                        }
                        swigCMemOwn = false;
                    }
                    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
            public SegmentBound1D() : this(CyneNix.new_ContourIntersector_SegmentBound1D__SWIG_0(), true) {
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
            }
            /// <summary>
            /// eType is passed as its underlying int, and the remaining arguments match the
            /// SegmentUID constructor.
            /// </summary>
            public SegmentBound1D(ContourIntersector.SegmentBound1D.eBoundType eType, double dValue, uint uG, uint uC, uint uS) : this(CyneNix.new_ContourIntersector_SegmentBound1D__SWIG_1((int)eType, dValue, uG, uC, uS), true) {
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
            }
            /// <summary>
            /// Static, and uses getCPtr on both arguments, so a null A or B becomes a null pointer
            /// passed to native code rather than a managed NullReferenceException.
            /// </summary>
            public static bool less(ContourIntersector.SegmentBound1D A, ContourIntersector.SegmentBound1D B) {
                bool ret = CyneNix.ContourIntersector_SegmentBound1D_less(getCPtr(A), getCPtr(B));
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
                return ret;
            }
            public double value() {
                double ret = CyneNix.ContourIntersector_SegmentBound1D_value(swigCPtr);
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
                return ret;
            }
            /// <summary>
            /// The int from native code is cast to eBoundType without validation, so a value
            /// outside 0 to 3 would still yield an unnamed enum value.
            /// </summary>
            public ContourIntersector.SegmentBound1D.eBoundType type() {
                int ret = CyneNix.ContourIntersector_SegmentBound1D_type(swigCPtr);
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
                return (ContourIntersector.SegmentBound1D.eBoundType)ret;
            }
            /// <summary>
            /// The returned wrapper is created with ownership false, so its Dispose or finalizer
            /// only zeroes its handle and never deletes the native SegmentUID.
            /// </summary>
            public ContourIntersector.SegmentUID segmentUID() {
                ContourIntersector.SegmentUID ret = new ContourIntersector.SegmentUID(CyneNix.ContourIntersector_SegmentBound1D_segmentUID(swigCPtr), false);
                if (CyneNix.SWIGPendingException.Pending) {
                    throw CyneNix.SWIGPendingException.Retrieve();
                }
                return ret;
            }
            /// <summary>
            /// eLastBound is 3, one above eEnd.
            /// </summary>
            public enum eBoundType : int {
                eNone = 0,
                eStart = 1,
                eEnd = 2,
                eLastBound = 3,
            }
        }
        /// <summary>
        /// Values 1, 2 and 4 are single bits meant for combination. eIntAny is 15, which also sets
        /// bit 8, a bit no member here names.
        /// </summary>
        public enum IntersectionTypes : int {
            eIntNone = 0,
            eIntMiddle2Middle = 1,
            eIntNode2Node = 2,
            eIntNode2Middle = 4,
            /// <summary>
            /// 32 lies outside eIntAny's 15, so eIntAny does not include it; it has to be OR-ed in
            /// separately, for example 15 | 32 = 47.
            /// </summary>
            eIntSkipZeroLength = 32,
            eIntAny = 15,
        }
    }
}
