/*
 * Wraps a native mesh behind a managed handle so .NET code can build, query, edit and combine
 * meshes. Each method passes swigCPtr to a matching CyneNix entry point. Right after that call it
 * checks CyneNix.SWIGPendingException, so a failure recorded on the native side is thrown here
 * instead of returned. swigCMemOwn decides whether this wrapper deletes the native mesh, which
 * happens at most once, in Dispose or the finalizer. Wrappers handed back by methods differ in
 * ownership: GetVertex owns its point, while GetFace and Vertices own nothing.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    public class Mesh : IDisposable {
        /// <summary>
        /// Native address of the mesh, paired with this wrapper so the wrapper stays reachable
        /// while a native call that receives the handle runs; replaced by a zero handle once
        /// disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only while this wrapper is responsible for deleting the native mesh; Dispose clears
        /// it before the delete, so delete_Mesh runs at most once per wrapper.
        /// </summary>
        protected bool swigCMemOwn;
        private object locker = new object();
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Mesh(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
      public static HandleRef getCPtr(Mesh obj) {
          if (obj != null) {
          return obj.swigCPtr;
      }
      else {
          return new HandleRef(null, IntPtr.Zero);
      }
  }
        
        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; it frees
        /// an owned native mesh through the same path.
        /// </summary>
        ~Mesh() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The lock keeps Dispose and the finalizer from running this block at the same time. The
        /// zero-handle test turns a repeated call into a no-op: after the first pass swigCPtr is
        /// zero, so no second delete happens. The disposing flag does not change what is released.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_Mesh(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        /// <summary>
        /// Creates a fresh native mesh owned by this wrapper; the chained constructor stores the
        /// pointer before the pending-exception check runs.
        /// </summary>
        public Mesh() : this(CyneNix.new_Mesh(), true) {
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public uint GetVertexCount() {
            uint ret = CyneNix.Mesh_GetVertexCount(swigCPtr);
            // The same check follows every native call in both classes: if the native side left an
            // exception pending, it is retrieved and thrown, and ret is never returned.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public Teigha.Core.OdGePoint3d GetVertex(uint iIndex) {
            // The point wrapper is created with ownership true, so disposing it deletes the native
            // point returned for this index.
            Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.Mesh_GetVertex(swigCPtr, iIndex), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetVertex(uint iIndex, Teigha.Core.OdGePoint3d ptVertex) {
            CyneNix.Mesh_SetVertex(swigCPtr, iIndex, Teigha.Core.OdGePoint3d.getCPtr(ptVertex));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public uint GetEdgeCount() {
            uint ret = CyneNix.Mesh_GetEdgeCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint GetFaceCount() {
            uint ret = CyneNix.Mesh_GetFaceCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public MeshFace GetFace(uint iIndex) {
            // The face wrapper is created without ownership, so disposing it never deletes the
            // native face; whatever holds that face controls its lifetime.
            MeshFace ret = new MeshFace(CyneNix.Mesh_GetFace__SWIG_0(swigCPtr, iIndex), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// bUnique and the returned index pass straight through. The one-argument overload below
        /// calls its own native entry point rather than forwarding a default value from here.
        /// </summary>
        public uint AddVertex(Teigha.Core.OdGePoint3d ptVertex, bool bUnique) {
            uint ret = CyneNix.Mesh_AddVertex__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptVertex), bUnique);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint AddVertex(Teigha.Core.OdGePoint3d ptVertex) {
            uint ret = CyneNix.Mesh_AddVertex__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptVertex));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The three overloads that take a MeshFace return the uint given by the native call, while
        /// the two that take an IndexList return nothing. Each overload maps to its own native
        /// entry point, so flags that are left out are never filled in on the managed side.
        /// </summary>
        public uint AddFace(MeshFace face, bool bCheckPlane, bool bSuccess) {
            uint ret = CyneNix.Mesh_AddFace__SWIG_0(swigCPtr, MeshFace.getCPtr(face), bCheckPlane, bSuccess);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint AddFace(MeshFace face, bool bCheckPlane) {
            uint ret = CyneNix.Mesh_AddFace__SWIG_1(swigCPtr, MeshFace.getCPtr(face), bCheckPlane);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public uint AddFace(MeshFace face) {
            uint ret = CyneNix.Mesh_AddFace__SWIG_2(swigCPtr, MeshFace.getCPtr(face));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void AddFace(IndexList face, bool bSuccess) {
            CyneNix.Mesh_AddFace__SWIG_3(swigCPtr, IndexList.getCPtr(face), bSuccess);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void AddFace(IndexList face) {
            CyneNix.Mesh_AddFace__SWIG_4(swigCPtr, IndexList.getCPtr(face));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Sends the index and the caller's face in one native call; this wrapper neither copies
        /// the face nor takes over its ownership flag.
        /// </summary>
        public void SwapFace(uint iIndex, MeshFace face) {
            CyneNix.Mesh_SwapFace(swigCPtr, iIndex, MeshFace.getCPtr(face));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void AddTriangles(IndexList triangles) {
            CyneNix.Mesh_AddTriangles(swigCPtr, IndexList.getCPtr(triangles));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public bool IsEmpty() {
            bool ret = CyneNix.Mesh_IsEmpty(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Clear() {
            CyneNix.Mesh_Clear(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void ClearFaces() {
            CyneNix.Mesh_ClearFaces(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns nothing, so the caller supplies the OdGeExtents3d object whose native handle the
        /// call receives.
        /// </summary>
        public void GetExtents(Teigha.Core.OdGeExtents3d extents) {
            CyneNix.Mesh_GetExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extents));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public double GetVolume() {
            double ret = CyneNix.Mesh_GetVolume(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Transform(Teigha.Core.OdGeMatrix3d mMatrix) {
            CyneNix.Mesh_Transform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// mMesh is passed only by handle and keeps its own ownership flag, so each wrapper still
        /// disposes its own native mesh.
        /// </summary>
        public void Append(Mesh mMesh) {
            CyneNix.Mesh_Append(swigCPtr, Mesh.getCPtr(mMesh));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Invert() {
            CyneNix.Mesh_Invert(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Triangulate() {
            CyneNix.Mesh_Triangulate(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public bool IsClosed() {
            bool ret = CyneNix.Mesh_IsClosed(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns nothing; the caller supplies the mesh vector, whose native handle the call
        /// receives.
        /// </summary>
        public void Decompose(StdVectorAECGe_Mesh aResult) {
            CyneNix.Mesh_Decompose(swigCPtr, StdVectorAECGe_Mesh.getCPtr(aResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static, so no swigCPtr is involved: the operation enum goes across as its int value and
        /// all three meshes go by handle. The method returns nothing, so the caller creates mResult
        /// beforehand. The overload without bCheckExtents uses a separate native entry point.
        /// </summary>
        public static void PerformOperation(Teigha.FacetModeler.BooleanOperation eOperation, Mesh mOp1, Mesh mOp2, Mesh mResult, bool bCheckExtents) {
            CyneNix.Mesh_PerformOperation__SWIG_0((int)eOperation, Mesh.getCPtr(mOp1), Mesh.getCPtr(mOp2), Mesh.getCPtr(mResult), bCheckExtents);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public static void PerformOperation(Teigha.FacetModeler.BooleanOperation eOperation, Mesh mOp1, Mesh mOp2, Mesh mResult) {
            CyneNix.Mesh_PerformOperation__SWIG_1((int)eOperation, Mesh.getCPtr(mOp1), Mesh.getCPtr(mOp2), Mesh.getCPtr(mResult));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Normalize() {
            CyneNix.Mesh_Normalize(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void RemoveSameVertices() {
            CyneNix.Mesh_RemoveSameVertices(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void RemoveTJunctions() {
            CyneNix.Mesh_RemoveTJunctions(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void RegenEdgeVisibilities() {
            CyneNix.Mesh_RegenEdgeVisibilities(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void RemoveEdgeVisibilities() {
            CyneNix.Mesh_RemoveEdgeVisibilities(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetEdgeVisibilities(Teigha.Core.OdGiVisibility eVisibility) {
            // The visibility enum crosses the boundary as its underlying int.
            CyneNix.Mesh_SetEdgeVisibilities(swigCPtr, (int)eVisibility);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public Teigha.Core.StdVectorOdGePoint3d Vertices() {
            // The vector wrapper has no ownership, so disposing it never deletes the native vertex
            // storage it refers to.
            Teigha.Core.StdVectorOdGePoint3d ret = new Teigha.Core.StdVectorOdGePoint3d(CyneNix.Mesh_Vertices(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Simplify() {
            CyneNix.Mesh_Simplify(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
        /// <summary>
        /// Both accessors go to the native mesh on every use and nothing is cached here, so a value
        /// set through another wrapper of the same pointer is seen at once.
        /// </summary>
        public uint Tag {
            set {
                CyneNix.Mesh_Tag_set(swigCPtr, value);
                if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            } 
            get {
                uint ret = CyneNix.Mesh_Tag_get(swigCPtr);
                if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
                return ret;
            } 
        }

    }
}
