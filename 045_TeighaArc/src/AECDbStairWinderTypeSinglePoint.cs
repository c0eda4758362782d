/*
 * Wraps a native stair winder type object in SWIG-style interop, forwarding most members to a
 * CyneNix entry point through the held pointer and turning native results into managed wrappers.
 * After each native call, any pending native exception is rethrown as a managed exception before
 * the result is returned. Methods that return new wrappers or object ids share one ownership rule.
 * When MemoryManager has a current transaction, an owning wrapper goes to the transaction and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the native object. Dispose
 * frees the native object only while this wrapper still owns it.
 */
#nullable disable
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Managed proxy whose lifetime and native ownership are tracked through swigCPtr here and
/// swigCMemOwn in the base class.
/// </summary>
public class AECDbStairWinderTypeSinglePoint : AECDbStairWinderType {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class keeps its own upcast
  /// pointer, so both must be cleared on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The native pointer is converted by the SWIGUpcast call before it reaches the base constructor,
  /// while the unconverted pointer is kept here, so base and derived calls each use the address
  /// their native type expects.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbStairWinderTypeSinglePoint(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairWinderTypeSinglePoint_SWIGUpcast(cPtr), cMemoryOwn) {
    // Wrapping the pointer with this object in a HandleRef keeps the wrapper reachable during
    // native calls that use it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls without exposing the field.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStairWinderTypeSinglePoint obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent or repeated Dispose calls do not both delete
  /// the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one, such as the copy handed back when a
        // transaction holds the owner, only forgets its pointer.
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a re-entrant or later Dispose finds
          // nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECDbStairWinderTypeSinglePoint(swigCPtr);
        }
        // Zeroing the handle makes any second Dispose skip the native branch entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed whether or not this level freed anything, so its own pointer is
      // released too.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type on the native side; the result follows the transaction
  /// ownership rule described above.
  /// </summary>
  public new static AECDbStairWinderTypeSinglePoint cast(OdRxObject pObj) {
    AECDbStairWinderTypeSinglePoint ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // The transaction is checked after the native call, so the ownership choice reflects the
    // transaction current at return time.
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      // The owning wrapper handed to the transaction frees the native object when the transaction
      // ends.
      trans.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, true));
      // The caller's wrapper is created non-owning, so disposing it leaves the transaction's copy
      // valid.
      ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, false) as AECDbStairWinderTypeSinglePoint;
    } else {
      // With no transaction, the returned wrapper owns the native object and frees it on Dispose.
      ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, true) as AECDbStairWinderTypeSinglePoint;
    }
    // Wrappers are built and registered before this check, so a pending native error is raised
    // only after the transaction may already hold an object.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

  }

  /// <summary>
  /// Class descriptors are wrapped non-owning, since the native runtime keeps them alive.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairWinderTypeSinglePoint_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of the actual native object, which can be a further derived class,
  /// unlike the static descriptor.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairWinderTypeSinglePoint_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(Core.OdRxClass protocolClass) {
    // The protocol extension comes back through the generic factory as a non-owning OdRxObject.
    OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairWinderTypeSinglePoint_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance; ownership follows the same transaction rule as cast.
  /// </summary>
  public static AECDbStairWinderTypeSinglePoint createObject() {
    AECDbStairWinderTypeSinglePoint ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_createObject();
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, true));
      ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, false) as AECDbStairWinderTypeSinglePoint;
    } else {
      ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeSinglePoint), cPtr, true) as AECDbStairWinderTypeSinglePoint;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The numeric type code comes straight from the native override with no managed mapping.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marked new, so calls through a base-typed reference reach the base version rather than this
  /// one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbStairWinderTypeSinglePoint_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native OdResult code is returned as is; reading failures arrive as result values unless
  /// native code raised an exception.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECDbStairWinderTypeSinglePoint_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through the filer's native pointer; a null filer is passed on as a null pointer.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbStairWinderTypeSinglePoint_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id wrapper follows the transaction rule: owned by the transaction when one is current,
  /// otherwise by the caller.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but without the create flag, so the native default applies.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the dictionary relative to a given object rather than a database; the id ownership
  /// follows the transaction rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an id wrapper under the same transaction ownership rule as the dictionary lookups.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is marshalled to native code as given; the returned id follows the transaction
  /// ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create variants mirror the Get variants above, taking a database or an object, with or without
  /// a name.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbStairWinderTypeSinglePoint_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
      trans.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be called before any managed object for
  /// that pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStairWinderTypeSinglePoint_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes drawableType through a virtual method that derived wrappers can override.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
