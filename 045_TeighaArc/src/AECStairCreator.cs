/*
 * Wraps a native stair-creator object in a managed class. Each method passes the held handle to a
 * matching CyneNix entry and then checks for a recorded native error, rethrowing it as a managed
 * exception before returning. New wrappers come from createObject or cast, and the current memory
 * transaction decides who owns the native memory. Dispose frees that memory only while this
 * wrapper still owns it. Subclasses share the inherited swigCMemOwn flag, so a subclass's Dispose
 * clears it before this class's Dispose runs.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

    public class AECStairCreator : AECImpObj {
        /// <summary>
        /// Raw pointer to the native object at this level of the hierarchy; the base constructor is
        /// given the upcast pointer instead, so each level keeps its own handle to the same object.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object; it goes to the base, which
        /// holds the flag shared by the whole class chain.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECStairCreator(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCreator_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECStairCreator obj) {
            // A null wrapper yields a zero handle instead of failing, so callers can pass null
            // straight on to a CyneNix entry as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Serialized on the instance. The flag is cleared before the delete and the handle zeroed
        /// after, so a second Dispose skips the block. base.Dispose still runs each time to release
        /// the base level's handle.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if(swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECStairCreator(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// With a memory transaction open, two wrappers are built on one pointer. The owning one
        /// goes to the transaction, and the one returned does not own the object, so disposing the
        /// result does not delete it. With no transaction, the returned wrapper owns the object and
        /// must be disposed.
        /// </summary>
        public static AECStairCreator cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreator_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECStairCreator res = null;
            if (mTrans != null) {
                mTrans.AddObject((AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, true));
                res = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, false);
            } else {
                res = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, true);
            }
            // Native errors are recorded on the CyneNix side rather than thrown, and this check
            // rethrows them; it runs only after the wrappers above already exist.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return res;
        }

        public static Teigha.Core.OdRxClass desc() {
            // The descriptor wrapper is created with ownership false, so disposing it never
            // deletes the native class descriptor; isA below follows the same rule for this
            // instance's runtime class.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreator_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreator_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // Asks the native object for the extension registered under protocolClass; the untyped
            // factory chooses the wrapper type, and the result is not owned.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCreator_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECStairCreator createObject() {
            Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECStairCreator_createObject();
            AECStairCreator res = null;
            if (mTrans != null) {
                mTrans.AddObject((AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, true));
                res = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, false);
            } else {
                res = (AECStairCreator)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreator), cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return res;
        }

        public virtual ushort GetAECType() {
            ushort ret = CyneNix.AECStairCreator_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECStairCreator_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The native int is cast to OdResult unchecked, so a value with no named member still
            // comes back as that raw number.
            int ret = CyneNix.AECStairCreator_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }

        public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECStairCreator_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public double GetBaseWidth() {
            double ret = CyneNix.AECStairCreator_GetBaseWidth(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetBaseWidth(double dWidth) {
            // dWidth goes to the native side as given; nothing here checks its range or sign.
            CyneNix.AECStairCreator_SetBaseWidth(swigCPtr, dWidth);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public virtual StairCreatorPointType GetTurnType() {
            // Cast to StairCreatorPointType unchecked, as with dxfInFields.
            int ret = CyneNix.AECStairCreator_GetTurnType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (StairCreatorPointType)ret;
        }

        public virtual bool IsTurnType() {
            bool ret = CyneNix.AECStairCreator_IsTurnType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

    /// <summary>
    /// Static and taking a raw pointer, so it can name the native class of an object without a
    /// wrapper for it.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECStairCreator_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    }
}
