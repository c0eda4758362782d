namespace Teigha.Arc {
    using global::System;
    using global::System.Runtime.InteropServices;

    public class AECDbDispPropsSpaceModel : AECDbDispProps {
      private HandleRef swigCPtr;
      private object locker = new object();

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispPropsSpaceModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSpaceModel_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static HandleRef getCPtr(AECDbDispPropsSpaceModel obj) {
        // A null wrapper maps to a zero native pointer, so native code receives a null object
        // instead of a managed exception being thrown here.
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      protected override void Dispose(bool disposing) {
        // Disposal locks the wrapper itself, not the private locker field. Any outside code that
        // locks the same instance will serialize with disposal.
        lock(this) {
          // A zero handle means the wrapper was already disposed or never bound, so a second
          // Dispose call does no native work.
          if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              // The ownership flag is cleared before the native delete. A re-entrant Dispose on
              // the same thread therefore cannot delete the native object twice.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispPropsSpaceModel(swigCPtr);
            }
            // The handle is cleared even when this wrapper did not own the native object. After
            // disposal every instance method passes a zero pointer to native code.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          // The base class is disposed last, because it holds its own handle to the upcast
          // pointer.
          base.Dispose(disposing);
        }
      }

    public static new Teigha.Arc.AECDbDispPropsSpaceModel cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The native cast returns the pointer of the same object seen as this type. If pObj is not
      // of this type, the result of the wrapper creation depends on the helper for a zero pointer.
      IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      global::Teigha.Arc.AECDbDispPropsSpaceModel ret = null;

      // With no active transaction, the single returned wrapper owns the native reference, and
      // disposing it releases the reference.
      if (odrxCreateObjectInternal != null)
      {
        // When a memory transaction is active, two managed wrappers are built over the same native
        // pointer. The first owns the native reference and is handed to the transaction, so the
        // transaction releases it when it ends. The second wrapper does not own it, so it is only
        // valid until that transaction is disposed.
        odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
        ret = (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
      }
      else
      {
        ret = (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, true);
      }
      // A native failure is recorded as a pending exception rather than thrown across the interop
      // boundary. It is rethrown only after the wrappers have been built, so the transaction still
      // holds its owning copy when the exception propagates.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
    }

    public static new Teigha.Core.OdRxClass desc() {
      // The returned class descriptor is created without ownership. Disposing it does not release
      // the native descriptor.
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsSpaceModel_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsSpaceModel_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is created with the general helper and without ownership, so its managed type
      // is decided from the native object at runtime.
      global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsSpaceModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This creates a new native settings object that belongs to no database. It follows the same
    /// two-wrapper ownership rule as cast when a memory transaction is active.
    /// </summary>
    public new static Teigha.Arc.AECDbDispPropsSpaceModel createObject() {

      global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_createObject();
      global::Teigha.Arc.AECDbDispPropsSpaceModel ret = null;

      if (odrxCreateObjectInternal != null)
      {
        odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
        ret = (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
      }
      else
      {
        ret = (global::Teigha.Arc.AECDbDispPropsSpaceModel) global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsSpaceModel), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
    }
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispPropsSpaceModel_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public new void referenceModule() {
        CyneNix.AECDbDispPropsSpaceModel_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native status code is cast straight to OdResult, so a failure comes back as a value
      /// and is not thrown.
      /// </summary>
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispPropsSpaceModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispPropsSpaceModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// This looks up the dictionary that holds these settings objects in pDatabase. The
      /// dictionary is created only when bCreateIfNotFound is true. The result is an object id
      /// value, not an open object.
      /// </summary>
      public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          // The same ownership split is applied to the returned id: the owning copy goes to the
          // transaction, and the caller gets a non-owning view.
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This overload calls a separate native entry point. Its default create behaviour is set in
      /// native code, not here.
      /// </summary>
      public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This resolves the dictionary from an object that is already in a database, so pObject must
      /// be database-resident for the lookup to find anything.
      /// </summary>
      public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This returns the id of the database's standard settings object of this kind.
      /// </summary>
      public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This looks up a settings object by strName. A missing name is reported through the
      /// returned id, not by an exception raised here.
      /// </summary>
      public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This is the same as GetAECObject by name, but the database is taken from pObject.
      /// </summary>
      public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This creates a named settings object in the database's dictionary. How a duplicate strName
      /// is handled is decided in native code.
      /// </summary>
      public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {

        global::Teigha.Core.MemoryTransaction odRxCreateObjectInternalMemoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId ret = null;

        if (odRxCreateObjectInternalMemoryTransaction != null)
        {
          odRxCreateObjectInternalMemoryTransaction.AddObject( new global::Teigha.TD.OdDbObjectId(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, false); /* NOTE: We set the bOwnose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This returns the display component for floors. Through its transaction wrapper it stays
      /// tied to the current transaction, so it must not be used after that transaction is
      /// disposed.
      /// </summary>
      public AECDispCompEnt GetFloorComp() {

        global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetFloorComp(swigCPtr);
        global::Teigha.Arc.AECDispCompEnt ret = null;

        if (odrxCreateObjectInternal != null)
        {
          odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This is the ceiling display component. The ownership rules are the same as for
      /// GetFloorComp.
      /// </summary>
      public AECDispCompEnt GetCeilingComp() {

        global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetCeilingComp(swigCPtr);
        global::Teigha.Arc.AECDispCompEnt ret = null;

        if (odrxCreateObjectInternal != null)
        {
          odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This is the base volume display component. The ownership rules are the same as for
      /// GetFloorComp.
      /// </summary>
      public AECDispCompEnt GetBaseVolumeComp() {

        global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetBaseVolumeComp(swigCPtr);
        global::Teigha.Arc.AECDispCompEnt ret = null;

        if (odrxCreateObjectInternal != null)
        {
          odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This is the surfaces display component. The ownership rules are the same as for
      /// GetFloorComp.
      /// </summary>
      public AECDispCompEnt GetSurfacesComp() {

        global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetSurfacesComp(swigCPtr);
        global::Teigha.Arc.AECDispCompEnt ret = null;

        if (odrxCreateObjectInternal != null)
        {
          odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }

      /// <summary>
      /// This is the display component for the components of the surfaces. The ownership rules are
      /// the same as for GetFloorComp.
      /// </summary>
      public AECDispCompEnt GetSurfaceComponentsComp() {

        global::Teigha.Core.MemoryTransaction odrxCreateObjectInternal = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr cPtr = CyneNix.AECDbDispPropsSpaceModel_GetSurfaceComponentsComp(swigCPtr);
        global::Teigha.Arc.AECDispCompEnt ret = null;

        if (odrxCreateObjectInternal != null)
        {
          odrxCreateObjectInternal.AddObject( (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true /* NOTE: This looks like a bug, but it's actually not.  For efficiency, we know the RefCount was not decremented, so m_pOwnerTransaction will be NULL, so no new memory transaction will be added when the temp object is deleted. */) );
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); /* NOTE: We set the bDpsose flag to false to avoid excessive RefCount overhead of returning a new OdRxObject, and instead set m_pOwnerTransaction to the current transaction.  This way, the RefCount remains the same the whole time, and the MemoryTransaction.delete method will do the necessary clean up. */
        }
        else
        {
          ret = (global::Teigha.Arc.AECDispCompEnt) global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

        return ret;
      }
      /// <summary>
      /// This applies database-level properties from pDb to this object. The object itself is
      /// changed in place.
      /// </summary>
      public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
        CyneNix.AECDbDispPropsSpaceModel_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
      /// <summary>
      /// This works on a raw pointer rather than on a wrapper, so the helpers can pick the most
      /// derived managed type before any wrapper exists.
      /// </summary>
      protected new static string getRealClassName(System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispPropsSpaceModel_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// This forwards to drawableType so that callers can reach it through a virtual member.
      /// </summary>
      public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return this.drawableType(); }
    }
}
