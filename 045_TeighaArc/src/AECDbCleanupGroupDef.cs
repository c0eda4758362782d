/*
 * Wraps a native cleanup-group definition object for .NET, with every member forwarding to a
 * matching CyneNix entry point and passing the stored native pointer. After each native call, any
 * exception that CyneNix recorded as pending is rethrown before a value is returned. Methods that
 * return new native objects or object ids pick an owner from the current MemoryManager
 * transaction. With a transaction, the transaction holds the owning wrapper and the caller gets a
 * non-owning one. Without one, the caller's wrapper owns the native memory and must be disposed.
 * The class also carries two boolean settings for host xref cleanups and cross-group migration.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbCleanupGroupDef : AECDbDictRecord {
  /// <summary>
  /// Native pointer for this exact type. The base class receives the upcast pointer instead, so
  /// calls declared here must use this handle and not the base one.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCleanupGroupDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCleanupGroupDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCleanupGroupDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The work runs under lock(this), so concurrent Dispose calls on one wrapper cannot delete the
  /// native object twice. The owning flag is cleared before the delete, and the handle is zeroed
  /// afterwards. A second call finds a zero handle and goes straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only for a wrapper that owns its native memory; non-owning wrappers, such as the
          // ones returned inside a transaction, leave the object alive.
          CyneNix.delete_AECDbCleanupGroupDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast pObj to this type, then wraps the returned pointer. Inside a
  /// transaction two wrappers share that pointer: an owning one given to the transaction and a
  /// non-owning one returned. The caller must therefore not outlive the transaction with the
  /// returned wrapper.
  /// </summary>
  public static new AECDbCleanupGroupDef cast(OdRxObject pObj) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_cast(OdRxObject.getCPtr(pObj));
    AECDbCleanupGroupDef ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, true)));
      ret = ((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, false));
    } else {
      ret = ((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, true));
    }
    // Placed after wrapping, so inside a transaction the owning wrapper is already registered when
    // a pending native exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptors are wrapped without ownership, so disposing the result never deletes the
  /// descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCleanupGroupDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of the native object behind swigCPtr, which may differ from the
  /// class returned by desc().
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCleanupGroupDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned extension object is wrapped without ownership, and odrxCreateObjectInternal picks
  /// its .NET type from the native pointer.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCleanupGroupDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same transaction rule as cast: owned by the
  /// transaction when one is open, otherwise owned by the returned wrapper.
  /// </summary>
  public new static AECDbCleanupGroupDef createObject() {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_createObject();
    AECDbCleanupGroupDef ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, true)));
      ret = ((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, false));
    } else {
      ret = ((AECDbCleanupGroupDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCleanupGroupDef), intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The number comes straight from native code; the wrapper does not interpret it.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbCleanupGroupDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbCleanupGroupDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a plain int, which is converted to OdResult here without checking that it
  /// names a defined member.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbCleanupGroupDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer; unlike dxfInFields, it reports no result
  /// code.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbCleanupGroupDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every OdDbObjectId-returning static below follows the same shape: call native code, then wrap
  /// the id. With a transaction open, the transaction keeps an owning id wrapper and the caller
  /// receives a non-owning one over the same pointer. Otherwise the caller's id owns it. This
  /// overload passes bCreateIfNotFound through explicitly.
  /// </summary>
  public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but calls a separate native entry point with no create flag; what
  /// that entry point does about creation is decided in native code.
  /// </summary>
  public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the dictionary starting from an object rather than a database, with an explicit
  /// create flag; the ownership rule for the returned id matches GetAECDictionary.
  /// </summary>
  public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based lookup without the create flag, through its own native entry point.
  /// </summary>
  public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an id from native code for the given database; wrapping and ownership follow the
  /// shared OdDbObjectId pattern.
  /// </summary>
  public new static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes strName to native code as given; behavior for null or unknown names is set by native
  /// code.
  /// </summary>
  public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a name uses a distinct native entry point rather than a default argument
  /// on the .NET side.
  /// </summary>
  public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-based lookup starting from an object; only a single, named overload exists here.
  /// </summary>
  public static new OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation by name; the returned id follows the same transaction ownership as the lookups.
  /// </summary>
  public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed creation through its own native entry point.
  /// </summary>
  public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation starting from an object and a name.
  /// </summary>
  public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation without a name.
  /// </summary>
  public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    var memoryManager = Teigha.Core.MemoryManager.GetMemoryManager();
    var transaction = memoryManager.GetCurrentTransaction();
    var intPtr = CyneNix.AECDbCleanupGroupDef_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject((new OdDbObjectId(intPtr, true)));
      ret = (new OdDbObjectId(intPtr, false));
    } else {
      ret = (new OdDbObjectId(intPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a flag kept on the native object; SetIsHostXRefCleanupsAllowed changes the same value.
  /// </summary>
  public bool IsHostXRefCleanupsAllowed() {
    bool ret = CyneNix.AECDbCleanupGroupDef_IsHostXRefCleanupsAllowed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag on the native object at once; no .NET-side copy is kept, so later reads always
  /// go back to native code.
  /// </summary>
  public void SetIsHostXRefCleanupsAllowed(bool bAllowed) {
    CyneNix.AECDbCleanupGroupDef_SetIsHostXRefCleanupsAllowed(swigCPtr, bAllowed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the cross-group migration flag from the native object; it is paired with
  /// SetIsCrossGroupMigrationAllowed.
  /// </summary>
  public bool IsCrossGroupMigrationAllowed() {
    bool ret = CyneNix.AECDbCleanupGroupDef_IsCrossGroupMigrationAllowed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores bAllowed directly on the native object.
  /// </summary>
  public void SetIsCrossGroupMigrationAllowed(bool bAllowed) {
    CyneNix.AECDbCleanupGroupDef_SetIsCrossGroupMigrationAllowed(swigCPtr, bAllowed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be called before any .NET object exists
  /// for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr)
  {
    string ret = CyneNix.AECDbCleanupGroupDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType, so subclasses can override the result through this method.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
