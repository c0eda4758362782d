/*
 * Describes a path to a sub-part of a scene item as three native parts: an array of entity ids, an
 * array of geometry data ids and a sub-geometry identifier. Constructors create an owned native
 * path, either empty or built from those three parts passed as native pointers. Assign and IsEqual
 * copy and compare whole paths natively. The three accessors return non-owning wrappers over
 * native parts the path returns. Dispose releases an owned path once, guarded by a per-instance
 * lock and a double check of handle and flag.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

    public class OdTvSubItemPath : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// Set from the constructor argument. When true, Dispose deletes the native path exactly
        /// once.
        /// </summary>
        protected bool swigCMemOwn;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public OdTvSubItemPath(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(OdTvSubItemPath obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        private object locker = new object();
        ~OdTvSubItemPath() {
            Dispose();
        }

        public virtual void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                    lock(locker) {
                        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvSubItemPath(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty path created and owned by this wrapper.
        /// </summary>
        public OdTvSubItemPath() : this(TV_GlobalsPINVOKE.new_OdTvSubItemPath__SWIG_0(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Each part goes by native pointer, and a null argument becomes a zero pointer through
        /// getCPtr.
        /// </summary>
        public OdTvSubItemPath(OdTvEntityIdsArray entitiesIds, OdTvGeometryDataIdsArray geometryData, OdTvSubGeometryId subGeomId) : this(TV_GlobalsPINVOKE.new_OdTvSubItemPath__SWIG_1(OdTvEntityIdsArray.getCPtr(entitiesIds), OdTvGeometryDataIdsArray.getCPtr(geometryData), OdTvSubGeometryId.getCPtr(subGeomId)), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public OdTvSubItemPath Assign(OdTvSubItemPath subItemPath) {
            // Returns a new non-owning wrapper over the pointer the native assignment gives back.
            // Disposing it deletes nothing, and the native path stays owned by whichever wrapper
            // owns it.
            OdTvSubItemPath ret = new OdTvSubItemPath(TV_GlobalsPINVOKE.OdTvSubItemPath_Assign(swigCPtr, OdTvSubItemPath.getCPtr(subItemPath)), false);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Compares the whole path natively. A null argument is passed as a zero pointer.
        /// </summary>
        public bool IsEqual(OdTvSubItemPath subItemPath) {
            bool ret = TV_GlobalsPINVOKE.OdTvSubItemPath_IsEqual(swigCPtr, OdTvSubItemPath.getCPtr(subItemPath));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OdTvEntityIdsArray entitiesIds() {
            // Ownership false, so disposing this array wrapper leaves the native array untouched.
            OdTvEntityIdsArray ret = new OdTvEntityIdsArray(TV_GlobalsPINVOKE.OdTvSubItemPath_entitiesIds__SWIG_0(swigCPtr), false);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OdTvGeometryDataIdsArray geometryDatasIds() {
            // Same non-owning return as entitiesIds, here for the geometry data ids.
            OdTvGeometryDataIdsArray ret = new OdTvGeometryDataIdsArray(TV_GlobalsPINVOKE.OdTvSubItemPath_geometryDatasIds__SWIG_0(swigCPtr), false);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OdTvSubGeometryId subGeometryId() {
            // The identifier wrapper is created with ownership false. Its Dispose therefore only
            // zeroes its handle and never calls the native delete.
            OdTvSubGeometryId ret = new OdTvSubGeometryId(TV_GlobalsPINVOKE.OdTvSubItemPath_subGeometryId__SWIG_0(swigCPtr), false);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
