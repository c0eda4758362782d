/*
 * Exposes mesh-building, cutting, silhouette and conversion operations to managed code by
 * forwarding each static call through CyneNix, with a separate native entry point for each
 * overload. Each argument object is reduced to its native handle with its type's getCPtr. Every
 * method returns void, so results can only come back through the Mesh, Profile3D or vector
 * arguments the caller supplies, and in some overloads through an out DeviationParams. After each
 * native call, a pending exception recorded by CyneNix is rethrown. The instance itself only
 * governs the lifetime of one native MeshTools object.
 */
namespace Teigha.Arc {
    
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// None of the static operations read the instance pointer, so creating an instance matters
    /// only for the native object it owns.
    /// </summary>
    public class MeshTools : IDisposable {
        /// <summary>
        /// HandleRef keeps this wrapper from being collected while a native call using the handle
        /// is still running. The handle is reset to zero once released.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object on release. False when the pointer
        /// is borrowed and freed elsewhere.
        /// </summary>
        protected bool swigCMemOwn;
        private object locker = new Object();
        
        /// <summary>
        /// Wraps an existing native pointer as is. Pass cMemoryOwn as true only when no other owner
        /// will free that pointer, because Dispose will then delete it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MeshTools(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(MeshTools obj) {
            // A null wrapper becomes a zero handle, so any null argument to the methods below
            // reaches the native side as a null pointer, and the outcome is decided there.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs the same release as Dispose when the caller never disposed, but on the finalizer
        /// thread.
        /// </summary>
        ~MeshTools() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            // The native object is already released, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Both the finalizer and Dispose take the same steps here; the disposing flag does not
        /// change them.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Locking serializes a concurrent Dispose and finalizer so only one can pass the
            // zero-handle check and delete.
            lock(this) {
                // A zero handle means already released or never set, so a second Dispose does
                // nothing.
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Ownership is given up before deleting, so this wrapper can never issue a
                        // second delete for the same object.
                        swigCMemOwn = false;
                        CyneNix.delete_MeshTools(swigCPtr);
                    }
                    // Zeroed whether or not the object was owned, so later calls through this
                    // wrapper send a null pointer rather than a stale one.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        /// <summary>
        /// Builds into mResult from two corner points. bVerify is forwarded unchanged, and omitting
        /// it uses the next overload, which calls a different native entry point.
        /// </summary>
        public static void CreateBox(Teigha.Core.OdGePoint3d ptMin, Teigha.Core.OdGePoint3d ptMax, Mesh mResult, bool bVerify) {
            CyneNix.MeshTools_CreateBox__SWIG_0(Teigha.Core.OdGePoint3d.getCPtr(ptMin), Teigha.Core.OdGePoint3d.getCPtr(ptMax), Mesh.getCPtr(mResult), bVerify);
            // Without this check, an exception recorded by the native call would stay pending and
            // not surface at the call that caused it. Every method below repeats it for the same
            // reason.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateBox(Teigha.Core.OdGePoint3d ptMin, Teigha.Core.OdGePoint3d ptMax, Mesh mResult) {
            CyneNix.MeshTools_CreateBox__SWIG_1(Teigha.Core.OdGePoint3d.getCPtr(ptMin), Teigha.Core.OdGePoint3d.getCPtr(ptMax), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The out overloads let the native call fill devDeviation. The overload without it calls
        /// its own entry point and returns no deviation to the caller.
        /// </summary>
        public static void CreatePyramid(Teigha.FacetModeler.Contour3D rBase, Teigha.Core.OdGePoint3d ptTop, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            // rBase and ptTop are passed by handle only, so the caller keeps ownership of them.
            // mResult must already exist to receive output.
            CyneNix.MeshTools_CreatePyramid__SWIG_0(Teigha.FacetModeler.Contour3D.getCPtr(rBase), Teigha.Core.OdGePoint3d.getCPtr(ptTop), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreatePyramid(Teigha.FacetModeler.Contour3D rBase, Teigha.Core.OdGePoint3d ptTop, Mesh mResult) {
            CyneNix.MeshTools_CreatePyramid__SWIG_1(Teigha.FacetModeler.Contour3D.getCPtr(rBase), Teigha.Core.OdGePoint3d.getCPtr(ptTop), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Extrusion is selected by base type and out parameter: Contour3D uses entry points 0 and
        /// 1, and Profile3D uses 2 and 3.
        /// </summary>
        public static void CreateExtrude(Teigha.FacetModeler.Contour3D rBase, Teigha.Core.OdGeVector3d vDirection, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateExtrude__SWIG_0(Teigha.FacetModeler.Contour3D.getCPtr(rBase), Teigha.Core.OdGeVector3d.getCPtr(vDirection), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateExtrude(Teigha.FacetModeler.Contour3D rBase, Teigha.Core.OdGeVector3d vDirection, Mesh mResult) {
            CyneNix.MeshTools_CreateExtrude__SWIG_1(Teigha.FacetModeler.Contour3D.getCPtr(rBase), Teigha.Core.OdGeVector3d.getCPtr(vDirection), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// A Profile3D base selects the separate native entry points, even with the same direction
        /// vector.
        /// </summary>
        public static void CreateExtrude(Teigha.FacetModeler.Profile3D rBase, Teigha.Core.OdGeVector3d vDirection, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateExtrude__SWIG_2(Teigha.FacetModeler.Profile3D.getCPtr(rBase), Teigha.Core.OdGeVector3d.getCPtr(vDirection), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateExtrude(Teigha.FacetModeler.Profile3D rBase, Teigha.Core.OdGeVector3d vDirection, Mesh mResult) {
            CyneNix.MeshTools_CreateExtrude__SWIG_3(Teigha.FacetModeler.Profile3D.getCPtr(rBase), Teigha.Core.OdGeVector3d.getCPtr(vDirection), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Extrudes along a Contour3D path instead of a single vector. This is the extended form,
        /// with its own set of entry points.
        /// </summary>
        public static void CreateExtrudeEx(Teigha.FacetModeler.Profile3D rBase, Teigha.FacetModeler.Contour3D rPath, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateExtrudeEx__SWIG_0(Teigha.FacetModeler.Profile3D.getCPtr(rBase), Teigha.FacetModeler.Contour3D.getCPtr(rPath), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateExtrudeEx(Teigha.FacetModeler.Profile3D rBase, Teigha.FacetModeler.Contour3D rPath, Mesh mResult) {
            CyneNix.MeshTools_CreateExtrudeEx__SWIG_1(Teigha.FacetModeler.Profile3D.getCPtr(rBase), Teigha.FacetModeler.Contour3D.getCPtr(rPath), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The Profile2D form takes the path as a point array plus a normal vector, all passed as
        /// handles. An empty or null array is forwarded as is, with no managed check.
        /// </summary>
        public static void CreateExtrudeEx(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.OdGePoint3dArray aPath, Teigha.Core.OdGeVector3d vNormal, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateExtrudeEx__SWIG_2(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.OdGePoint3dArray.getCPtr(aPath), Teigha.Core.OdGeVector3d.getCPtr(vNormal), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateExtrudeEx(Teigha.FacetModeler.Profile2D rBase, Teigha.Core.OdGePoint3dArray aPath, Teigha.Core.OdGeVector3d vNormal, Mesh mResult) {
            CyneNix.MeshTools_CreateExtrudeEx__SWIG_3(Teigha.FacetModeler.Profile2D.getCPtr(rBase), Teigha.Core.OdGePoint3dArray.getCPtr(aPath), Teigha.Core.OdGeVector3d.getCPtr(vNormal), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// dRadius and dHeight are forwarded as raw doubles with no range check here, so zero or
        /// negative values reach the native side unchanged.
        /// </summary>
        public static void CreateRevolution(Teigha.FacetModeler.Profile2D rBase, double dRadius, double dHeight, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateRevolution__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dRadius, dHeight, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateRevolution(Teigha.FacetModeler.Profile2D rBase, double dRadius, double dHeight, Mesh mResult) {
            CyneNix.MeshTools_CreateRevolution__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rBase), dRadius, dHeight, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Takes only a 2D profile and the output mesh; no direction or path is passed.
        /// </summary>
        public static void CreateByProfile(Teigha.FacetModeler.Profile2D rProfile, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CreateByProfile__SWIG_0(Teigha.FacetModeler.Profile2D.getCPtr(rProfile), Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateByProfile(Teigha.FacetModeler.Profile2D rProfile, Mesh mResult) {
            CyneNix.MeshTools_CreateByProfile__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rProfile), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Both contours are passed by handle. bVerify works as in CreateBox, and leaving it out
        /// routes to a different entry point.
        /// </summary>
        public static void CreateByTwoContours(Teigha.FacetModeler.Contour3D rContour1, Teigha.FacetModeler.Contour3D rContour2, Mesh mResult, bool bVerify) {
            CyneNix.MeshTools_CreateByTwoContours__SWIG_0(Teigha.FacetModeler.Contour3D.getCPtr(rContour1), Teigha.FacetModeler.Contour3D.getCPtr(rContour2), Mesh.getCPtr(mResult), bVerify);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CreateByTwoContours(Teigha.FacetModeler.Contour3D rContour1, Teigha.FacetModeler.Contour3D rContour2, Mesh mResult) {
            CyneNix.MeshTools_CreateByTwoContours__SWIG_1(Teigha.FacetModeler.Contour3D.getCPtr(rContour1), Teigha.FacetModeler.Contour3D.getCPtr(rContour2), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// mSource and mResult are separate handles, so the source is passed for reading while
        /// output goes to mResult. bInside is forwarded as given.
        /// </summary>
        public static void CutWithInfExtrude(Mesh mSource, Teigha.FacetModeler.Profile3D rBase, bool bInside, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CutWithInfExtrude__SWIG_0(Mesh.getCPtr(mSource), Teigha.FacetModeler.Profile3D.getCPtr(rBase), bInside, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CutWithInfExtrude(Mesh mSource, Teigha.FacetModeler.Profile3D rBase, bool bInside, Mesh mResult) {
            CyneNix.MeshTools_CutWithInfExtrude__SWIG_1(Mesh.getCPtr(mSource), Teigha.FacetModeler.Profile3D.getCPtr(rBase), bInside, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Same as CutWithInfExtrude plus a finite dExtrudeDepth, which is forwarded without range
        /// checks.
        /// </summary>
        public static void CutWithExtrude(Mesh mSource, Teigha.FacetModeler.Profile3D rBase, bool bInside, double dExtrudeDepth, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_CutWithExtrude__SWIG_0(Mesh.getCPtr(mSource), Teigha.FacetModeler.Profile3D.getCPtr(rBase), bInside, dExtrudeDepth, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CutWithExtrude(Mesh mSource, Teigha.FacetModeler.Profile3D rBase, bool bInside, double dExtrudeDepth, Mesh mResult) {
            CyneNix.MeshTools_CutWithExtrude__SWIG_1(Mesh.getCPtr(mSource), Teigha.FacetModeler.Profile3D.getCPtr(rBase), bInside, dExtrudeDepth, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Unlike the other cuts, the output is a Profile3D, not a mesh. bIncludeBoundary is
        /// forwarded as given, and omitting it selects the next entry point.
        /// </summary>
        public static void Cut(Mesh mSource, Teigha.Core.OdGePlane pPlane, Teigha.FacetModeler.Profile3D rResult, bool bIncludeBoundary) {
            CyneNix.MeshTools_Cut__SWIG_0(Mesh.getCPtr(mSource), Teigha.Core.OdGePlane.getCPtr(pPlane), Teigha.FacetModeler.Profile3D.getCPtr(rResult), bIncludeBoundary);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void Cut(Mesh mSource, Teigha.Core.OdGePlane pPlane, Teigha.FacetModeler.Profile3D rResult) {
            CyneNix.MeshTools_Cut__SWIG_1(Mesh.getCPtr(mSource), Teigha.Core.OdGePlane.getCPtr(pPlane), Teigha.FacetModeler.Profile3D.getCPtr(rResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Cuts with a 2D contour that is paired with the pProjectOn plane. The results again go to
        /// the caller's Profile3D.
        /// </summary>
        public static void Cut(Mesh mSource, Teigha.FacetModeler.Contour2D cCutLine, Teigha.Core.OdGePlane pProjectOn, Teigha.FacetModeler.Profile3D rResult, bool bIncludeBoundary) {
            CyneNix.MeshTools_Cut__SWIG_2(Mesh.getCPtr(mSource), Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), Teigha.Core.OdGePlane.getCPtr(pProjectOn), Teigha.FacetModeler.Profile3D.getCPtr(rResult), bIncludeBoundary);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void Cut(Mesh mSource, Teigha.FacetModeler.Contour2D cCutLine, Teigha.Core.OdGePlane pProjectOn, Teigha.FacetModeler.Profile3D rResult) {
            CyneNix.MeshTools_Cut__SWIG_3(Mesh.getCPtr(mSource), Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), Teigha.Core.OdGePlane.getCPtr(pProjectOn), Teigha.FacetModeler.Profile3D.getCPtr(rResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// The three overloads pass two, one or zero output meshes, and each count maps to its own
        /// native entry point.
        /// </summary>
        public static void CutWithPlane(Mesh mSource, Teigha.Core.OdGePlane pPlane, Mesh pOutside, Mesh pInside) {
            CyneNix.MeshTools_CutWithPlane__SWIG_0(Mesh.getCPtr(mSource), Teigha.Core.OdGePlane.getCPtr(pPlane), Mesh.getCPtr(pOutside), Mesh.getCPtr(pInside));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void CutWithPlane(Mesh mSource, Teigha.Core.OdGePlane pPlane, Mesh pOutside) {
            CyneNix.MeshTools_CutWithPlane__SWIG_1(Mesh.getCPtr(mSource), Teigha.Core.OdGePlane.getCPtr(pPlane), Mesh.getCPtr(pOutside));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// With no output mesh passed, any result can only be left in mSource, the only mesh handle
        /// sent.
        /// </summary>
        public static void CutWithPlane(Mesh mSource, Teigha.Core.OdGePlane pPlane) {
            CyneNix.MeshTools_CutWithPlane__SWIG_2(Mesh.getCPtr(mSource), Teigha.Core.OdGePlane.getCPtr(pPlane));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Frame width and depth are forwarded as raw doubles. Each base type, with or without the
        /// out parameter, selects one of four entry points.
        /// </summary>
        public static void GetInsideFrame(Teigha.FacetModeler.Contour3D rContour, double dFrameWidth, double dFrameDepth, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_GetInsideFrame__SWIG_0(Teigha.FacetModeler.Contour3D.getCPtr(rContour), dFrameWidth, dFrameDepth, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideFrame(Teigha.FacetModeler.Contour3D rContour, double dFrameWidth, double dFrameDepth, Mesh mResult) {
            CyneNix.MeshTools_GetInsideFrame__SWIG_1(Teigha.FacetModeler.Contour3D.getCPtr(rContour), dFrameWidth, dFrameDepth, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideFrame(Teigha.FacetModeler.Profile3D rProfile, double dFrameWidth, double dFrameDepth, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_GetInsideFrame__SWIG_2(Teigha.FacetModeler.Profile3D.getCPtr(rProfile), dFrameWidth, dFrameDepth, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideFrame(Teigha.FacetModeler.Profile3D rProfile, double dFrameWidth, double dFrameDepth, Mesh mResult) {
            CyneNix.MeshTools_GetInsideFrame__SWIG_3(Teigha.FacetModeler.Profile3D.getCPtr(rProfile), dFrameWidth, dFrameDepth, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Mirrors GetInsideFrame, but the second double is dFrameOrigin rather than a width.
        /// Argument order must match this signature, since both are plain doubles and a swap will
        /// not be caught by the compiler.
        /// </summary>
        public static void GetInsideBody(Teigha.FacetModeler.Contour3D rContour, double dFrameDepth, double dFrameOrigin, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_GetInsideBody__SWIG_0(Teigha.FacetModeler.Contour3D.getCPtr(rContour), dFrameDepth, dFrameOrigin, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideBody(Teigha.FacetModeler.Contour3D rContour, double dFrameDepth, double dFrameOrigin, Mesh mResult) {
            CyneNix.MeshTools_GetInsideBody__SWIG_1(Teigha.FacetModeler.Contour3D.getCPtr(rContour), dFrameDepth, dFrameOrigin, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideBody(Teigha.FacetModeler.Profile3D rProfile, double dFrameDepth, double dFrameOrigin, Mesh mResult, out Teigha.FacetModeler.DeviationParams devDeviation) {
            CyneNix.MeshTools_GetInsideBody__SWIG_2(Teigha.FacetModeler.Profile3D.getCPtr(rProfile), dFrameDepth, dFrameOrigin, Mesh.getCPtr(mResult), out devDeviation);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        public static void GetInsideBody(Teigha.FacetModeler.Profile3D rProfile, double dFrameDepth, double dFrameOrigin, Mesh mResult) {
            CyneNix.MeshTools_GetInsideBody__SWIG_3(Teigha.FacetModeler.Profile3D.getCPtr(rProfile), dFrameDepth, dFrameOrigin, Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Only the object id's handle is passed; the conversion result can only appear in mResult.
        /// </summary>
        public static void ConvertFromObject(Teigha.TD.OdDbObjectId idEntity, Mesh mResult) {
            CyneNix.MeshTools_ConvertFromObject(Teigha.TD.OdDbObjectId.getCPtr(idEntity), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Passes the segment vector and the mesh as handles and returns nothing, so any effect can
        /// only be on the objects behind those handles.
        /// </summary>
        public static void AffectVisibilities(Teigha.Core.StdVectorOdGeLineSeg3d aInvisibleSegments, Mesh mMesh) {
            CyneNix.MeshTools_AffectVisibilities(Teigha.Core.StdVectorOdGeLineSeg3d.getCPtr(aInvisibleSegments), Mesh.getCPtr(mMesh));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// aVisible is passed by handle, so the caller must create the vector beforehand. A null
        /// vector becomes a zero handle.
        /// </summary>
        public static void GetVisibleSilhouettes(Mesh mBody, Teigha.Core.OdGeVector3d vViewDirection, Teigha.Core.StdVectorOdUInt32 aVisible) {
            CyneNix.MeshTools_GetVisibleSilhouettes(Mesh.getCPtr(mBody), Teigha.Core.OdGeVector3d.getCPtr(vViewDirection), Teigha.Core.StdVectorOdUInt32.getCPtr(aVisible));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        
        /// <summary>
        /// Creates a new native object and takes ownership of it (true), so disposing this instance
        /// deletes it.
        /// </summary>
        public MeshTools() : this(CyneNix.new_MeshTools(), true) {
            // This check runs after the chained constructor has stored the returned pointer, so if
            // it throws, the finalizer still releases any non-zero pointer.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

  }

}
