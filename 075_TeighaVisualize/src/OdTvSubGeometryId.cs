/*
 * Identifies a part of a geometry item by a type tag plus a list of unsigned 32-bit indexes, all
 * held in a native object. Constructors create an owned native instance, either empty or from a
 * type and an index array. Callers then replace, append to or clear the indexes and compare
 * identifiers through native equality. indexes() returns a non-owning wrapper, while indexesMap()
 * returns an owned native set object. Dispose deletes an owned instance once under a per-instance
 * lock.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

    public class OdTvSubGeometryId : IDisposable {
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object. Dispose clears it before the
        /// delete, so the delete runs once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing pointer with the ownership given. No native object is created.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public OdTvSubGeometryId(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(OdTvSubGeometryId obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        private object locker = new object();
        ~OdTvSubGeometryId() {
            Dispose();
        }

        public virtual void Dispose() {
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                    lock(locker) {
                        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvSubGeometryId(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty identifier, created and owned by this wrapper.
        /// </summary>
        public OdTvSubGeometryId() : this(TV_GlobalsPINVOKE.new_OdTvSubGeometryId__SWIG_0(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The enum is passed as its int value and the array as a raw native pointer taken from its
        /// handle. A null array yields a zero pointer.
        /// </summary>
        public OdTvSubGeometryId(SubGeometryType type, Teigha.Core.OdUInt32Array indexes) : this(TV_GlobalsPINVOKE.new_OdTvSubGeometryId__SWIG_1((int)type, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Equality is decided natively. A null argument is sent as a zero pointer through getCPtr.
        /// </summary>
        public bool IsEqual(OdTvSubGeometryId subItemId) {
            bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_IsEqual(swigCPtr, OdTvSubGeometryId.getCPtr(subItemId));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Calls a separate native inequality function rather than negating IsEqual on the managed
        /// side.
        /// </summary>
        public bool IsNotEqual(OdTvSubGeometryId subItemId) {
            bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_IsNotEqual(swigCPtr, OdTvSubGeometryId.getCPtr(subItemId));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The int from native code is cast without validation, so an undefined value arrives as an
        /// unnamed enum value instead of throwing.
        /// </summary>
        public SubGeometryType type() {
            int ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_type(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return (SubGeometryType)ret;
        }

        public void setType(SubGeometryType type) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_setType(swigCPtr, (int)type);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public Teigha.Core.OdUInt32Array indexes() {
            // Ownership false, so disposing the returned array wrapper frees no native memory.
            Teigha.Core.OdUInt32Array ret = new Teigha.Core.OdUInt32Array(TV_GlobalsPINVOKE.OdTvSubGeometryId_indexes(swigCPtr), false);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public SWIGTYPE_p_std__setT_OdUInt32_t indexesMap() {
            // Ownership true, so the returned set wrapper deletes its native object on dispose,
            // apart from this identifier.
            SWIGTYPE_p_std__setT_OdUInt32_t ret = new SWIGTYPE_p_std__setT_OdUInt32_t(TV_GlobalsPINVOKE.OdTvSubGeometryId_indexesMap(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The array goes as a raw native pointer, like in the constructor. The indexes it holds
        /// become the identifier's index list.
        /// </summary>
        public void setIndexes(Teigha.Core.OdUInt32Array indexes) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_setIndexes(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// bCheckDuplication is forwarded so the caller chooses whether the native side checks for
        /// an existing equal index before adding.
        /// </summary>
        public void addIndex(uint index, bool bCheckDuplication) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndex__SWIG_0(swigCPtr, index, bCheckDuplication);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Uses a separate native overload without the flag, so no duplication choice is passed.
        /// </summary>
        public void addIndex(uint index) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndex__SWIG_1(swigCPtr, index);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Batch form of addIndex, with the same duplication flag applied to the whole array.
        /// </summary>
        public void addIndexes(Teigha.Core.OdUInt32Array indexes, bool bCheckDuplication) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndexes__SWIG_0(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle, bCheckDuplication);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public void addIndexes(Teigha.Core.OdUInt32Array indexes) {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_addIndexes__SWIG_1(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// After clear, isEmpty reports the native emptiness test, which lets callers reuse one
        /// identifier.
        /// </summary>
        public void clear() {
            TV_GlobalsPINVOKE.OdTvSubGeometryId_clear(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

        public bool isEmpty() {
            bool ret = TV_GlobalsPINVOKE.OdTvSubGeometryId_isEmpty(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
    }
}
