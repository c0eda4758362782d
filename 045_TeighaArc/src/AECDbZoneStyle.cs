/*
 * Wraps a native zone-style dictionary record in a managed class. Most methods pass the stored
 * native handle to a matching CyneNix entry point, then rethrow any exception the native side left
 * pending before returning. Objects and object ids that come back from native code are wrapped
 * according to the current memory transaction. With a transaction open, an owning wrapper is
 * handed to the transaction and a non-owning wrapper is returned; with none, the returned wrapper
 * owns the native memory itself. Static helpers find or create related dictionaries and named
 * objects, and instance members read and set two exclusivity flags and a name-definition id.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Inherits from AECDbDictRecord, so the swigCMemOwn flag used in Dispose is declared in the base
/// and set there from the constructor's cMemoryOwn argument.
/// </summary>
public class AECDbZoneStyle : AECDbDictRecord {
  /// <summary>
  /// Holds the native pointer as it was passed in, not the upcast one given to the base. All native
  /// calls in this class use it, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECDbZoneStyle_SWIGUpcast, while this class keeps
  /// the unconverted pointer. Each level of the hierarchy therefore calls native code with the
  /// pointer type it expects.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbZoneStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbZoneStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls given a null argument receive a null
  /// pointer instead of throwing in managed code.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbZoneStyle obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent Dispose calls cannot both reach the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a second Dispose, including one from
          // a finalizer, cannot delete the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbZoneStyle(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip the whole block, whether or not this
        // wrapper owned the memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed in every case, even when this wrapper never owned the native object.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject handle through the native cast and wraps the resulting pointer as an
  /// AECDbZoneStyle, using the same transaction-dependent ownership as createObject.
  /// </summary>
  public static new AECDbZoneStyle cast(Teigha.Core.OdRxObject pObj) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    AECDbZoneStyle ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    if (memoryTransaction != null) {
       // Two wrappers share one native pointer. The owning one is kept by the transaction, and the
       // caller gets a non-owning one, so disposing the returned wrapper does not delete the
       // object.
       memoryTransaction.AddObject((AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, true));
       ret = (AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, false);
    } else {
       ret = (AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, true);
    }
    // Native errors are recorded as pending rather than thrown across the boundary. This check
    // turns them into a managed exception before the wrapped result reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
  /// never deletes the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZoneStyle_desc(), false);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object for its runtime class, which may be a more derived class than the one
  /// desc returns.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZoneStyle_isA(swigCPtr), false);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned protocol-extension object is wrapped without ownership, through the generic
  /// creator rather than a typed one.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbZoneStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and wraps it. For example, with a transaction open the caller
  /// receives a non-owning wrapper while the transaction holds the owning one. With none, the
  /// caller's wrapper owns the object, and disposing it deletes the object.
  /// </summary>
  public static new AECDbZoneStyle createObject() {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    AECDbZoneStyle ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_createObject();
    if (memoryTransaction != null) {
       memoryTransaction.AddObject((AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, true));
       ret = (AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, false);
    } else {
       ret = (AECDbZoneStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneStyle), pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the object's type code as reported by native code.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbZoneStyle_GetAECType(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbZoneStyle_referenceModule(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult without range checking.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbZoneStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the given DXF filer. The filer pointer is passed as is, so a
  /// null filer reaches native code as a null pointer.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbZoneStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Resolves a dictionary from a database. bCreateIfNotFound is passed straight to native code,
  /// which decides whether a missing dictionary is created.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    if (memoryTransaction != null) {
       // The returned OdDbObjectId follows the same rule as the object wrappers: owning copy to
       // the open transaction, non-owning copy to the caller.
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload that takes no creation flag, so its behaviour for a missing
  /// dictionary is decided entirely on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetAECDictionary, but starts from an existing database object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the standard object for the given database and returns its id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an object by name in the database. strName is marshalled directly, so a null string
  /// reaches native code as is.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less overload backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name lookup that starts from an existing object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named object in the database and returns the new object's id under the usual
  /// transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation overload without a name, handled by a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named object starting from an existing object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less variant of CreateAECObjectExt.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the space-exclusive flag stored on the native style; SetIsSpaceExclusive writes it.
  /// </summary>
  public bool IsSpaceExclusive() {
    bool ret = CyneNix.AECDbZoneStyle_IsSpaceExclusive(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSpaceExclusive(bool bExclusive) {
    CyneNix.AECDbZoneStyle_SetIsSpaceExclusive(swigCPtr, bExclusive);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the zone-exclusive flag, which is stored separately from the space-exclusive flag.
  /// </summary>
  public bool IsZoneExclusive() {
    bool ret = CyneNix.AECDbZoneStyle_IsZoneExclusive(swigCPtr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsZoneExclusive(bool bExclusive) {
    CyneNix.AECDbZoneStyle_SetIsZoneExclusive(swigCPtr, bExclusive);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the id of the linked name definition, wrapped according to whether a memory
  /// transaction is open.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetNameDefinition() {
    Core.MemoryTransaction memoryTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    Teigha.TD.OdDbObjectId ret = null;
	IntPtr pObjectUpcast = CyneNix.AECDbZoneStyle_GetNameDefinition(swigCPtr);
    if (memoryTransaction != null) {
       memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(pObjectUpcast, true));
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, false);
    } else {
       ret = new Teigha.TD.OdDbObjectId(pObjectUpcast, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is passed by its native handle, so a null id reaches native code as a zero handle.
  /// </summary>
  public void SetNameDefinition(Teigha.TD.OdDbObjectId idNames) {
    CyneNix.AECDbZoneStyle_SetNameDefinition(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNames));
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer rather than the stored handle, so it can name the native class
  /// of any object pointer before a wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
	string ret = CyneNix.AECDbZoneStyle_getRealClassName(ptr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
}
  /// <summary>
  /// Hides the base member with new and forwards to drawableType, so the result depends on which
  /// drawableType resolves for this type.
  /// </summary>
  public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
