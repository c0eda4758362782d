/*
 * Holds STL import options in a native object as three boolean switches. The switches cover fixing
 * normals, unifying duplicated vertices and calculating normals at vertices, and each has a setter
 * and getter that forward directly to native code. The constructor hands an upcast pointer to its
 * base and keeps the typed one for its own calls. Dispose deletes an owned object once, clears the
 * ownership flag it shares with the base chain and then calls base.Dispose, which then has nothing
 * left to delete.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

    public class OdTvStlImportParams : OdTvCustomBaseImportParams {
        /// <summary>
        /// Typed pointer used for this class's own native calls and its delete. It is zeroed
        /// independently of the base class's handle.
        /// </summary>
        private HandleRef swigCPtr;


        [EditorBrowsable(EditorBrowsableState.Never)]
        public OdTvStlImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvStlImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(OdTvStlImportParams obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        private object locker = new object();
        ~OdTvStlImportParams() {
            Dispose();
        }

        /// <summary>
        /// When reached from a derived class's Dispose, the shared flag is already false. The call
        /// then only zeroes this handle and continues up the chain.
        /// </summary>
        public override void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                    lock(locker) {
                        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvStlImportParams(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Creates and owns a fresh native instance. The switches start at whatever values the
        /// native constructor sets.
        /// </summary>
        public OdTvStlImportParams() : this(TV_GlobalsPINVOKE.new_OdTvStlImportParams(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// No status is returned, so native failures surface only through the pending-exception
        /// check.
        /// </summary>
        public void setFixNormals(bool bFix) {
            TV_GlobalsPINVOKE.OdTvStlImportParams_setFixNormals(swigCPtr, bFix);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reads the current native value, so it reflects any earlier setter call on this instance.
        /// </summary>
        public bool getFixNormals() {
            bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getFixNormals(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void setUnifyDuplicatedVertices(bool bUnify) {
            TV_GlobalsPINVOKE.OdTvStlImportParams_setUnifyDuplicatedVertices(swigCPtr, bUnify);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the flag last stored by setUnifyDuplicatedVertices or the native initial value.
        /// </summary>
        public bool getUnifyDuplicatedVertices() {
            bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getUnifyDuplicatedVertices(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Like the other setters, this only stores the flag on the native object.
        /// </summary>
        public void setCalcNormalsAtVertices(bool bCalc) {
            TV_GlobalsPINVOKE.OdTvStlImportParams_setCalcNormalsAtVertices(swigCPtr, bCalc);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public bool getCalcNormalsAtVertices() {
            bool ret = TV_GlobalsPINVOKE.OdTvStlImportParams_getCalcNormalsAtVertices(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
