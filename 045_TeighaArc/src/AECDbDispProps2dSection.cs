using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
    ///<summary>
    ///A DB display property override 2d section properties class
    ///<para>Corresponding C++ library: TA_Db</para>
    ///<para>&lt;group Other_Classes&gt;</para>
    ///</summary>
    public class AECDbDispProps2dSection : AECDbDispProps {
        private HandleRef swigCPtr;
        private object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispProps2dSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispProps2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
            // Kept separately from the base handle so calls to this class's native functions use
            // the pointer typed for this class.
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispProps2dSection obj) {
            // A null wrapper maps to a zero handle. Native calls therefore get a null pointer
            // instead of a NullReferenceException here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        protected override void Dispose(bool disposing) {
            // Disposal runs under a lock on this instance, so two threads disposing the same
            // wrapper cannot both reach the native delete.
            lock(this) {
                if (swigCPtr.Handle != global::System.IntPtr.Zero) {
                    // The native object is deleted only when this wrapper owns it. Wrappers
                    // created with ownership false just drop the handle.
                    if (swigCMemOwn) {
                        // The ownership flag is cleared before the delete. A repeated Dispose, or
                        // one re-entered from the base class, then never deletes the same native
                        // object twice.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispProps2dSection(swigCPtr);
                    }
                    // The handle is zeroed whether or not this wrapper owned the object. Later
                    // calls see IntPtr.Zero instead of a pointer that may already be freed.
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // The base class always gets its Dispose call, even when this level had nothing to
                // release, so it can clear its own upcast handle.
                base.Dispose(disposing);
            }
        }
    
        /// <summary>
        /// This method is an overridden implementation of the OdRxObject cast method. C# OdRxObject objects have a single handle
        /// that is passed up through the class hierarchy. In C++, OdRxObject have several handles.
        /// </summary>
        /// <param name="pObj">OdRxObject object to cast.</param>
        /// <returns>OdRxObject object downcasted into an AECDbDispProps2dSection object.</returns>
        /// <remarks>When the object is cast into a specifically typed class, the handle is passed to the C++ library and the new object will have multiple handles into C++ objects, maintaining the class hierarchy.</remarks>
        public static AECDbDispProps2dSection cast(OdRxObject pObj) {
            // Ownership depends on whether a memory transaction is active. Inside a transaction,
            // the owning wrapper is registered with the transaction and the caller gets a second,
            // non-owning wrapper over the same pointer. Outside a transaction, the caller's
            // wrapper owns the object directly.
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Casting an object of another class, or a null pObj, yields whatever pointer the
            // native cast returns. The code here applies no check before wrapping it.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_cast(OdRxObject.getCPtr(pObj));
            AECDbDispProps2dSection ret = null;
            if (mt != null){
                // This wrapper holds ownership for the transaction. Creating it second, or with
                // ownership false, would leave the native object without an owner.
                mt.AddObject((AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, true));
                // This wrapper does not own the object, so disposing it leaves the native object
                // to the transaction-held wrapper.
                ret = (AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, false);
            }
            else
                ret = (AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, true);
            
            // Native errors are not returned directly. They are stored as a pending exception and
            // rethrown here, after the wrappers are built. In the transaction case, the owning
            // wrapper is therefore already registered when the exception propagates.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the class description object of this class.
        ///</summary>
        public static OdRxClass desc() {
            // The class description is never owned by the wrapper, so disposing the returned
            // object leaves the native descriptor alone.
            OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispProps2dSection_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }
    
        /// <summary>
        /// This method is an overridden implementation of the OdRxObject isA method. C# OdRxObject objects have a single handle
        /// that is passed up through the class hierarchy. In C++, OdRxObject have several handles.
        /// </summary>
        /// <returns>OdRxClass object corresponding to this class.</returns>
        public override OdRxClass isA() {
            // Not owned, like desc(). The returned class object is only a view of native metadata.
            OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispProps2dSection_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the protocol extension object for the specified protocol class.
        ///<para>&lt;group Runtime_Polymorphism&gt;</para>
        ///</summary>
        ///<param name="protocolClass">* (Input) Protocol identifier.</param>
        ///<returns>Pointer to the protocol class (or non-NULL), if supported. Otherwise, returns NULL.</returns>
        public override OdRxObject queryX(OdRxClass protocolClass) {
            // Wrapped without ownership. A protocol class this object does not support yields the
            // native NULL result, as described above.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispProps2dSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Creates a new instance of the AECDbDispProps2dSection class
        ///</summary>
        public static AECDbDispProps2dSection createObject() {
            // Same ownership split as cast(): the transaction gets the owning wrapper when one is
            // active, otherwise the caller does.
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_createObject();
            AECDbDispProps2dSection ret = null;
            if (mt != null){
                mt.AddObject((AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, true));
                ret = (AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, false);
            }
            else
                ret = (AECDbDispProps2dSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps2dSection), cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the DXF code to identify what object this is
        ///</summary>
        public override ushort GetAECType() {
            // Pending-exception check follows the native call, so a failed lookup throws instead
            // of returning a meaningless code.
            ushort ret = CyneNix.AECDbDispProps2dSection_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Method forces linking of the module
        ///</summary>
        public void referenceModule() {
            CyneNix.AECDbDispProps2dSection_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        ///<summary>
        ///DXF import protocol
        ///</summary>
        public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
            // The native result is converted straight to OdResult. Callers must check it, because
            // a failed import is reported through the return value rather than as an exception,
            // unless the native side also sets a pending exception.
            OdResult ret = (OdResult)CyneNix.AECDbDispProps2dSection_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///DXF export protocol
        ///</summary>
        public override void dxfOutFields(OdDbDxfFiler pFiler) {
            // Export has no result code, so failures reach the caller only through the
            // pending-exception check below.
            CyneNix.AECDbDispProps2dSection_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        ///<summary>
        ///Gets or Creates the AcDb2dProfileViewDispProps AECDictionary
        ///</summary>
        public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // With bCreateIfNotFound false, this behaves like the single-argument overload below.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
            OdDbObjectId ret = null;
            if (mt != null){
                // Object ids follow the same ownership split as wrapped objects: the owning copy
                // goes to the transaction and the caller gets a non-owning one.
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the AcDb2dProfileViewDispProps AECDictionary (no create)
        ///</summary>
        public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the AcDb2dProfileViewDispProps AECDictionary of given
        ///object
        ///</summary>
        public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Looks up the dictionary attached to pObject instead of the database-level one, so
            // results can differ per object.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the AcDb2dProfileViewDispProps AECDictionary (no create)
        ///</summary>
        public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Get the standard AcDb2dProfileViewDispProps object
        ///</summary>
        public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets an AcDb2dProfileViewDispProps by name (no create)
        ///</summary>
        public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Lookup only: a missing name does not create an entry, in contrast to
            // CreateAECObject.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the first AcDb2dProfileViewDispProps in the
        ///AECDictionary (no create)
        ///</summary>
        public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Returns the first entry in the dictionary, so the result depends on dictionary order
            // when several entries exist.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets an AcDb2dProfileViewDispProps in the AECDictionary of
        ///given object
        ///</summary>
        public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Creates an AcDb2dProfileViewDispProps if it does not
        ///exist
        ///</summary>
        public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Per the summary, an existing entry with this name is returned rather than created
            // again, so calling it twice with one name gives the same object.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Creates a default AcDb2dProfileViewDispProps if it does
        ///not exist
        ///</summary>
        public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Creates an AcDb2dProfileViewDispProps if it does not
        ///exist in the AECDictionary of given object
        ///</summary>
        public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Creates a default AcDb2dProfileViewDispProps if it does
        ///not exist in the AECDictionary of given object
        ///</summary>
        public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
            OdDbObjectId ret = null;
            if (mt != null){
                mt.AddObject(new OdDbObjectId(cPtr, true));
                ret = new OdDbObjectId(cPtr, false);
            }
            else
                ret = new OdDbObjectId(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Saves the current template for the properties (currently C++
        ///only)
        ///<para>Signature: [ [in]database], and void
        ///SetDbProperties(AcDbDatabase * pDb);</para>
        ///</summary>
        ///<param name="pDb">(ObjARX) AcDbDatabase * [in]  Database.</param>
        public override void SetDbProperties(OdDbDatabase pDb) {
            // Virtual override. Calls through an AECDbDispProps reference reach this class's
            // native implementation.
            CyneNix.AECDbDispProps2dSection_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        ///<summary>
        ///Returns the component display info for the defining line
        ///(surface data)
        ///</summary>
        public AECDispCompEnt GetDefiningLineComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Every component getter uses the same ownership split as createObject(). Each call
            // builds new wrappers around the returned native pointer.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetDefiningLineComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for the hidden lines
        ///(style scheme level)
        ///</summary>
        public AECDispCompEnt GetHiddenComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetHiddenComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for the erased entities
        ///(style scheme level)
        ///</summary>
        public AECDispCompEnt GetErasedComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetErasedComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for the unknown entities
        ///(style scheme level)
        ///</summary>
        public AECDispCompEnt GetUnknownComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetUnknownComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 1 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision1Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision1Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 2 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision2Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision2Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 3 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision3Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision3Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 4 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision4Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision4Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 5 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision5Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision5Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 6 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision6Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision6Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 7 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision7Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision7Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 8 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision8Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision8Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 9 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision9Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision9Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for subdivison 10 of a
        ///surface (surface level)
        ///</summary>
        public AECDispCompEnt GetSubdivision10Comp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSubdivision10Comp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for a surface's outer
        ///shrinkwrap (surface level)
        ///</summary>
        public AECDispCompEnt GetOuterShrinkwrapComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetOuterShrinkwrapComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for a surface's inner
        ///shrinkwrap (surface level)
        ///</summary>
        public AECDispCompEnt GetInnerShrinkwrapComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetInnerShrinkwrapComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for a surface's boundary
        ///based on shrinkwrap (surface level)
        ///</summary>
        public AECDispCompEnt GetSurfaceLineworkComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSurfaceLineworkComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for a section entity in
        ///a model space (with live section)
        ///</summary>
        public AECDispCompEnt GetSectionLineworkComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetSectionLineworkComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for a surface's boundary
        ///based on shrinkwrap (surface level)
        ///</summary>
        public AECDispCompHatch GetShrinkwrapHatch() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Returns a hatch component, unlike the neighbouring getters, which return
            // AECDispCompEnt. The cast fails if the native side hands back another type.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetShrinkwrapHatch(swigCPtr);
            AECDispCompHatch ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns the component display info for out of data markers
        ///(style scheme level)
        ///</summary>
        public AECDispCompEnt GetOutOfDateMarkerComp() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetOutOfDateMarkerComp(swigCPtr);
            AECDispCompEnt ret = null;
            if (mt != null){
                mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets custom components count (client apps derive from this
        ///class and define thier own custom component that is to be
        ///used instead of
        ///ArcObject components
        ///</summary>
        public uint GetCustomComponentCount() {
            // The count is unsigned. It is the upper bound for the index passed to
            // GetCustomComponentByIndex.
            uint ret = CyneNix.AECDbDispProps2dSection_GetCustomComponentCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets a custom component by index here, check the sample
        ///custom component acdsrxd.arx
        ///for more information
        ///</summary>
        public AECDispComp2dSection GetCustomComponentByIndex(uint iIndex) {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Valid indices are 0 to GetCustomComponentCount() minus 1. The wrapper itself does no
            // range check and relies on the native side.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetCustomComponentByIndex(swigCPtr, iIndex);
            AECDispComp2dSection ret = null;
            if (mt != null){
                mt.AddObject((AECDispComp2dSection)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECDispComp2dSection)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECDispComp2dSection)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Returns custom components as
        ///OdDbImpAecDispComp2dSectionPtr array
        ///</summary>
        public AECImpArray GetCustomComponents() {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            // Returns the whole custom component set as one array, as an alternative to indexing
            // one by one.
            global::System.IntPtr cPtr = CyneNix.AECDbDispProps2dSection_GetCustomComponents(swigCPtr);
            AECImpArray ret = null;
            if (mt != null){
                mt.AddObject((AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, true));
                ret = (AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, false);
            }
            else
                ret = (AECImpArray)Helpers.odrxCreateObjectInternal(cPtr, true);
            
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///If TRUE, then all of the hatch display values will be
        ///ignored, and the hatch display will match that of the
        ///surface
        ///subdivisions
        ///</summary>
        public bool IsUseSubDivPropsForSurfaceHatching() {
            // When true, per the summary, the hatch display values on this object are ignored in
            // favour of the surface subdivisions.
            bool ret = CyneNix.AECDbDispProps2dSection_IsUseSubDivPropsForSurfaceHatching(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///If TRUE, then all of the hatch display values will be
        ///ignored, and the hatch display will match that of the
        ///surface
        ///subdivisions
        ///</summary>
        public void SetIsUseSubDivPropsForSurfaceHatching(bool bUse) {
            CyneNix.AECDbDispProps2dSection_SetIsUseSubDivPropsForSurfaceHatching(swigCPtr, bUse);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        ///<summary>
        ///If TRUE, then for any linework marked ByMaterial, the
        ///resultant linetype, color, lineweight, etc... of the
        ///linework will match that of the 2D polyline/line/arc
        ///representation of the 3D body components
        ///</summary>
        public bool IsUse3dBodyComponentForByMaterialLinework() {
            bool ret = CyneNix.AECDbDispProps2dSection_IsUse3dBodyComponentForByMaterialLinework(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///If TRUE, then for any linework marked ByMaterial, the
        ///resultant linetype, color, lineweight, etc... of the
        ///linework will match that of the 2D polyline/line/arc
        ///representation of the 3D body components
        ///</summary>
        public void SetIsUse3dBodyComponentForByMaterialLinework(bool bUse) {
            CyneNix.AECDbDispProps2dSection_SetIsUse3dBodyComponentForByMaterialLinework(swigCPtr, bUse);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        ///<summary>
        ///Gets the class name of the native object behind the given pointer.
        ///</summary>
        protected static string getRealClassName(global::System.IntPtr ptr) {
            // Static and based on the raw pointer, so it can be used before any wrapper for that
            // pointer exists.
            string ret = CyneNix.AECDbDispProps2dSection_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        ///<summary>
        ///Gets the type of OdGiDrawable used by this drawable.
        ///<para>Corresponding C++ method: OdGiDrawable::drawableType</para>
        ///<para>&lt;group OdGi_Classes&gt;</para>
        ///</summary>
        public virtual OdGiDrawable.DrawableType vb_drawableType() {
            // Delegates to the inherited drawableType(), giving callers a virtual entry point that
            // derived wrappers can override.
            return drawableType();
        }
    }
}
