/*
 * Wraps a native display-properties object for dimension groups so managed code can read and
 * change its dim style, chains, extension-line settings and display components, and can reach the
 * AEC dictionary and object helpers. Each instance keeps a handle to the native object in
 * swigCPtr, while the base class receives the upcast pointer. Almost every member forwards that
 * handle to a CyneNix entry point, then checks for a pending native exception and throws it before
 * returning. Several methods that return objects pick an owner: an owning wrapper goes to the
 * current MemoryTransaction and a non-owning one is returned, or, with no transaction, the
 * returned wrapper owns the object. Dispose deletes the native object at most once, and only when
 * this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    public class AECDbDispPropsDimGroup : AECDbDispProps {
        /// <summary>
        /// Native pointer to this object as its own type, as opposed to the upcast pointer held by
        /// the base class. It is zeroed by Dispose, after which calls pass a null pointer.
        /// HandleRef keeps this wrapper alive for the duration of a native call.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        private System.Object locker = new System.Object();

        /// <summary>
        /// The base constructor receives cPtr after AECDbDispPropsDimGroup_SWIGUpcast converts it
        /// to the base type's pointer, while swigCPtr keeps the unconverted one. cMemoryOwn decides
        /// whether Dispose on this wrapper deletes the native object; cast and createObject pass
        /// true or false depending on whether a memory transaction takes ownership.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsDimGroup(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDimGroup_SWIGUpcast(cPtr), cMemoryOwn) {
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives the handle to pass to native calls. A null wrapper becomes a HandleRef holding
        /// IntPtr.Zero, so native code receives a null pointer instead of the call failing here
        /// with NullReferenceException.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsDimGroup obj) {
          return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

      /// <summary>
      /// Locks on this wrapper so two threads disposing at once cannot both reach the delete. The
      /// native object is deleted only if the handle is still set and this wrapper owns it, and
      /// base.Dispose runs in every case.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // Ownership is cleared before the delete, so a repeated or reentrant Dispose cannot
              // delete the same native object twice.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispPropsDimGroup(swigCPtr);
            }
            // The handle is zeroed for non-owning wrappers too, so a second Dispose skips this
            // block and later calls on this wrapper pass a null pointer.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

    /// <summary>
    /// Asks native code to cast pObj to this type; a null pObj goes in as a zero pointer through
    /// getCPtr. odrxCreateObjectInternalUniversal is given the concrete type explicitly, so the
    /// wrapper is always of this class.
    /// </summary>
    public static new Teigha.Arc.AECDbDispPropsDimGroup cast(Teigha.Core.OdRxObject pObj) {
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDbDispPropsDimGroup returnTypeVar = null;
      // With a current transaction, two wrappers share one native pointer. The one added to the
      // transaction has ownership true and the returned one false, so the transaction releases the
      // object and disposing the returned wrapper leaves it alive.
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, false);
      } else {
        // No transaction is current, so the caller's wrapper owns the native object and deletes it
        // when disposed.
        returnTypeVar = (Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, true);
      }
      // A native error is recorded as a pending exception and not thrown across the boundary. This
      // check turns it into a managed exception after the wrappers have been built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public new static Teigha.Core.OdRxClass desc() {
      // Returns the class descriptor for this type without ownership, so disposing the result
      // never deletes the descriptor. No transaction is involved.
      Teigha.Core.OdRxClass returnTypeVar = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDimGroup_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public override Teigha.Core.OdRxClass isA() {
      // Unlike desc, this passes swigCPtr, so the descriptor is asked of this instance instead of
      // being taken from the static type.
      Teigha.Core.OdRxClass returnTypeVar = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDimGroup_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Asks the native object for an extension object matching protocolClass.
      // odrxCreateObjectInternal chooses the wrapper type itself, and the result never owns the
      // native object.
      Teigha.Core.OdRxObject returnTypeVar = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDimGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static new Teigha.Arc.AECDbDispPropsDimGroup createObject() {
      // Creates a new native instance and wraps it by the same ownership rule as cast: the
      // transaction owns it if one is current, otherwise the returned wrapper does.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_createObject();
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDbDispPropsDimGroup returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, false);
      } else {
        returnTypeVar = (Teigha.Arc.AECDbDispPropsDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDimGroup), managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public override ushort GetAECType() {
      // The native type code is returned as a ushort, unchanged.
      ushort returnTypeVar = CyneNix.AECDbDispPropsDimGroup_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void referenceModule() {
      // Only this object's handle is passed and nothing is returned, so a pending exception is the
      // only way a failure shows up.
      CyneNix.AECDbDispPropsDimGroup_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Reads fields from pFiler on the native side. The int status is cast to OdResult with no
      // range check, so a value without a named member passes through as is.
      int returnTypeVar = CyneNix.AECDbDispPropsDimGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)returnTypeVar;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Writes this object's fields to pFiler; a null pFiler reaches native code as a zero pointer
      // through getCPtr.
      CyneNix.AECDbDispPropsDimGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// 
    ///  Get AEC dictionary.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      // bCreateIfNotFound is passed through unchanged. The returned OdDbObjectId follows the
      // ownership rule: with a transaction, an owning copy goes to the transaction and a
      // non-owning copy is returned; without one, the returned copy owns the native id.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      // Calls a separate native entry that takes no flag, so any creation behaviour for this form
      // is decided on the native side.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    /// <summary>
    /// 
    ///  Get AEC dictionary.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      // Same flow as GetAECDictionary, but the lookup starts from pObject instead of a database.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      // One-argument form of GetAECDictionaryExt, backed by its own native entry, with the same
      // ownership rule for the result.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      // Only the database handle is passed, with no name. The id is wrapped by the same
      // transaction ownership rule as the dictionary helpers.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      // strName goes to the native lookup together with the database handle. The one-argument form
      // below calls a different native entry that takes no name.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      // Nameless lookup in pDatabase, with the same ownership handling of the returned id.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      // Starts from pObject instead of a database, and exists only in this named form.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      // Asks native code to create an object under strName in pDatabase and returns its id,
      // wrapped by the same ownership rule as the lookups.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      // Nameless creation in pDatabase through a separate native entry.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      // Creation starting from pObject with a name, mirroring GetAECObjectExt.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      // Nameless creation starting from pObject. The id is owned by the transaction if one is
      // current, otherwise by the returned wrapper.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
      // Passes this object's handle and pDb's handle to native code; a null pDb becomes a zero
      // pointer through getCPtr.
      CyneNix.AECDbDispPropsDimGroup_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECDispCompEnt GetDimGroupComp() {
      // Returns one display component of this object. odrxCreateObjectInternal chooses the wrapper
      // class and the result is cast to AECDispCompEnt, so a wrapper of an unrelated class would
      // throw InvalidCastException here. Ownership follows the transaction rule.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetDimGroupComp(swigCPtr);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDispCompEnt returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, false);
      } else {
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public AECDispCompEnt GetDimGroupMarkerComp() {
      // Same wrapping, cast and ownership handling as GetDimGroupComp, for the marker component.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetDimGroupMarkerComp(swigCPtr);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDispCompEnt returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, false);
      } else {
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public AECDispCompEnt GetRemovedPointsMarkerComp() {
      // Same flow as GetDimGroupComp, for the removed-points marker component.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetRemovedPointsMarkerComp(swigCPtr);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDispCompEnt returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, false);
      } else {
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public AECDispCompEnt GetOverrideTextAndLineMarkerComp() {
      // Same flow as GetDimGroupComp, for the override text and line marker component.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetOverrideTextAndLineMarkerComp(swigCPtr);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.Arc.AECDispCompEnt returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true));
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, false);
      } else {
        returnTypeVar = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    //---- Dim style ----

    public Teigha.TD.OdDbObjectId GetDimStyle() {
      // Returns the dim style id. With a transaction, an owning copy goes to the transaction and a
      // non-owning copy is returned; otherwise the returned copy owns it.
      global::System.IntPtr managedPointer = CyneNix.AECDbDispPropsDimGroup_GetDimStyle(swigCPtr);
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId returnTypeVar = null;
      if (transaction != null) {
        transaction.AddObject(new Teigha.TD.OdDbObjectId(managedPointer, true));
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, false);
      } else {
        returnTypeVar = new Teigha.TD.OdDbObjectId(managedPointer, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetDimStyle(Teigha.TD.OdDbObjectId idDimStyle) {
      // Passes idDimStyle's handle to native code; a null id becomes a zero pointer through
      // getCPtr.
      CyneNix.AECDbDispPropsDimGroup_SetDimStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDimStyle));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsFixedDistanceBetweenChains() {
      // Reads the flag that SetIsFixedDistanceBetweenChains writes, straight from the native
      // object with no caching here.
      bool returnTypeVar = CyneNix.AECDbDispPropsDimGroup_IsFixedDistanceBetweenChains(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetIsFixedDistanceBetweenChains(bool bFixed) {
      // Stores bFixed on the native object; IsFixedDistanceBetweenChains reads it back.
      CyneNix.AECDbDispPropsDimGroup_SetIsFixedDistanceBetweenChains(swigCPtr, bFixed);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetChainCount() {
      // GetChainByIndex and SetChainByIndex take a uint index and do no range check here, so an
      // index at or beyond this count goes to native code as is.
      uint returnTypeVar = CyneNix.AECDbDispPropsDimGroup_GetChainCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    /// <summary>
    /// 
    ///  Chain Display
    /// </summary>
    public AECDimChainDisplay GetChainByIndex(uint iIndex) {
      // The chain wrapper gets ownership false and no transaction handling, unlike the object ids
      // above.
      AECDimChainDisplay returnTypeVar = new AECDimChainDisplay(CyneNix.AECDbDispPropsDimGroup_GetChainByIndex(swigCPtr, iIndex), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetChainByIndex(uint iIndex, AECDimChainDisplay cChain) {
      // cChain is passed by handle, so a null chain becomes a zero pointer. iIndex is not checked
      // against GetChainCount here.
      CyneNix.AECDbDispPropsDimGroup_SetChainByIndex(swigCPtr, iIndex, AECDimChainDisplay.getCPtr(cChain));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetExtensionLineLength() {
      // Length comes straight from the native object as a double; IsUseFixedLengthExtensionLines
      // is a separate flag read independently.
      double returnTypeVar = CyneNix.AECDbDispPropsDimGroup_GetExtensionLineLength(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetExtensionLineLength(double dLength) {
      // dLength is passed unchanged with no validation here, so zero or negative lengths reach
      // native code.
      CyneNix.AECDbDispPropsDimGroup_SetExtensionLineLength(swigCPtr, dLength);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsShowHeightOfOpenings() {
      // Reads the flag written by SetIsShowHeightOfOpenings.
      bool returnTypeVar = CyneNix.AECDbDispPropsDimGroup_IsShowHeightOfOpenings(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetIsShowHeightOfOpenings(bool bShow) {
      // Stores bShow on the native object; nothing else is changed here.
      CyneNix.AECDbDispPropsDimGroup_SetIsShowHeightOfOpenings(swigCPtr, bShow);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsUseFixedLengthExtensionLines() {
      // Reads the flag written by SetIsUseFixedLengthExtensionLines; the length itself comes from
      // GetExtensionLineLength.
      bool returnTypeVar = CyneNix.AECDbDispPropsDimGroup_IsUseFixedLengthExtensionLines(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    public void SetIsUseFixedLengthExtensionLines(bool bUse) {
      // Stores bUse on the native object; the extension line length is left as it is.
      CyneNix.AECDbDispPropsDimGroup_SetIsUseFixedLengthExtensionLines(swigCPtr, bUse);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    //*************************************************************************
    //Overrides
    //*************************************************************************
    protected static new string getRealClassName(global::System.IntPtr ptr) {
      // Static, so it needs only a raw pointer and no wrapper instance: native code returns the
      // class name for ptr.
      string returnTypeVar = CyneNix.AECDbDispPropsDimGroup_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnTypeVar;
    }

    // workaround : swig do not overriden new method
    public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Casts this to OdGiDrawable, calls drawableType and returns its result as a public virtual
      // member declared new over the base member.
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
    }
 }
}
