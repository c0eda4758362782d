/*
 * Exposes a native schedule table style object to managed code by holding its native pointer and
 * forwarding each call to a matching CyneNix entry point; after most native calls the method
 * checks CyneNix.SWIGPendingException and throws any error the native side recorded. Methods that
 * return wrapped objects share one ownership rule: if MemoryManager reports a current
 * MemoryTransaction, an owning wrapper is handed to that transaction and a second, non-owning
 * wrapper over the same pointer is returned; otherwise the returned wrapper owns the pointer.
 * Static helpers find or create dictionary entries and style objects from a database or an
 * existing object. Instance methods read and change the title, applied class names, quantity
 * column, sortings and the title, column and matrix cell format overrides, and Dispose frees the
 * native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Managed wrapper over one native schedule table style; the base class receives the upcast
    /// pointer, while this class keeps the original pointer for its own CyneNix calls.
    /// </summary>
    public class AECDbScheduleTableStyle : AECDbDictRecord {
        /// <summary>
        /// Native pointer passed to every instance call; Dispose resets it to IntPtr.Zero, which is
        /// the marker that the native object has already been released or detached.
        /// </summary>
        private HandleRef swigCPtr;
        
        private object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbScheduleTableStyle(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbScheduleTableStyle_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbScheduleTableStyle obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs under lock(this) so two threads disposing the same wrapper cannot both see a
        /// non-zero handle and delete the native object twice.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    // The ownership flag is cleared before the delete call, so a repeated Dispose
                    // cannot delete the same native object again even if the handle reset below
                    // were skipped.
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbScheduleTableStyle(swigCPtr);
                    }
                    // The handle is zeroed whether or not this wrapper owned the object; a
                    // non-owning wrapper just forgets the pointer and leaves the native object
                    // alive.
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // The base Dispose runs on every call, including calls made after the handle was
                // already zeroed, so the base layer handles its own repeated-dispose case.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the base cast with new so callers get this concrete type back; the native cast
        /// receives the pointer of any OdRxObject, and a null pObj is sent as a null pointer.
        /// </summary>
        public static new AECDbScheduleTableStyle cast(global::Teigha.Core.OdRxObject pObj) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
            AECDbScheduleTableStyle ret = null;
            // With an active transaction, two wrappers are built over the same cPtr: the owning
            // one (flag true) goes to the transaction, and the one returned has flag false, so
            // disposing the returned wrapper does not free the native object.
            if (tr != null) {
                tr.AddObject(((AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, true)));
                ret = (AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, false);
            }
            else
                ret = (AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, true);
            // The pending-exception check comes after wrapping, so when it throws, any owning
            // wrapper already added to the transaction stays there.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Static and independent of any instance; the class descriptor wrapper is created with the
        /// ownership flag false, so disposing it never deletes the native descriptor.
        /// </summary>
        public static new global::Teigha.Core.OdRxClass desc() {
            global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleTableStyle_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Per-instance counterpart of desc: the native side reports the runtime class of the
        /// object behind swigCPtr, returned as a non-owning OdRxClass wrapper.
        /// </summary>
        public override global::Teigha.Core.OdRxClass isA() {
            global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleTableStyle_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Unlike desc and isA, no managed type is passed to odrxCreateObjectInternal, so the
        /// wrapper type comes from the helper's own resolution of the returned pointer; the result
        /// is created without ownership.
        /// </summary>
        public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
            global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbScheduleTableStyle_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates a fresh native style and wraps it under the same transaction rule as cast: an
        /// owning wrapper goes to an active transaction and a non-owning one is returned, otherwise
        /// the caller owns it.
        /// </summary>
        public static new AECDbScheduleTableStyle createObject() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_createObject();
            AECDbScheduleTableStyle ret = null;
            if (tr != null) {
                tr.AddObject(((AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, true)));
                ret = (AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, false);
            }
            else
                ret = (AECDbScheduleTableStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTableStyle), cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The numeric type code comes straight from native code; no managed mapping or range check
        /// is applied.
        /// </summary>
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbScheduleTableStyle_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Passes only the instance pointer; nothing is returned, and an error surfaces solely
        /// through the pending-exception check.
        /// </summary>
        public void referenceModule() {
            CyneNix.AECDbScheduleTableStyle_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The filer's pointer is passed in place of the managed filer, and a null filer becomes a
        /// null pointer through OdDbDxfFiler.getCPtr.
        /// </summary>
        public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
            int ret = CyneNix.AECDbScheduleTableStyle_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            // The native int status is cast straight to OdResult without checking that it names a
            // defined member.
            return (Teigha.Core.OdResult)ret;
        }

        /// <summary>
        /// Write counterpart of dxfInFields; it has no status result, so failures reach the caller
        /// only as a thrown pending exception.
        /// </summary>
        public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
            CyneNix.AECDbScheduleTableStyle_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Finds the dictionary for a database, and bCreateIfNotFound is passed on to the native
        /// lookup; the id is wrapped under the transaction rule, owning copy to the transaction and
        /// non-owning copy to the caller.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECDictionary__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                // Each OdDbObjectId wrapper here is built directly with the ownership flag: true
                // for the copy kept by the transaction, false for the copy returned.
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overload without the create flag; it calls a separate native entry point, so the create
        /// behaviour is whatever that entry point uses and is not set here.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECDictionary__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same lookup as GetAECDictionary, but started from an existing database object rather
        /// than from a database; bCreateIfNotFound is forwarded unchanged.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECDictionaryExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overload of GetAECDictionaryExt without the create flag, calling a distinct native entry
        /// point with only the object pointer.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECDictionaryExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the id of the database's standard style object as reported by native code,
        /// wrapped with the same transaction ownership split as the other id getters.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetStandardAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetStandardAECObject(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Looks up a style object by strName in the given database; the string is handed to native
        /// code as is, with no managed check for null or empty names.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Overload without a name, calling a separate native entry point; which object it selects
        /// is decided there, not in this method.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Name lookup that starts from an existing object instead of a database; it has a single
        /// native entry point and no nameless overload.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId GetAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetAECObjectExt(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates a named style object in the database and returns its id; duplicate or empty
        /// names are not checked here and are left to the native call.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_CreateAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Nameless create overload; the returned id is wrapped under the transaction rule like
        /// every other id produced in this class.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_CreateAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Create variant that starts from an existing database object and a name, forwarding both
        /// pointers and the string unchanged.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_CreateAECObjectExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Nameless create variant started from an existing object; like the others it returns a
        /// fresh OdDbObjectId wrapper on each call.
        /// </summary>
        public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_CreateAECObjectExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Asks native code whether the style covers the class named strClassName; the name is
        /// passed unvalidated.
        /// </summary>
        public bool IsAppliedTo(string strClassName) {
            bool ret = CyneNix.AECDbScheduleTableStyle_IsAppliedTo(swigCPtr, strClassName);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// bInlcude is forwarded as given; the overload below omits it and calls a different native
        /// entry point.
        /// </summary>
        public void SetIsAppliedTo(string strClassName, bool bInlcude) {
            CyneNix.AECDbScheduleTableStyle_SetIsAppliedTo__SWIG_0(swigCPtr, strClassName, bInlcude);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Single-argument overload; what inclusion value it applies is chosen by its native entry
        /// point, not here.
        /// </summary>
        public void SetIsAppliedTo(string strClassName) {
            CyneNix.AECDbScheduleTableStyle_SetIsAppliedTo__SWIG_1(swigCPtr, strClassName);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Bulk setter with no arguments beyond the instance; pairs with SetIsAppliedToNone below
        /// for the opposite setting.
        /// </summary>
        public void SetIsAppliedToAll() {
            CyneNix.AECDbScheduleTableStyle_SetIsAppliedToAll(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Counterpart of SetIsAppliedToAll; both act on the whole applied-class set in one native
        /// call.
        /// </summary>
        public void SetIsAppliedToNone() {
            CyneNix.AECDbScheduleTableStyle_SetIsAppliedToNone(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the string produced by native marshalling; each call fetches it again rather
        /// than caching it on the managed side.
        /// </summary>
        public string GetTitle() {
            string ret = CyneNix.AECDbScheduleTableStyle_GetTitle(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Stores strTitle on the native object; there is no managed-side state to update, so
        /// GetTitle reflects the change only through native code.
        /// </summary>
        public void SetTitle(string strTitle) {
            CyneNix.AECDbScheduleTableStyle_SetTitle(swigCPtr, strTitle);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Boolean read with no managed caching; its setter follows and writes straight to the
        /// native object.
        /// </summary>
        public bool IsRepeatFirstColumn() {
            bool ret = CyneNix.AECDbScheduleTableStyle_IsRepeatFirstColumn(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Writes bRepeat directly; a later IsRepeatFirstColumn call reads the value back from
        /// native code.
        /// </summary>
        public void SetIsRepeatFirstColumn(bool bRepeat) {
            CyneNix.AECDbScheduleTableStyle_SetIsRepeatFirstColumn(swigCPtr, bRepeat);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reports whether the quantity column is included; SetIsIncludeQuantityColumn below
        /// changes the same native flag.
        /// </summary>
        public bool IsIncludeQuantityColumn() {
            bool ret = CyneNix.AECDbScheduleTableStyle_IsIncludeQuantityColumn(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Toggles the quantity column; its data format is read and set separately through the two
        /// methods that follow.
        /// </summary>
        public void SetIsIncludeQuantityColumn(bool bInclude) {
            CyneNix.AECDbScheduleTableStyle_SetIsIncludeQuantityColumn(swigCPtr, bInclude);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the id of the quantity column's data format object, wrapped under the
        /// transaction rule with an owning copy for the transaction and a non-owning copy for the
        /// caller.
        /// </summary>
        public global::Teigha.TD.OdDbObjectId GetQuantityColumnDataFormat() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetQuantityColumnDataFormat(swigCPtr);
            global::Teigha.TD.OdDbObjectId ret = null;
            if(tr != null) {
                tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                ret = new Teigha.TD.OdDbObjectId(cPtr, false);
            }
            else
                ret = new Teigha.TD.OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Only the id's native pointer is passed, so a null idDataFormat is sent as a null pointer
        /// through OdDbObjectId.getCPtr.
        /// </summary>
        public void SetQuantityColumnDataFormat(global::Teigha.TD.OdDbObjectId idDataFormat) {
            CyneNix.AECDbScheduleTableStyle_SetQuantityColumnDataFormat(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idDataFormat));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The header tree is wrapped without naming a managed type, with the usual owning copy for
        /// an active transaction and a non-owning copy for the caller.
        /// </summary>
        public AECScheduleTableStyleHeaderTree GetHeaderTree() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetHeaderTree(swigCPtr);
            AECScheduleTableStyleHeaderTree ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the style's default cell format object under the same transaction ownership
        /// split as GetHeaderTree.
        /// </summary>
        public AECScheduleTableCellFormat GetDefaultFormat() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetDefaultFormat(swigCPtr);
            AECScheduleTableCellFormat ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Number of sorting entries as an unsigned count; GetSortingByIndex takes an index of the
        /// same unsigned type.
        /// </summary>
        public uint GetSortingCount() {
            uint ret = CyneNix.AECDbScheduleTableStyle_GetSortingCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// iIndex is passed to native code without any managed range check against GetSortingCount,
        /// so out-of-range handling is entirely native.
        /// </summary>
        public AECScheduleTableSorting GetSortingByIndex(uint iIndex) {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetSortingByIndex(swigCPtr, iIndex);
            AECScheduleTableSorting ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns all sortings as one AECImpArray, wrapped with an explicit type like cast and
        /// createObject, rather than one entry at a time as GetSortingByIndex does.
        /// </summary>
        public AECImpArray GetSortings() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetSortings(swigCPtr);
            AECImpArray ret = null;
            if (tr != null) {
                tr.AddObject(((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), cPtr, true)));
                ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), cPtr, false);
            }
            else
                ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Reads the title override; together with AddTitleOverride and RemoveTitleOverride it
        /// forms a get, add and remove trio, a pattern repeated for column and matrix overrides.
        /// </summary>
        public AECScheduleTableCellFormatOverride GetTitleOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetTitleOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds a title override and returns it wrapped under the transaction rule; whether an
        /// existing override is reused or replaced is decided natively.
        /// </summary>
        public AECScheduleTableCellFormatOverride AddTitleOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_AddTitleOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Removes the title override in one native call; wrappers obtained earlier from
        /// GetTitleOverride or AddTitleOverride are not touched by this method.
        /// </summary>
        public void RemoveTitleOverride() {
            CyneNix.AECDbScheduleTableStyle_RemoveTitleOverride(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Column counterpart of GetTitleOverride, with the same return type and ownership
        /// handling.
        /// </summary>
        public AECScheduleTableCellFormatOverride GetColumnOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetColumnOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds a column override; the returned wrapper follows the transaction ownership split
        /// like every other returned object here.
        /// </summary>
        public AECScheduleTableCellFormatOverride AddColumnOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_AddColumnOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Removes the column override; earlier wrappers for it are not reset by this method.
        /// </summary>
        public void RemoveColumnOverride() {
            CyneNix.AECDbScheduleTableStyle_RemoveColumnOverride(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Matrix counterpart of GetTitleOverride and GetColumnOverride, returning the same
        /// override type.
        /// </summary>
        public AECScheduleTableCellFormatOverride GetMatrixOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_GetMatrixOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds a matrix override and returns it wrapped, completing the third get, add and remove
        /// trio.
        /// </summary>
        public AECScheduleTableCellFormatOverride AddMatrixOverride() {
            global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbScheduleTableStyle_AddMatrixOverride(swigCPtr);
            AECScheduleTableCellFormatOverride ret = null;
            if (tr != null) {
                tr.AddObject(((AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Removes the matrix override with a single native call and no managed-side bookkeeping.
        /// </summary>
        public void RemoveMatrixOverride() {
            CyneNix.AECDbScheduleTableStyle_RemoveMatrixOverride(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Takes a raw pointer instead of using swigCPtr, so it can name the native class of any
        /// pointer, not just this instance's; it is static and protected for use by this class and
        /// subclasses.
        /// </summary>
        protected static string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECDbScheduleTableStyle_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Virtual pass-through to the inherited drawableType, so a subclass can override this
        /// entry point without changing drawableType itself.
        /// </summary>
        public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
            return drawableType();
        }
    }
}
