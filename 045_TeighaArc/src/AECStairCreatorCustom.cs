/*
 * Extends the stair-creator wrapper with getters that return the custom stair's left, right, start
 * and end sides, its baseline and its custom treads. It repeats the parent's pattern of one handle
 * per level, a pending-error check after each native call, and ownership set by the memory
 * transaction, but routes every call to the AECStairCreatorCustom entries of CyneNix. isA, queryX,
 * GetAECType and the DXF pair are overrides, so they reach these entries even through an
 * AECStairCreator reference. The static members and referenceModule are hidden with new and bind
 * by the declared type.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

    public class AECStairCreatorCustom : AECStairCreator {
        /// <summary>
        /// Pointer as this derived type; the base got the result of the upcast call, so both levels
        /// reach the same native object through separate handles.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// Passing cMemoryOwn up sets the single inherited ownership flag that both Dispose methods
        /// read.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStairCreatorCustom(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCreatorCustom_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStairCreatorCustom obj) {
            // As in the base, null maps to a zero handle rather than an exception.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Example: an owning wrapper is disposed. This level sees the flag true, clears it,
        /// deletes through the custom entry and zeroes its handle. base.Dispose then finds the flag
        /// false and only zeroes its own handle, so the object is deleted once. A non-owning
        /// wrapper skips both deletes.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if(swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECStairCreatorCustom(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the base cast, so AECStairCreator.cast gives a base wrapper even for a custom
        /// object; ownership follows the same transaction rule.
        /// </summary>
        public static new AECStairCreatorCustom cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECStairCreatorCustom res = null;
            if (mTrans != null) {
                mTrans.AddObject((AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, true));
                res = (AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, false);
            } else {
                res = (AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return res;
        }

        /// <summary>
        /// Static members cannot be overridden, so the type named at the call site decides which
        /// descriptor is returned.
        /// </summary>
        public static new Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreatorCustom_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overridden, so an AECStairCreator variable holding this wrapper reports the custom
        /// class.
        /// </summary>
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreatorCustom_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overridden like isA, so extension lookups through a base reference also go to the custom
        /// entry.
        /// </summary>
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCreatorCustom_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// With a transaction open, the returned wrapper does not own the new native object;
        /// otherwise the caller must Dispose it to free the memory.
        /// </summary>
        public static new AECStairCreatorCustom createObject() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_createObject();
            AECStairCreatorCustom res = null;
            if (mTrans != null) {
                mTrans.AddObject((AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, true));
                res = (AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, false);
            } else {
                res = (AECStairCreatorCustom)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorCustom), cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return res;
        }

        public override ushort GetAECType() {
            // Overridden, so a base-typed reference gets the custom object's type code rather than
            // the parent's.
            ushort ret = CyneNix.AECStairCreatorCustom_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Declared new, not override, so a call through an AECStairCreator reference runs the base
        /// entry instead of this one.
        /// </summary>
        public new void referenceModule() {
            CyneNix.AECStairCreatorCustom_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The filer crosses only as a handle, so a null filer reaches the native reader as a
            // null pointer via getCPtr.
            int ret = CyneNix.AECStairCreatorCustom_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // Output goes through the custom entry too; like the read, it rethrows any native
            // error after the call.
            CyneNix.AECStairCreatorCustom_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Uses the untyped factory and then casts, so the wrapper's type comes from the native
        /// object. Ownership follows the transaction rule, and without a transaction the caller
        /// owns the result and should dispose it.
        /// </summary>
        public AECGePolyline2d GetLeftSide() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetLeftSide(swigCPtr);
            AECGePolyline2d ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same pattern as GetLeftSide but through the right-side entry; the returned wrapper owns
        /// the polyline only when no transaction is open.
        /// </summary>
        public AECGePolyline2d GetRightSide() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetRightSide(swigCPtr);
            AECGePolyline2d ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The pending check follows the wrapper creation, so when the native call fails, the
        /// owning wrapper is already held by the transaction before the exception is thrown.
        /// </summary>
        public AECGePolyline2d GetStartSide() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetStartSide(swigCPtr);
            AECGePolyline2d ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Like the other side getters, each call asks the native side again and returns a fresh
        /// result.
        /// </summary>
        public AECGePolyline2d GetEndSide() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetEndSide(swigCPtr);
            AECGePolyline2d ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The reference cast to AECGePolyline2d throws InvalidCastException if the factory yields
        /// another wrapper type, before the pending check is reached.
        /// </summary>
        public AECGePolyline2d GetBaseline() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetBaseline(swigCPtr);
            AECGePolyline2d ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The treads come back as an AECImpArray wrapper, not as typed items, under the same
        /// ownership rule as the polyline getters.
        /// </summary>
        public AECImpArray GetCustomTreads() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreatorCustom_GetCustomTreads(swigCPtr);
            AECImpArray ret = null;
            if (mTrans != null) {
                mTrans.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

    /// <summary>
    /// Hides the base version, so a call through this type asks the custom entry for the native
    /// class name.
    /// </summary>
    protected static new string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECStairCreatorCustom_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    }
}
