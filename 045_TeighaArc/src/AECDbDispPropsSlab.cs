/*
 * Wraps a native object behind a managed class, and forwards each method to a matching CyneNix
 * call through the pointer held in swigCPtr. Most methods follow the same sequence: read the
 * current memory transaction, call CyneNix, wrap any returned pointer, then rethrow any exception
 * CyneNix left pending. When a transaction is active, a wrapper built with ownership set is handed
 * to it, and a second wrapper without ownership is returned. With no transaction, the returned
 * wrapper owns the result. Dispose deletes the native object only while this wrapper owns it, and
 * then clears the handle.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Arc {
    /// <summary>
    /// Adds slab-specific calls to AECDbDispProps: lookups of named component entities, boundary
    /// component enumeration, DXF field input and output, and dictionary and object id helpers that
    /// are static and need no instance.
    /// </summary>
    public class AECDbDispPropsSlab : AECDbDispProps {
        /// <summary>
        /// Raw pointer as this class sees it, kept apart from the upcast pointer passed to the base
        /// constructor. Every instance call passes it to CyneNix, and Dispose resets it to
        /// IntPtr.Zero.
        /// </summary>
        private HandleRef swigCPtr;
    
        private object locker = new object();
    
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsSlab(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSlab_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new HandleRef(this, cPtr);
        }
    
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispPropsSlab obj) {
          return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }
    
    
        /// <summary>
        /// Runs under a lock on this instance, so concurrent Dispose calls on the same wrapper are
        /// serialised. A second call finds a zero handle and skips the delete, but still reaches
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
              if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                if (swigCMemOwn) {
                  // Clearing the ownership flag before deleting means a re-entrant or later
                  // Dispose cannot delete the same native object twice.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDbDispPropsSlab(swigCPtr);
                }
                // The handle is cleared whether or not this wrapper owned the object, so a
                // non-owning wrapper also becomes unusable after Dispose.
                swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
              }
              // Called inside the lock and after the handle reset, so the base class runs its own
              // cleanup only once this class has finished.
              base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Asks CyneNix to convert pObj to this type and wraps the pointer it returns. A null pObj
        /// reaches CyneNix as a zero pointer through OdRxObject.getCPtr.
        /// </summary>
        public static AECDbDispPropsSlab cast(Teigha.Core.OdRxObject pObj) {
            // Read before the native call, so the ownership choice below depends on the
            // transaction that was current when cast began.
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbDispPropsSlab ret = null;
            if (mt != null) {
                // Two wrappers share one pointer: the one added to the transaction carries
                // ownership and the returned one does not. Disposing the returned wrapper
                // therefore leaves the native object alone.
                mt.AddObject(((AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, true)));
                ret = (AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, false);
            } else {
                ret = (AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, true);
            }
            // Native errors are recorded as pending rather than thrown across the boundary, and
            // are raised here only after the wrappers have been built.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Static form of the class descriptor. The wrapper is built without ownership and is not
        /// added to any transaction.
        /// </summary>
        public static Teigha.Core.OdRxClass desc() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsSlab_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the descriptor reported for this instance's native object, which can differ from
        /// desc() when the pointer refers to a derived native type. The wrapper is built without
        /// ownership.
        /// </summary>
        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsSlab_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Passes the protocol class pointer through, and wraps the result with the non-generic
        /// helper without ownership. The caller gets whatever OdRxObject type that helper builds
        /// for the pointer.
        /// </summary>
        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsSlab_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates a new native instance, and follows the same transaction ownership split as cast.
        /// With no active transaction, the caller's wrapper owns the object and must be disposed to
        /// free it.
        /// </summary>
        public static AECDbDispPropsSlab createObject() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_createObject();
            AECDbDispPropsSlab ret = null;
            if (mt != null) {
                mt.AddObject(((AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, true)));
                ret = (AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, false);
            } else {
                ret = (AECDbDispPropsSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlab), cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overrides the base value with the one CyneNix reports for this object.
        /// </summary>
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbDispPropsSlab_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns nothing; only a pending native error is surfaced as an exception.
        /// </summary>
        public void referenceModule() {
            CyneNix.AECDbDispPropsSlab_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// CyneNix returns a plain int, which is cast to OdResult unchanged. A value with no named
        /// member still passes through as a numeric enum value.
        /// </summary>
        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            int ret = CyneNix.AECDbDispPropsSlab_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }

        /// <summary>
        /// Writes this object's fields through pFiler. Any failure shows up only as a pending
        /// exception, because the call returns no status.
        /// </summary>
        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbDispPropsSlab_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static; does not use this instance. Returns an object id wrapper under the same
        /// transaction ownership split. bCreateIfNotFound is passed straight to CyneNix.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Calls a separate CyneNix entry point that has no create flag, so its behaviour when
        /// nothing is found is decided natively.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same as GetAECDictionary, but starts from an existing database object instead of a
        /// database.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Single-argument form of GetAECDictionaryExt, routed to its own CyneNix entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Takes only the database and returns the id from CyneNix, wrapped under the transaction
        /// ownership split.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Looks up by strName. The string is marshalled directly to CyneNix, so null and empty
        /// names are handled natively.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Name-free overload that calls a different CyneNix entry point, not GetAECObject with a
        /// default string.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Name lookup that starts from a database object rather than a database.
        /// </summary>
        public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creation counterpart of GetAECObject. Each call reaches CyneNix, so repeated names are
        /// handled natively.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overload without a name, routed to its own CyneNix entry point.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creation variant that is anchored on an existing database object and given a name.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creation variant anchored on a database object, without a name.
        /// </summary>
        public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
            Teigha.TD.OdDbObjectId ret = null;
            if (mt != null) {
                mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            } else {
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Component getters wrap the result with odrxCreateObjectInternal and cast it to
        /// AECDispCompEnt. A wrapper that is not an AECDispCompEnt throws InvalidCastException
        /// before the pending-error check runs.
        /// </summary>
        public AECDispCompEnt GetWarningComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetWarningComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same ownership and cast rules as GetWarningComp, for a different native component.
        /// </summary>
        public AECDispCompEnt GetBaselineComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetBaselineComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public AECDispCompEnt GetPivotPointComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetPivotPointComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public AECDispCompEnt GetFasciaComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetFasciaComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public AECDispCompEnt GetSoffitComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetSoffitComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Last of the fixed component getters; the same transaction split applies.
        /// </summary>
        public AECDispCompEnt GetShrinkWrapBodyComp() {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetShrinkWrapBodyComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Upper bound for GetBoundaryCompByIndex, read fresh from CyneNix on each call, so it
        /// reflects the current native state.
        /// </summary>
        public uint GetBoundaryCompCount() {
            uint ret = CyneNix.AECDbDispPropsSlab_GetBoundaryCompCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// iIndex is unsigned and passed unchecked to CyneNix, so any range handling happens
        /// natively. For example, pair it with GetBoundaryCompCount and loop while i is less than
        /// the count.
        /// </summary>
        public AECDispCompEnt GetBoundaryCompByIndex(uint iIndex) {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSlab_GetBoundaryCompByIndex(swigCPtr, iIndex);
            AECDispCompEnt ret = null;
            if (mt != null) {
                mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            } else {
                ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards pDb, which may become a zero pointer through getCPtr, and returns only through
        /// a pending exception on failure.
        /// </summary>
        public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
            CyneNix.AECDbDispPropsSlab_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Declared virtual rather than override, so it starts a new virtual slot in this class
        /// instead of overriding one from the base.
        /// </summary>
        public virtual void audit(Teigha.TD.OdDbAuditInfo pAuditInfo) {
            CyneNix.AECDbDispPropsSlab_audit(swigCPtr, Teigha.TD.OdDbAuditInfo.getCPtr(pAuditInfo));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static and protected: it takes a raw pointer instead of an instance and returns the
        /// string CyneNix gives for it.
        /// </summary>
        protected static string getRealClassName(global::System.IntPtr ptr) {
            string ret = CyneNix.AECDbDispPropsSlab_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Exposes the inherited drawableType() under another name as a separate virtual member, so
        /// subclasses can override either one independently.
        /// </summary>
        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
            return drawableType();
        }
    
    }
}
