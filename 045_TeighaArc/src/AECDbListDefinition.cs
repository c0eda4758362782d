namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbListDefinition : AECDbClassificationSystemDef {
  /// <summary>
  /// Native pointer for this class's view of the object. HandleRef keeps this wrapper reachable
  /// while a native call that receives it is running. Dispose resets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbListDefinition(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbListDefinition_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbListDefinition obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on this makes the check, delete and reset below one step, so two concurrent Dispose
    // calls cannot both delete the same pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The flag is cleared before the delete,
        // so a repeated Dispose cannot delete a second time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbListDefinition(swigCPtr);
        }
        // The handle is cleared for owning and non-owning wrappers alike, so a later Dispose finds
        // IntPtr.Zero and skips this block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed inside the same lock in every case, including when this level's
      // handle was already zero.
      base.Dispose(disposing);
    }
  }

  public new static AECDbListDefinition cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native cast runs. Its presence decides which wrapper owns
    // the returned pointer.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbListDefinition __result;
    // With a transaction, two wrappers are built over the same pointer. The owning one is handed
    // to the transaction, and the non-owning one is returned, so disposing the result does not
    // delete the native object.
    if(transaction != null) {
      transaction.AddObject((AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, true));
      __result = (AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, false);
    }
    else {
      // Without a transaction, the caller's wrapper owns the native object and deletes it on
      // Dispose.
      __result = (AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, true);
    }
    // The pending-exception check runs after the wrappers are built, so an owning wrapper may
    // already be registered with the transaction when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning (false), so disposing it never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbListDefinition_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Returns the runtime class of this instance, as opposed to desc, which describes the type
    // statically. Like desc, the wrapper does not own the native object.
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbListDefinition_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped odrxCreateObjectInternal, so the helper chooses the wrapper type for
    // whatever native object is returned. The wrapper does not own it.
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbListDefinition_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public new static AECDbListDefinition createObject() {
    // Same ownership pattern as cast: the transaction, if present, gets the owning wrapper and the
    // caller gets a non-owning one.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_createObject();
    AECDbListDefinition __result;
    if(transaction != null) {
      transaction.AddObject((AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, true));
      __result = (AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, false);
    }
    else {
      __result = (AECDbListDefinition)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListDefinition), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public override ushort GetAECType() {
    // The type code is a ushort returned unchanged from native code.
    ushort __ret = CyneNix.AECDbListDefinition_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void referenceModule() {
    // Forwards to native code with no return value. Only a pending native exception reports an
    // outcome.
    CyneNix.AECDbListDefinition_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Native code returns a plain int, which is cast to OdResult without range checking, so an
    // unlisted code comes back as an unnamed enum value.
    int __ret = CyneNix.AECDbListDefinition_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the given filer. Failures surface only through the
    // pending-exception check.
    CyneNix.AECDbListDefinition_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    // Looks the dictionary up from a database. bCreateIfNotFound is passed through to native code,
    // which decides whether a missing dictionary is created.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    // This overload omits bCreateIfNotFound and calls a separate native entry point (_SWIG_1), so
    // its default behaviour is set natively, not here.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    // Same as GetAECDictionary, but starts from an object instead of a database.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    // Object-based overload without the create flag. Like the database form, its default is set by
    // the _SWIG_1 native entry point.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Returns an OdDbObjectId for a database. Each returned id follows the transaction ownership
    // rule described for cast.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    // Looks up by strName. The string is marshalled as-is, so null or empty handling is left to
    // native code.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Nameless overload that routes to a different native entry point (_SWIG_1) rather than
    // passing a default name from here.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    // Name lookup that starts from an object instead of a database. Only this object form takes a
    // name; there is no nameless overload.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    // Creates by name in the given database and returns the new object's id, with the id's
    // ownership following the transaction rule.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Nameless creation through the _SWIG_1 native entry point. Any name or defaults are chosen
    // natively.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    // Object-based creation by name. It mirrors CreateAECObject, but the target is reached through
    // pObject rather than a database.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    // Object-based creation without a name, again through a separate _SWIG_1 native entry point.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbListDefinition_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __result;
    if(transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    }
    else {
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public bool IsAppliedToSpaces() {
    // First of three getter/setter pairs (spaces, zones, manual properties). Each pair reads or
    // writes one native boolean flag, with no caching on this side.
    bool __ret = CyneNix.AECDbListDefinition_IsAppliedToSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsAppliedToSpaces(bool bApplied) {
    // The setter forwards bApplied directly. Whether the change persists depends on the native
    // object's state.
    CyneNix.AECDbListDefinition_SetIsAppliedToSpaces(swigCPtr, bApplied);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAppliedToZones() {
    // Reads the zones flag from native code on every call.
    bool __ret = CyneNix.AECDbListDefinition_IsAppliedToZones(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsAppliedToZones(bool bApplied) {
    // Writes the zones flag, independently of the spaces and manual-properties flags.
    CyneNix.AECDbListDefinition_SetIsAppliedToZones(swigCPtr, bApplied);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAppliedToManualProperties() {
    // Reads the manual-properties flag from native code on every call.
    bool __ret = CyneNix.AECDbListDefinition_IsAppliedToManualProperties(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public void SetIsAppliedToManualProperties(bool bApplied) {
    // Writes the manual-properties flag, the last of the three independent flags.
    CyneNix.AECDbListDefinition_SetIsAppliedToManualProperties(swigCPtr, bApplied);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so it can query the native class name before any
    // wrapper exists. It is declared new to hide the base version.
    string __ret = CyneNix.AECDbListDefinition_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual pass-through to the inherited drawableType, so a subclass can override this entry
    // point without touching drawableType itself.
    return drawableType();
  }

}

}
