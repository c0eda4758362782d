/*
 * Wraps a native property-set record so .NET code can create, cast, query and persist it, with
 * each call forwarded through the static CyneNix entry points using the native pointer kept in
 * swigCPtr. Most methods return wrappers built over pointers handed back by native code, and their
 * ownership depends on whether a MemoryManager transaction is current. When one is current, an
 * owning wrapper is registered with the transaction and the caller gets a non-owning one. When
 * none is current, the caller's wrapper owns the native object. After each native call, any
 * pending native exception is rethrown before the result reaches the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// The base class receives an upcast pointer while this class keeps the derived pointer, so each
/// level of the hierarchy calls native code with the pointer type it expects.
/// </summary>
public class AECDbPropertySet : Teigha.Arc.AECDbDictRecord {
  /// <summary>
  /// Holds the derived native pointer for every instance call here. Dispose resets it to
  /// IntPtr.Zero, so any later instance call passes a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether disposing this wrapper deletes
  /// the native object. Normal code obtains instances through createObject or cast rather than
  /// calling this directly.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbPropertySet(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPropertySet_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a
    // native call that uses the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing to native calls. A null wrapper maps to a zero handle, so
  /// optional arguments can be passed as null without throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECDbPropertySet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once. A second Dispose finds a zero handle and skips
  /// straight to the base call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two threads disposing the same wrapper from both passing the
    // handle check and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so even a re-entrant dispose cannot
          // free the same native object a second time.
          swigCMemOwn = false;
          // Only an owning wrapper frees native memory. Non-owning wrappers, such as those
          // returned to callers inside a transaction, just drop their handle.
          CyneNix.delete_AECDbPropertySet(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the memory, so a disposed
        // wrapper never reaches a freed or foreign object again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed inside the same lock, letting it release its own upcast pointer
      // state after this level is done.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic runtime object to this type on the native side. The universal factory then
  /// builds a wrapper of this exact type; if the native result is not of this type, the as-cast
  /// yields null.
  /// </summary>
  public static new AECDbPropertySet cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice below reflects the
    // transaction that is current when the cast starts.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbPropertySet obj = null;
    // Inside a transaction, two wrappers share one pointer: the owning copy lives in the
    // transaction and frees the object when the transaction ends, while the returned copy never
    // frees it. Disposing the returned wrapper therefore leaves the native object alive.
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, true) as AECDbPropertySet);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, false) as AECDbPropertySet;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, true) as AECDbPropertySet;
    }
    // The exception check comes after the wrappers are built. If native code reported an error, an
    // owning wrapper may already have been registered with the transaction before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the runtime class descriptor for this type. The wrapper is created non-owning and is
  /// never added to a transaction, because the descriptor is not freed through this wrapper.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPropertySet_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of the actual native instance, which may be more derived than this
  /// wrapper's type. Like desc, the result is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPropertySet_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object for a protocol extension matching protocolClass. The generic factory
  /// picks the wrapper type, and the result is non-owning, so the caller does not free it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbPropertySet_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the same transaction ownership rule as cast,
  /// so inside a transaction the new object's lifetime follows the transaction rather than the
  /// returned wrapper.
  /// </summary>
  public static new AECDbPropertySet createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_createObject();
    AECDbPropertySet obj = null;
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, true) as AECDbPropertySet);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, false) as AECDbPropertySet;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySet), ret, true) as AECDbPropertySet;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native type code as an unsigned 16-bit value. What the number means is decided by
  /// native code.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbPropertySet_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code with no arguments or result. Only a pending native exception can
  /// signal that it failed.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbPropertySet_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer. The native status arrives as an int and is cast
  /// to OdResult, so values outside the enum still come through as unnamed members.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbPropertySet_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer. Nothing is returned, so failures surface only as
  /// a rethrown pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbPropertySet_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for a database, and bCreateIfNotFound is passed straight through to
  /// native code. The returned object id follows the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    // Object ids get the same two-wrapper treatment as objects. The transaction holds the owning
    // id, and the caller's id must not be used after that transaction releases it.
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// This overload calls a separate native entry point without the create flag, so the behaviour
  /// when nothing is found is set entirely by native code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Like GetAECDictionary, but the lookup starts from an object instead of a database, and the
  /// create flag is passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Flagless form of GetAECDictionaryExt with its own native entry point. It returns an id under
  /// the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the id of the database's standard object as resolved natively, using the same id
  /// ownership handling as the dictionary lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Finds a named object in the database. strName is marshalled as a string, and the id comes back
  /// under the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Nameless overload with its own native entry point. Which object it resolves to is decided by
  /// native code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Finds a named object starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Creates a named object in the database and returns its id. Inside a transaction, only the id
  /// wrapper's lifetime is tied to the transaction, not the database object it names.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Nameless creation overload backed by a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Creates a named object starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Nameless form of CreateAECObjectExt.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the id this property set stores for its associated object. A fresh id wrapper is built
  /// on every call under the transaction rule.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetObjectId() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetObjectId(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Stores the id of the associated object. A null id is sent as a zero handle through getCPtr.
  /// </summary>
  public void SetObjectId(Teigha.TD.OdDbObjectId idObject) {
    CyneNix.AECDbPropertySet_SetObjectId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the id of the definition this set is linked to. Each call builds a new id wrapper.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Links this set to a definition by id. The pairing with GetPropertySetDef shows it is stored on
  /// the native object.
  /// </summary>
  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECDbPropertySet_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the number of properties as an unsigned count, which is zero for an empty set.
  /// </summary>
  public uint GetPropertyCount() {
    uint ret = CyneNix.AECDbPropertySet_GetPropertyCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a property by position and wraps it through the generic factory. If the native result
  /// is not an AECProperty, the as-cast returns null. Range handling for iPosition is left to
  /// native code.
  /// </summary>
  public AECProperty GetPropertyByPosition(uint iPosition) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetPropertyByPosition(swigCPtr, iPosition);
    AECProperty obj = null;
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECProperty;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Same wrapping as GetPropertyByPosition, but calls a separate native lookup keyed by iIndex, so
  /// index and position are resolved independently on the native side.
  /// </summary>
  public AECProperty GetPropertyByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetPropertyByIndex(swigCPtr, iIndex);
    AECProperty obj = null;
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECProperty;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Looks up a property by name. If the wrapper built for the native result is not an AECProperty,
  /// the caller receives null.
  /// </summary>
  public AECProperty GetPropertyByName(string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetPropertyByName(swigCPtr, strName);
    AECProperty obj = null;
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECProperty;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECProperty;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the property collection as one wrapper under the transaction rule. Each call builds a
  /// new wrapper around the pointer returned by native code.
  /// </summary>
  public AECImpArray GetProperties() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbPropertySet_GetProperties(swigCPtr);
    AECImpArray obj = null;
    if(transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray);
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    } else {
      obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Copies from the set identified by idSourceSet into this one. The work is done natively, and
  /// errors surface only as a rethrown pending exception.
  /// </summary>
  public void CopyPropertySetFrom(Teigha.TD.OdDbObjectId idSourceSet) {
    CyneNix.AECDbPropertySet_CopyPropertySetFrom(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idSourceSet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code for the class name behind a raw pointer without wrapping it. The new modifier
  /// hides the base class version, so calls through this type reach this entry point.
  /// </summary>
  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbPropertySet_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes drawableType through a separately named virtual method that simply returns the
  /// inherited result.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
