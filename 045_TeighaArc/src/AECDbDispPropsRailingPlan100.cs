/*
 * Wraps a native railing plan display-properties object in a managed class and forwards every call
 * through a CyneNix entry point, passing the stored native handle. Instances come from
 * createObject or cast, and both ask the memory manager for the current transaction. If a
 * transaction is open, an owning wrapper goes to that transaction and the caller gets a non-owning
 * wrapper over the same pointer; otherwise the caller's wrapper owns the native object. Every
 * forwarding call checks for a pending native exception afterwards and rethrows it in managed
 * code. The static dictionary and object lookups wrap their returned object ids under the same
 * transaction rule.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    public class AECDbDispPropsRailingPlan100 : AECDbDispPropsRailingPlanCommon {
        /// <summary>
        /// Native pointer for this level of the hierarchy, kept separately from the base class's
        /// pointer. It is set in the constructor and reset to a zero handle on Dispose, so any call
        /// made after disposal passes a null pointer to the native side.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsRailingPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRailingPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispPropsRailingPlan100 obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        /// <summary>
        /// Locking on the instance keeps concurrent Dispose calls from deleting the native object
        /// twice. After the first call the handle is zero, so later calls skip the release and go
        /// straight to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    // Only an owning wrapper deletes the native object. The flag is cleared before
                    // the delete, so this branch runs at most once; a non-owning wrapper just
                    // drops its handle.
                    if (swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECDbDispPropsRailingPlan100(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
              // Runs whether or not a handle was released, so the base level always gets its own
              // cleanup.
              base.Dispose(disposing);
            }
          }

        /// <summary>
        /// Converts a generic object pointer to this class natively and then wraps the result. With
        /// a transaction open, two wrappers share one pointer: the owning wrapper is handed to the
        /// transaction, and the returned wrapper never deletes the native object itself. Without a
        /// transaction, the caller's wrapper owns the object and must be disposed.
        /// </summary>
        public static new AECDbDispPropsRailingPlan100 cast(Teigha.Core.OdRxObject pObj) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbDispPropsRailingPlan100 ret = null;
            if (mt != null) {
                mt.AddObject((AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, true));
                ret = (AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, false);
            }
            else {
                ret = (AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, true);
            }
            // The check runs after the wrappers exist, so an error reported by the native cast
            // surfaces as a managed exception instead of as a returned wrapper.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the class descriptor for this type, not for an instance. The wrapper is created
        /// non-owning (false), so disposing it never deletes the descriptor.
        /// </summary>
        public static Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan100_desc(), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Unlike desc, this asks the native instance behind swigCPtr for its runtime class. The
        /// result is again a non-owning wrapper.
        /// </summary>
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan100_isA(swigCPtr), false));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Looks up a protocol extension for protocolClass on this instance. A null protocolClass
        /// is passed as a null pointer via getCPtr, and the returned object is wrapped without
        /// ownership.
        /// </summary>
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRailingPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Allocates a new native object and wraps it under the same transaction rule as cast. The
        /// caller owns the result only when no transaction is open.
        /// </summary>
        public static AECDbDispPropsRailingPlan100 createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_createObject();
            AECDbDispPropsRailingPlan100 ret = null;
            if (mt != null) {
                mt.AddObject((AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, true));
                ret = (AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, false);
            }
            else {
                ret = (AECDbDispPropsRailingPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan100), cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the type code straight from the native object; the wrapper does not interpret
        /// it.
        /// </summary>
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbDispPropsRailingPlan100_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Has no managed result; the only managed-side effect beyond the native call is the
        /// pending-exception check.
        /// </summary>
        public void referenceModule() {
            CyneNix.AECDbDispPropsRailingPlan100_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native side returns a plain int, which is cast to OdResult here. A code with no
        /// named enum member still comes through as a raw OdResult value.
        /// </summary>
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            int ret = CyneNix.AECDbDispPropsRailingPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }

        /// <summary>
        /// Writes this object's fields through the given filer; any failure is reported only
        /// through the pending-exception check.
        /// </summary>
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbDispPropsRailingPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Each object id lookup below follows one pattern: with a transaction open, the
        /// transaction takes an owning id wrapper and the caller gets a non-owning one over the
        /// same pointer. Without a transaction, the caller's id owns the pointer. bCreateIfNotFound
        /// is passed through unchanged.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This overload has no create flag and calls a separate native entry, so the default
        /// behaviour is decided natively rather than by forwarding to the overload above.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same lookup as GetAECDictionary, but it starts from a database object instead of a
        /// database.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Object-based overload without the create flag, again through its own native entry.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the id of the standard object for the given database, wrapped under the
        /// transaction rule.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// strName is passed to the native call as given; no check for null or empty is made on the
        /// managed side.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Nameless overload with a separate native entry, so which object it returns is decided
        /// natively.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Named lookup that starts from a database object instead of a database.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates an object under strName in the database and returns its id with the usual
        /// ownership split between transaction and caller.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creation overload without a name, routed to its own native entry.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creation variant that starts from a database object and takes a name.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Object-based creation without a name, through a separate native entry.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan100_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Works on a raw pointer rather than a wrapper, so no instance is needed to ask which
        /// native class the pointer refers to.
        /// </summary>
        protected static new string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECDbDispPropsRailingPlan100_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
        /// <summary>
        /// A virtual forwarder to drawableType, so a subclass can override the reported type here;
        /// it adds no logic of its own.
        /// </summary>
        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
            return drawableType();
        }

    }
}
