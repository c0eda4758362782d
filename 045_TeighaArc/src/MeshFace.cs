/*
 * Wraps a native mesh face, a sequence of uint vertex indices that each carry an OdGiVisibility
 * value, using the same handle, ownership and pending-exception pattern as Mesh. Entries can be
 * sized, read, written, appended and inserted. The plane and area calls also receive a Mesh handle
 * beside the face. Every public constructor creates a native face this wrapper owns. Faces
 * returned by Mesh.GetFace and the plane from GetPlane are wrapped without ownership.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    public class MeshFace : IDisposable {
        /// <summary>
        /// Native address of the face; zeroed by Dispose so a second Dispose does nothing.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must call delete_MeshFace; cleared just before that call.
        /// </summary>
        protected bool swigCMemOwn;
        private object locker = new object();
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        public MeshFace(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [EditorBrowsable(EditorBrowsableState.Never)]
      public static HandleRef getCPtr(MeshFace obj) {
          if (obj != null) {
          return obj.swigCPtr;
      }
      else {
          return new HandleRef(null, IntPtr.Zero);
      }
  }
        
        ~MeshFace() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The lock serializes this with the finalizer, and the zero-handle test makes any later
        /// call skip the delete.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_MeshFace(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        /// <summary>
        /// Each of the three constructors calls a different native creator and takes ownership of
        /// the result.
        /// </summary>
        public MeshFace() : this(CyneNix.new_MeshFace__SWIG_0(), true) {
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The list goes by handle and the visibility as its int value.
        /// </summary>
        public MeshFace(IndexList ilList, Teigha.Core.OdGiVisibility eVisibility) : this(CyneNix.new_MeshFace__SWIG_1(IndexList.getCPtr(ilList), (int)eVisibility), true) {
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public MeshFace(IndexList ilList) : this(CyneNix.new_MeshFace__SWIG_2(IndexList.getCPtr(ilList)), true) {
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public Teigha.Core.OdGePlane GetPlane() {
            // The plane wrapper has no ownership, so disposing it never deletes the native plane.
            Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.MeshFace_GetPlane(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Receives the owner mesh by handle and returns the native call's bool unchanged.
        /// </summary>
        public bool UpdatePlane(Mesh mOwner) {
            bool ret = CyneNix.MeshFace_UpdatePlane(swigCPtr, Mesh.getCPtr(mOwner));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Invert() {
            CyneNix.MeshFace_Invert(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Receives the owner mesh by handle; a null owner reaches the native call as a zero
        /// pointer.
        /// </summary>
        public double GetArea(Mesh mOwner) {
            double ret = CyneNix.MeshFace_GetArea(swigCPtr, Mesh.getCPtr(mOwner));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool IsVisible() {
            bool ret = CyneNix.MeshFace_IsVisible(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetVisible(bool bVisible) {
            CyneNix.MeshFace_SetVisible(swigCPtr, bVisible);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public uint GetSize() {
            uint ret = CyneNix.MeshFace_GetSize(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetSize(uint iSize) {
            CyneNix.MeshFace_SetSize(swigCPtr, iSize);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// iIndex is a position within this face; the returned uint is the value stored there, the
        /// same value SetAt writes as iVertex.
        /// </summary>
        public uint GetAt(uint iIndex) {
            uint ret = CyneNix.MeshFace_GetAt(swigCPtr, iIndex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetAt(uint iIndex, uint iVertex) {
            CyneNix.MeshFace_SetAt(swigCPtr, iIndex, iVertex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public Teigha.Core.OdGiVisibility GetVisibilityAt(uint iIndex) {
            // The native int is cast back to the enum; a value with no named member still converts
            // without error.
            Teigha.Core.OdGiVisibility ret = (Teigha.Core.OdGiVisibility)CyneNix.MeshFace_GetVisibilityAt(swigCPtr, iIndex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetVisibilityAt(uint iIndex, Teigha.Core.OdGiVisibility eVisibility) {
            CyneNix.MeshFace_SetVisibilityAt(swigCPtr, iIndex, (int)eVisibility);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Each Add and Insert overload has its own native entry point, so a call without
        /// eVisibility passes no visibility value from here.
        /// </summary>
        public void Add(uint iVertex, Teigha.Core.OdGiVisibility eVisibility) {
            CyneNix.MeshFace_Add__SWIG_0(swigCPtr, iVertex, (int)eVisibility);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Add(uint iVertex) {
            CyneNix.MeshFace_Add__SWIG_1(swigCPtr, iVertex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Add(IndexList ilVertices, Teigha.Core.OdGiVisibility eVisibility) {
            CyneNix.MeshFace_Add__SWIG_2(swigCPtr, IndexList.getCPtr(ilVertices), (int)eVisibility);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Add(IndexList ilVertices) {
            CyneNix.MeshFace_Add__SWIG_3(swigCPtr, IndexList.getCPtr(ilVertices));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Insert(uint iPosition, uint iVertex, Teigha.Core.OdGiVisibility eVisibility) {
            // iPosition is a position in the face and iVertex the value stored there, so Insert(0,
            // 5) puts 5 at the first position.
            CyneNix.MeshFace_Insert__SWIG_0(swigCPtr, iPosition, iVertex, (int)eVisibility);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Insert(uint iPosition, uint iVertex) {
            CyneNix.MeshFace_Insert__SWIG_1(swigCPtr, iPosition, iVertex);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void Clear() {
            CyneNix.MeshFace_Clear(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

    }
}
