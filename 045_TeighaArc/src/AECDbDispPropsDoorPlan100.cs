/*
 * Exposes a native door-plan display-properties object to managed code through a wrapper that
 * holds the object's native pointer and forwards every call to a matching CyneNix entry point.
 * Factory and lookup methods (cast, createObject, the dictionary and AEC object helpers, the
 * component getters) share one ownership pattern. When a MemoryTransaction is active, an owning
 * wrapper for the returned pointer is registered with the transaction and the caller gets a
 * non-owning wrapper. Without one, the caller's wrapper owns the pointer. After each native call,
 * a pending native exception is rethrown as a managed one before any result is returned.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Each override here routes to the AECDbDispPropsDoorPlan100 entry points rather than the base
    /// class's, even though the base constructor receives an upcast pointer.
    /// </summary>
    public class AECDbDispPropsDoorPlan100 : AECDbDispPropsDoorPlanGer {
        /// <summary>
        /// Holds the native pointer as it was passed in, not upcast, for calls specific to this
        /// class. Dispose resets it to IntPtr.Zero, and a zero handle marks the wrapper as already
        /// released.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsDoorPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
            // Pairing the pointer with this wrapper in a HandleRef keeps the wrapper reachable
            // while a native call that receives the handle is running.
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispPropsDoorPlan100 obj) {
            // A null wrapper maps to a HandleRef with a zero pointer, so static helpers can pass
            // an absent object to native code without a null check.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Releases the native object at most once and then lets the base class do its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
          // The whole release runs under a lock on the instance, so two concurrent Dispose calls
          // cannot both pass the handle and ownership checks.
          lock(this) {
            if (swigCPtr.Handle != IntPtr.Zero) {
              // Only a wrapper that owns its pointer deletes it. Non-owning wrappers, such as
              // those handed out while a transaction holds the owning one, just forget the
              // pointer.
              if (swigCMemOwn) {
                // The flag is cleared before the delete call, so a repeated Dispose cannot reach
                // delete a second time.
                swigCMemOwn = false;
                CyneNix.delete_AECDbDispPropsDoorPlan100(swigCPtr);
              }
              // The handle is zeroed whether or not this wrapper owned it, so later calls see the
              // object as released.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // The base Dispose runs on every path, including when the handle was already zero.
            base.Dispose(disposing);
          }
        }

        /// <summary>
        /// Converts a generic OdRxObject to this type through the native cast entry point and wraps
        /// the resulting pointer using the transaction-aware ownership rule.
        /// </summary>
        public static AECDbDispPropsDoorPlan100 cast(Teigha.Core.OdRxObject pObj) {
          // The transaction is fetched before the native call, and its presence decides who owns
          // the returned pointer.
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // A null pObj is passed as a zero pointer through OdRxObject.getCPtr.
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECDbDispPropsDoorPlan100 ret;
          // Example: inside an active transaction, two wrappers share one cPtr. The transaction's
          // wrapper owns it and the caller's does not, so disposing the caller's wrapper leaves
          // the native object for the transaction to release.
          if(mt1 != null)
          {
            // The owning wrapper is registered with the transaction before the caller's wrapper is
            // built.
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, true));
            // The explicit cast throws InvalidCastException if the helper returns an object of an
            // incompatible type.
            ret = (AECDbDispPropsDoorPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, false);
          }
          else
          {
            // With no transaction, the caller's wrapper owns the pointer, and its Dispose deletes
            // the native object.
            ret = (AECDbDispPropsDoorPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, true);
          }
          // The check comes after wrapping, so when a native error is pending, any owning wrapper
          // already registered with the transaction stays registered while the exception
          // propagates.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public static Teigha.Core.OdRxClass desc() {
          // The class descriptor is wrapped as non-owning, so disposing it never deletes the
          // native descriptor.
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorPlan100_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
          // Same as desc, but the descriptor is obtained from this instance's own pointer, and the
          // returned wrapper does not own it.
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorPlan100_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          // The helper is given no target type here, unlike in desc and isA. The result is wrapped
          // without ownership, and a null protocolClass is passed as a zero pointer.
          Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Creates a new native instance and wraps it under the same transaction rule as cast, so
        /// inside a transaction the caller's object is released when the transaction releases its
        /// owning copy.
        /// </summary>
        public static AECDbDispPropsDoorPlan100 createObject() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // The native object is created before the wrappers exist. If the entry point leaves a
          // pending exception, the pointer has still been wrapped when the check further down
          // throws.
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_createObject();
          AECDbDispPropsDoorPlan100 ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, true));
            ret = (AECDbDispPropsDoorPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, false);
          }
          else
          {
            ret = (AECDbDispPropsDoorPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan100), cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public override ushort GetAECType() {
          // The native ushort is returned as is, once no exception is pending.
          ushort ret = CyneNix.AECDbDispPropsDoorPlan100_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        public void referenceModule() {
          // Has no return value. The only managed-side effect is the pending-exception check that
          // follows.
          CyneNix.AECDbDispPropsDoorPlan100_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
          // The filer's handle is obtained through OdDbDxfFiler.getCPtr, so a null filer reaches
          // native code as a zero pointer.
          int ret = CyneNix.AECDbDispPropsDoorPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          // The native int is cast directly to OdResult, so a code with no named member still
          // comes through as a numeric enum value.
          return (Teigha.Core.OdResult)ret;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
          // Writes through the filer and reports failure only through the pending-exception check.
          CyneNix.AECDbDispPropsDoorPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns an object id wrapper under the transaction rule: with a transaction, the
        /// transaction's copy owns cPtr and the returned copy does not.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // bCreateIfNotFound is passed straight to the SWIG_0 entry point. The one-argument
          // overload below calls SWIG_1 instead.
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            // OdDbObjectId wrappers are built directly with new rather than through the
            // object-creation helper, but the owning and non-owning split is the same as in cast.
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Calls the SWIG_1 entry point with only the database, so any create-if-missing behaviour
        /// is decided natively.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same as GetAECDictionary, but keyed on an OdDbObject. The create flag goes to the SWIG_0
        /// entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Object-keyed overload without the flag, routed to the SWIG_1 entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Takes only the database and returns an object id under the shared transaction ownership
        /// rule.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Looks up by strName in pDatabase. The string is passed to the native call as given.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Overload without a name, routed to the SWIG_1 entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Object-keyed lookup by name. There is a single overload, so it calls the entry point
        /// without a SWIG suffix.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Name-taking creation overload that calls the SWIG_0 entry point and returns the new id
        /// wrapped under the transaction rule.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Database-only creation overload, routed to the SWIG_1 entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Creation keyed on an OdDbObject with a name, routed to the SWIG_0 entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Object-keyed creation without a name, routed to the SWIG_1 entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
          Teigha.TD.OdDbObjectId ret;
          if(mt1 != null)
          {
            mt1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
            ret = new Teigha.TD.OdDbObjectId(cPtr, false);
          }
          else
          {
            ret = new Teigha.TD.OdDbObjectId(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Each Get...Comp override follows one pattern: fetch a component pointer from this
        /// instance, wrap it under the transaction rule, and cast the result to AECDispCompEnt.
        /// </summary>
        public override AECDispCompEnt GetPanelComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetPanelComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            // The owning copy handed to the transaction is not cast, so only the caller's copy can
            // raise a cast failure.
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            // An explicit reference cast lets a null from the helper pass through as null. An
            // incompatible object type throws InvalidCastException before the pending-exception
            // check runs.
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            // Without a transaction, the caller's component wrapper owns the pointer, and
            // disposing it deletes the native component.
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same pattern as GetPanelComp, using the frame component's entry point.
        /// </summary>
        public override AECDispCompEnt GetFrameComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetFrameComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same pattern as GetPanelComp, using the stop component's entry point.
        /// </summary>
        public override AECDispCompEnt GetStopComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetStopComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same pattern as GetPanelComp, using the swing component's entry point.
        /// </summary>
        public override AECDispCompEnt GetSwingComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetSwingComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same pattern as GetPanelComp, using the glass component's entry point.
        /// </summary>
        public override AECDispCompEnt GetGlassComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetGlassComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Same pattern as GetPanelComp, using the direction component's entry point.
        /// </summary>
        public override AECDispCompEnt GetDirectionComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetDirectionComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// First of the above variants. It follows the same pattern, only with its own entry point.
        /// </summary>
        public override AECDispCompEnt GetPanelAboveComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetPanelAboveComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Above variant of the frame getter, using the same ownership and cast rules.
        /// </summary>
        public override AECDispCompEnt GetFrameAboveComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetFrameAboveComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Above variant of the stop getter, using the same ownership and cast rules.
        /// </summary>
        public override AECDispCompEnt GetStopAboveComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetStopAboveComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Above variant of the swing getter, using the same ownership and cast rules.
        /// </summary>
        public override AECDispCompEnt GetSwingAboveComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetSwingAboveComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// First of the below variants. It mirrors the above set, each getter calling its own entry
        /// point.
        /// </summary>
        public override AECDispCompEnt GetPanelBelowComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetPanelBelowComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Below variant of the frame getter, using the same ownership and cast rules.
        /// </summary>
        public override AECDispCompEnt GetFrameBelowComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetFrameBelowComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Below variant of the stop getter, using the same ownership and cast rules.
        /// </summary>
        public override AECDispCompEnt GetStopBelowComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetStopBelowComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Below variant of the swing getter, the last of the component getters. It follows the
        /// same pattern as all the others.
        /// </summary>
        public override AECDispCompEnt GetSwingBelowComp() {
          Teigha.Core.MemoryTransaction mt1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan100_GetSwingBelowComp(swigCPtr);
          AECDispCompEnt ret;
          if(mt1 != null)
          {
            mt1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Static and based on a raw IntPtr, so it can query a native object's class name before
        /// any wrapper exists. The pointer is passed without a HandleRef.
        /// </summary>
        protected static string getRealClassName(IntPtr ptr) {
          string ret = CyneNix.AECDbDispPropsDoorPlan100_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Virtual forwarder to the inherited drawableType, which lets subclasses override this
        /// entry instead.
        /// </summary>
        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
          return drawableType();
        }
    }
}
