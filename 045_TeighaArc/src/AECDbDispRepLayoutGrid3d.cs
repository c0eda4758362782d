/*
 * Gives .NET code a wrapper, derived from AECDbDispRep, around a native display-representation
 * object; each member calls its CyneNix counterpart with this wrapper's handle. createObject and
 * cast obtain a native pointer and wrap it, and a memory transaction, when one is open, also
 * receives a wrapper. Dispose deletes the native object only if this wrapper owns it, then drops
 * the pointer. Errors recorded during any native call are rethrown right after it returns.
 */
namespace Teigha.Arc {
    public class AECDbDispRepLayoutGrid3d : AECDbDispRep {
        /// <summary>
        /// Handle used for every instance call in this class. It also ties the wrapper's lifetime
        /// to each native call it is passed to, and it becomes a zero handle after Dispose.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// Two pointers come from one input: the SWIGUpcast result goes to the base constructor,
        /// and the original cPtr is kept here. cMemoryOwn is passed up and later read as
        /// swigCMemOwn in Dispose.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispRepLayoutGrid3d(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepLayoutGrid3d_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Static so it can accept null: a null wrapper becomes a zero handle rather than a
        /// dereference.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepLayoutGrid3d obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Locking the instance serializes concurrent disposes. Once the handle is zero, later
        /// calls skip the delete and only reach base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Setting the flag to false first means that any second pass through this
                        // block finds nothing left to own.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispRepLayoutGrid3d(swigCPtr);
                    }
                    // Cleared whether or not a delete happened, since a non-owning wrapper must
                    // also stop using the pointer.
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// When GetCurrentTransaction returns a transaction, two wrappers over the same pointer are
        /// made: the one built with true is added to it, and the one built with false goes back to
        /// the caller. With no transaction, the caller gets the wrapper built with true.
        /// </summary>
        public static AECDbDispRepLayoutGrid3d cast(global::Teigha.Core.OdRxObject pObj) {
            global::Teigha.Core.MemoryTransaction txn = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr ret = CyneNix.AECDbDispRepLayoutGrid3d_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbDispRepLayoutGrid3d retVal = null;
            if (txn != null) {
                txn.AddObject((AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, true));
                retVal = (AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, false);
            } else {
                retVal = (AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, true);
            }
            // CyneNix records native errors instead of throwing them, so this test is what turns
            // them into a .NET exception.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retVal;
        }

        /// <summary>
        /// The returned descriptor is for this class in general, not for any instance, and is
        /// wrapped with false.
        /// </summary>
        public static global::Teigha.Core.OdRxClass desc() {
            global::Teigha.Core.OdRxClass retValue = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepLayoutGrid3d_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// Reads the class from this native object, which may differ from desc when the object is
        /// of a derived class.
        /// </summary>
        public override global::Teigha.Core.OdRxClass isA() {
            global::Teigha.Core.OdRxClass retValue = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispRepLayoutGrid3d_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// protocolClass passes through getCPtr, so null becomes a zero handle. The result is an
        /// untyped OdRxObject built with false.
        /// </summary>
        public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
            global::Teigha.Core.OdRxObject retValue = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepLayoutGrid3d_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

        /// <summary>
        /// Creates a new native object, then wraps it under the same transaction rule that cast
        /// uses.
        /// </summary>
        public static AECDbDispRepLayoutGrid3d createObject() {
            global::Teigha.Core.MemoryTransaction txn = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr ret = CyneNix.AECDbDispRepLayoutGrid3d_createObject();
            AECDbDispRepLayoutGrid3d retVal = null;
            if (txn != null) {
                txn.AddObject((AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, true));
                retVal = (AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, false);
            } else {
                retVal = (AECDbDispRepLayoutGrid3d)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepLayoutGrid3d), ret, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retVal;
        }

        /// <summary>
        /// Overrides the base version with this class's own native query, returning the ushort
        /// unchanged.
        /// </summary>
        public override ushort GetAECType() {
          ushort ret = CyneNix.AECDbDispRepLayoutGrid3d_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public void referenceModule() {
          CyneNix.AECDbDispRepLayoutGrid3d_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The int status from the native reader is converted to OdResult as it is, without
        /// validation.
        /// </summary>
        public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
          int ret = CyneNix.AECDbDispRepLayoutGrid3d_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return (global::Teigha.Core.OdResult)ret;
        }

        public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
          CyneNix.AECDbDispRepLayoutGrid3d_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Works on a pointer without needing an instance, so it can be called for a pointer no
        /// wrapper holds.
        /// </summary>
        protected static string getRealClassName(global::System.IntPtr ptr) {
            string retValue = CyneNix.AECDbDispRepLayoutGrid3d_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return retValue;
        }

    /// <summary>
    /// A virtual pass-through to drawableType, so code can reach that value through an overridable
    /// member.
    /// </summary>
    public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
