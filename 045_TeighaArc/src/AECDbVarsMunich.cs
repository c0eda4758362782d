/*
 * Wraps a native AEC database-variables object in a managed class. Each instance holds a HandleRef
 * to the native pointer and forwards every call to a matching CyneNix entry point. After each call
 * it checks CyneNix.SWIGPendingException and rethrows any native error as a managed exception. The
 * static factories (cast, createObject) and the static dictionary and object lookups choose
 * pointer ownership from the current MemoryManager transaction. The instance accessors read and
 * write string, bool, enum and object-id settings on the wrapped object, and Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbVars. The base receives a separately upcast pointer while this class keeps its
/// own, so each level reaches the same native object through its own handle.
/// </summary>
public class AECDbVarsMunich : AECDbVars {
  /// <summary>
  /// Native pointer for this level of the hierarchy. Every instance method passes it to CyneNix
  /// unchanged, and it becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether this wrapper deletes the
  /// native object on Dispose. The base constructor gets the pointer converted by
  /// AECDbVarsMunich_SWIGUpcast, so the base-level handle and swigCPtr need not hold the same
  /// value.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbVarsMunich(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbVarsMunich_SWIGUpcast(cPtr), cMemoryOwn) {
    // Holding the pointer in a HandleRef keeps this wrapper reachable for the length of each
    // interop call that receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to hand to native code. A null wrapper maps to a zero handle instead of
  /// throwing, so a null argument reaches native code as a zero pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbVarsMunich obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once, because the ownership flag is cleared before the
  /// delete and the handle is zeroed after it. For example, if an owning wrapper is disposed twice,
  /// the first call sees a non-zero handle and swigCMemOwn true, so it clears the flag, deletes the
  /// object and zeroes the handle. The second call sees IntPtr.Zero and only runs base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes concurrent Dispose calls on the same wrapper.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper, such as the one returned while a memory transaction is open, only
        // forgets its pointer and leaves the native object alone.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbVarsMunich(swigCPtr);
        }
        // The handle is zeroed for owners and non-owners alike, so any later instance call on a
        // disposed wrapper passes a zero pointer to CyneNix.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // swigCMemOwn is not declared here, so it is inherited state. Because it was set false
      // above, the base level runs with this wrapper already marked as non-owning, still inside
      // the same lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general OdRxObject to this type through the native cast and wraps whatever pointer
  /// AECDbVarsMunich_cast returns.
  /// </summary>
  public static AECDbVarsMunich cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbVarsMunich ret = null;
    // With a transaction open, two wrappers share cPtr: the owning one goes to mTrans and the
    // caller gets a non-owning one. Disposing the returned object therefore never deletes the
    // native object, as Dispose shows. Without a transaction, the caller's wrapper owns the
    // object.
    if (mTrans != null) {
      mTrans.AddObject((AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, true));
      ret = (AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, false);
    } else {
      // No transaction is open, so the only wrapper created owns the pointer, and its Dispose
      // deletes the native object.
      ret = (AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, true);
    }
    // The pending-exception check runs only after wrapping. If native code reported an error, the
    // wrapper has already been built, and inside a transaction already registered, before the
    // exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor for this type as a non-owning OdRxClass wrapper. No transaction
  /// is consulted, since the caller gets no ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsMunich_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like desc, but the descriptor is taken from the native object behind swigCPtr rather
  /// than from the type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsMunich_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the protocol extension for protocolClass and returns it as a non-owning wrapper.
  /// Unlike the typed calls above, no target type is passed to odrxCreateObjectInternal.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbVarsMunich_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance with no arguments and wraps it under the same transaction
  /// ownership rule as cast.
  /// </summary>
  public static AECDbVarsMunich createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_createObject();
    AECDbVarsMunich ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, true));
      ret = (AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, false);
    } else {
      ret = (AECDbVarsMunich)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsMunich), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native object's AEC type code as an unsigned 16-bit value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbVarsMunich_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native referenceModule, which takes no arguments and returns nothing. Only a
  /// pending native exception comes back from it.
  /// </summary>
  public void referenceModule() { CyneNix.AECDbVarsMunich_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Reads this object's fields from a DXF filer.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbVarsMunich_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult, so any code the native side returns passes
    // through without a range check.
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer. There is no result value, so a failure shows up
  /// only as a pending native exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbVarsMunich_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Static lookup of the AEC dictionary for a database, with bCreateIfNotFound passed to native
  /// code unchanged. The returned OdDbObjectId follows the transaction rule: with a transaction
  /// open, the owning copy goes to mTrans and the caller gets a non-owning copy.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without bCreateIfNotFound. It calls its own native entry, so any default it applies
  /// is set on the native side, not here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetAECDictionary but starts from a database object instead of the database. It has
  /// the same bCreateIfNotFound pass-through and ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload of GetAECDictionaryExt without the create flag, routed to its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the standard AEC object for a database, wrapped under the transaction
  /// ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an AEC object by name in a database. strName is handed to native code as given, and
  /// any matching rules live on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a name, using a separate native entry from the named form.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-based lookup that starts from a database object instead of a database, returning an id
  /// under the same ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an AEC object with the given name in the database and returns its id under the
  /// transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create overload without a name, routed to its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create that starts from a database object, with a name passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload of CreateAECObjectExt without a name, routed to its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The door, opening and window dimension settings that follow are plain strings passed through
  /// unparsed. Each getter returns the string native code holds, and each setter sends strValue
  /// unchanged.
  /// </summary>
  public string GetSillHeightDoor() { string ret = CyneNix.AECDbVarsMunich_GetSillHeightDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetSillHeightDoor(string strValue) { CyneNix.AECDbVarsMunich_SetSillHeightDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetSillHeightOpening() { string ret = CyneNix.AECDbVarsMunich_GetSillHeightOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetSillHeightOpening(string strValue) { CyneNix.AECDbVarsMunich_SetSillHeightOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetSillHeightWindow() { string ret = CyneNix.AECDbVarsMunich_GetSillHeightWindow(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetSillHeightWindow(string strValue) { CyneNix.AECDbVarsMunich_SetSillHeightWindow(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Head-height settings, one getter/setter pair for each of door, opening and window, using the
  /// same string pass-through.
  /// </summary>
  public string GetHeadHeightDoor() { string ret = CyneNix.AECDbVarsMunich_GetHeadHeightDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeadHeightDoor(string strValue) { CyneNix.AECDbVarsMunich_SetHeadHeightDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetHeadHeightOpening() { string ret = CyneNix.AECDbVarsMunich_GetHeadHeightOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeadHeightOpening(string strValue) { CyneNix.AECDbVarsMunich_SetHeadHeightOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetHeadHeightWindow() { string ret = CyneNix.AECDbVarsMunich_GetHeadHeightWindow(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeadHeightWindow(string strValue) { CyneNix.AECDbVarsMunich_SetHeadHeightWindow(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Height settings for door, opening and window.
  /// </summary>
  public string GetHeightDoor() { string ret = CyneNix.AECDbVarsMunich_GetHeightDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeightDoor(string strValue) { CyneNix.AECDbVarsMunich_SetHeightDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetHeightOpening() { string ret = CyneNix.AECDbVarsMunich_GetHeightOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeightOpening(string strValue) { CyneNix.AECDbVarsMunich_SetHeightOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetHeightWindow() { string ret = CyneNix.AECDbVarsMunich_GetHeightWindow(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetHeightWindow(string strValue) { CyneNix.AECDbVarsMunich_SetHeightWindow(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Width settings for door, opening and window.
  /// </summary>
  public string GetWidthDoor() { string ret = CyneNix.AECDbVarsMunich_GetWidthDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetWidthDoor(string strValue) { CyneNix.AECDbVarsMunich_SetWidthDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetWidthOpening() { string ret = CyneNix.AECDbVarsMunich_GetWidthOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetWidthOpening(string strValue) { CyneNix.AECDbVarsMunich_SetWidthOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetWidthWindow() { string ret = CyneNix.AECDbVarsMunich_GetWidthWindow(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetWidthWindow(string strValue) { CyneNix.AECDbVarsMunich_SetWidthWindow(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Rough-size settings here cover only doors and openings, not windows, and follow the same
  /// string pattern.
  /// </summary>
  public string GetRoughHeightDoor() { string ret = CyneNix.AECDbVarsMunich_GetRoughHeightDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetRoughHeightDoor(string strValue) { CyneNix.AECDbVarsMunich_SetRoughHeightDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetRoughHeightOpening() { string ret = CyneNix.AECDbVarsMunich_GetRoughHeightOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetRoughHeightOpening(string strValue) { CyneNix.AECDbVarsMunich_SetRoughHeightOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetRoughWidthDoor() { string ret = CyneNix.AECDbVarsMunich_GetRoughWidthDoor(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetRoughWidthDoor(string strValue) { CyneNix.AECDbVarsMunich_SetRoughWidthDoor(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetRoughWidthOpening() { string ret = CyneNix.AECDbVarsMunich_GetRoughWidthOpening(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetRoughWidthOpening(string strValue) { CyneNix.AECDbVarsMunich_SetRoughWidthOpening(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Stair prefix string, passed through in both directions.
  /// </summary>
  public string GetStairPrefix() { string ret = CyneNix.AECDbVarsMunich_GetStairPrefix(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetStairPrefix(string strValue) { CyneNix.AECDbVarsMunich_SetStairPrefix(swigCPtr, strValue); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Bool flag pair; the setter's name carries an extra "Is" that the getter's name repeats.
  /// </summary>
  public bool IsUpdatePointsImmediately() { bool ret = CyneNix.AECDbVarsMunich_IsUpdatePointsImmediately(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetIsUpdatePointsImmediately(bool bUpdate) { CyneNix.AECDbVarsMunich_SetIsUpdatePointsImmediately(swigCPtr, bUpdate); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Number of scaled dimension styles held by the native object, returned as a uint.
  /// </summary>
  public uint GetScaledDimStyleCount() { uint ret = CyneNix.AECDbVarsMunich_GetScaledDimStyleCount(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Returns the style id stored at iIndex, wrapped under the transaction ownership rule. This
  /// wrapper passes the index to native code unchanged, with no range check of its own.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetScaledDimStyleByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsMunich_GetScaledDimStyleByIndex(swigCPtr, iIndex);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a style by id, passing the id's handle. A null id reaches native code as a zero handle
  /// through getCPtr.
  /// </summary>
  public void AddScaledDimStyle(Teigha.TD.OdDbObjectId idStyle) { CyneNix.AECDbVarsMunich_AddScaledDimStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Removes a style by id, with the same handle passing as AddScaledDimStyle.
  /// </summary>
  public void RemoveScaledDimStyle(Teigha.TD.OdDbObjectId idStyle) { CyneNix.AECDbVarsMunich_RemoveScaledDimStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Four display flags follow, one each for door, window, opening and stair, each a plain bool
  /// getter/setter pair.
  /// </summary>
  public bool IsDisplayDoorLabelInCent() { bool ret = CyneNix.AECDbVarsMunich_IsDisplayDoorLabelInCent(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetIsDisplayDoorLabelInCent(bool bDisplay) { CyneNix.AECDbVarsMunich_SetIsDisplayDoorLabelInCent(swigCPtr, bDisplay); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public bool IsDisplayWindowLabelInCent() { bool ret = CyneNix.AECDbVarsMunich_IsDisplayWindowLabelInCent(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetIsDisplayWindowLabelInCent(bool bDisplay) { CyneNix.AECDbVarsMunich_SetIsDisplayWindowLabelInCent(swigCPtr, bDisplay); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public bool IsDisplayOpeningLabelInCent() { bool ret = CyneNix.AECDbVarsMunich_IsDisplayOpeningLabelInCent(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetIsDisplayOpeningLabelInCent(bool bDisplay) { CyneNix.AECDbVarsMunich_SetIsDisplayOpeningLabelInCent(swigCPtr, bDisplay); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public bool IsDisplayStairLabelInCent() { bool ret = CyneNix.AECDbVarsMunich_IsDisplayStairLabelInCent(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public void SetIsDisplayStairLabelInCent(bool bDisplay) { CyneNix.AECDbVarsMunich_SetIsDisplayStairLabelInCent(swigCPtr, bDisplay); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Reads the underline override stored in the native object.
  /// </summary>
  public UnderlineOverride GetUnderlineOverride() {
    // The native int is cast to UnderlineOverride without validation, so a value outside 0 to 2
    // gives an enum value with no name.
    UnderlineOverride ret = (UnderlineOverride)CyneNix.AECDbVarsMunich_GetUnderlineOverride(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is sent to native code as its underlying int.
  /// </summary>
  public void SetUnderlineOverride(UnderlineOverride eOverride) { CyneNix.AECDbVarsMunich_SetUnderlineOverride(swigCPtr, (int)eOverride); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

/// <summary>
/// Static helper that asks native code for the class name behind an arbitrary pointer. It takes a
/// raw IntPtr rather than a HandleRef, so no managed wrapper is held reachable during the call.
/// </summary>
protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbVarsMunich_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType, giving the drawable type a separately named entry point
  /// that subclasses can override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Underline override values as exchanged with native code. The numbers matter because they cross
  /// the boundary as raw ints in both GetUnderlineOverride and SetUnderlineOverride.
  /// </summary>
  public enum UnderlineOverride {
    eUnderlineAll = 0,
    eUnderlineNone = 1,
    eUnderlineIsNotOverriden = 2
  }

}

}
