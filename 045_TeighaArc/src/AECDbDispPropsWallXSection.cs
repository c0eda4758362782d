/*
 * Exposes a native object to .NET code, forwarding each call to a CyneNix entry point along with a
 * HandleRef to the native pointer. The members that return objects or ids (cast, createObject and
 * the Get/Create lookups) follow one pattern. Each reads the current MemoryTransaction, makes the
 * native call, wraps the returned pointer, and then rethrows any exception the native side left
 * pending. When a transaction is active, the transaction receives the owning wrapper and the
 * caller gets a non-owning wrapper over the same pointer; without one, the caller's wrapper owns
 * it. Dispose deletes the native object only while this wrapper still owns it, then always hands
 * off to the base class.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbDispPropsWallXSection : AECDbDispPropsXSectionCmn {
  /// <summary>
  /// Holds the pointer to the native object as this derived type, and every call made from this
  /// class uses it. The base class keeps its own upcast pointer. After Dispose it holds a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWallXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWallXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base receives the pointer after the upcast entry point converts it, while this field
    // keeps the original pointer. Both share the same ownership flag, cMemoryOwn.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsWallXSection obj) {
    // A null wrapper maps to a zero handle, so passing null gives the native side a null pointer
    // instead of raising a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking makes concurrent Dispose calls on this instance run the check and reset below one at
    // a time.
    lock(this) {
      // A zero handle means an earlier Dispose already ran, so a repeated call skips the native
      // delete and only repeats the base call.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
			// The ownership flag is cleared before the native delete, so no later pass through
			// this method can delete the same pointer again.
			swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWallXSection(swigCPtr);
        }
        // After the reset, every later call from this class passes a null pointer rather than the
        // released one.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base class is disposed even when this wrapper never owned the pointer, so its own
      // cleanup runs in every case.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispPropsWallXSection cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, and its presence alone decides which wrapper
    // owns the result.
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // pObj is converted through its getCPtr, so a null argument reaches the native cast as a zero
    // pointer.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECDbDispPropsWallXSection ret = null; 
    if(mt != null) 
    { 
        // Two wrappers are made over one pointer. The one registered with the transaction has
        // ownership true, and the one returned has it false, so disposing the returned object
        // leaves the native object alone (see Dispose).
        mt.AddObject((AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, true)); 
        ret = (AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, false)
    ; } 
    else 
    { 
        // With no transaction, the caller's wrapper owns the pointer and deletes it when disposed.
        ret = (AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.Core.OdRxClass desc() {
    // Created with ownership false, so disposing the returned class descriptor never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWallXSection_desc(), false);
    // Native exceptions are recorded rather than thrown across the boundary, and this check
    // rethrows them once the call returns. The same check follows every native call in this class;
    // in the transaction paths it runs after the wrappers are already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Asks the native object behind this instance for its class, while desc reports the class
    // without any instance. The wrapper is made without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWallXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Wraps the result with no target type given, since what queryX returns depends on
    // protocolClass. The wrapper does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWallXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction pattern as cast, applied to a newly created native object; see cast
  /// for how ownership is split.
  /// </summary>
  public static AECDbDispPropsWallXSection createObject() {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_createObject(); AECDbDispPropsWallXSection ret = null; 
    if(mt != null) 
    { 
        mt.AddObject((AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, true)); 
        ret = (AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, false)
    ; } 
    else 
    { 
        ret = (AECDbDispPropsWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallXSection), retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public override ushort GetAECType() {
    // The native type code comes back as an unsigned 16-bit value and is returned without any
    // conversion on the .NET side.
    ushort ret = CyneNix.AECDbDispPropsWallXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Passes only this instance's pointer and returns nothing, so any effect of the call happens
    // on the native side.
    CyneNix.AECDbDispPropsWallXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer is passed by its pointer, and the native int status is cast directly to OdResult,
    // so whatever value the native side returns passes through as is.
    int ret = CyneNix.AECDbDispPropsWallXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // No status is returned, so a native failure reaches the caller only as the pending exception
    // rethrown on the next line.
    CyneNix.AECDbDispPropsWallXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bCreateIfNotFound is passed unchanged to the native entry point. The returned OdDbObjectId
    // follows the same transaction ownership split as cast.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload has no create flag and calls a separate native entry point, so its behaviour
    // for a missing dictionary is decided natively, not here.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Works like GetAECDictionary but starts from an existing object instead of a database; a null
    // pObject arrives as a zero pointer.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The flag-less form of GetAECDictionaryExt, again routed to its own native entry point.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Each call builds a new OdDbObjectId wrapper, so two calls return distinct .NET objects even
    // when they describe the same id.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is marshalled to the native call as a string, and the id wrapper is split between
    // transaction and caller as in cast.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The name-less overload, mapped to a separate native entry point rather than forwarding to
    // the named one.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The object-based name lookup exists in one form only, with the name required.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The creation counterpart of GetAECObject; the returned id follows the transaction ownership
    // rule from cast.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The name-less creation overload, with its own native entry point.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates starting from an existing object rather than a database; a null pObject is passed as
    // a zero pointer.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The name-less form of CreateAECObjectExt, routed to a separate native entry point.
    System.IntPtr retCptr = CyneNix.AECDbDispPropsWallXSection_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)); Teigha.TD.OdDbObjectId ret = null; 
    if(mt != null) 
    { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(retCptr, true)); 
        ret = new Teigha.TD.OdDbObjectId(retCptr, false)
    ; } 
    else 
    { 
        ret = new Teigha.TD.OdDbObjectId(retCptr, true); 
    }if (CyneNix.SWIGPendingException.Pending)
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Static and taking a raw pointer rather than a wrapper, so it can run for a pointer that has
    // no wrapper yet.
    string ret = CyneNix.AECDbDispPropsWallXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns drawableType() unchanged, giving subclasses a separate virtual point to override.
    return drawableType();
  }

}

}
