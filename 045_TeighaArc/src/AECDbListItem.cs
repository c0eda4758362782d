/*
 * Wraps a native list-item dictionary record in a managed class, forwarding every call through the
 * native pointer in swigCPtr to static functions on CyneNix. The factory methods and all the
 * OdDbObjectId lookups share one ownership rule: if the MemoryManager has a current transaction,
 * an owning wrapper is handed to that transaction and a non-owning wrapper is returned; otherwise
 * the returned wrapper owns the native object. After each native call, an exception queued on the
 * native side is rethrown as a managed exception before the result reaches the caller. Dispose
 * releases the native object at most once, and only when this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbListItem : AECDbDictRecord {
  /// <summary>
  /// Native pointer as this class addresses it, kept apart from the base class's pointer because
  /// the constructor hands the base an upcast pointer instead. Dispose resets it to a zero handle,
  /// which turns any later Dispose into a no-op for this level.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbListItem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbListItem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbListItem obj) {
    // A null wrapper maps to a zero HandleRef, so native calls receive a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on this serialises concurrent Dispose calls, so two threads cannot both reach the
  /// delete. base.Dispose runs on every call, including when this level's pointer is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so any later call sees a non-owning
          // wrapper and skips the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbListItem(swigCPtr);
        }
        // A non-owning wrapper reaches this line without deleting anything; it only drops its
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast returns a pointer to the same object viewed as this type, and that pointer is
  /// then wrapped under the transaction rule below.
  /// </summary>
  public new static AECDbListItem cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbListItem ret = null;
    // With a transaction active, two wrappers are built over the same cPtr. The first owns the
    // object and is registered with the transaction, which releases it. The second, non-owning
    // wrapper is returned, so disposing it never deletes the native object.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, true));
      ret = (AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, false);
    } else {
      ret = (AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, true);
    }
    // Native errors are queued rather than thrown across the native boundary, so this check turns
    // them into managed exceptions before ret is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static global::Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes the native descriptor.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbListItem_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    // Passes swigCPtr, so the result describes this object's runtime class rather than the static
    // class returned by desc. It is wrapped without ownership.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbListItem_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal without a type argument and with ownership false, so the
    // caller never owns the returned protocol object.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbListItem_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native instance and wraps it under the same transaction rule as cast: owning
  /// inside a transaction, returned copy non-owning.
  /// </summary>
  public new static AECDbListItem createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_createObject();
    AECDbListItem ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, true));
      ret = (AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, false);
    } else {
      ret = (AECDbListItem)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbListItem), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code is returned unchanged as a ushort.
    ushort ret = CyneNix.AECDbListItem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method with new, so which version runs depends on the reference's static type,
  /// not the object's runtime type.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbListItem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast straight to OdResult, so any code the native side returns
    // passes through without checking.
    int ret = CyneNix.AECDbListItem_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields into pFiler. Nothing is returned; failures surface only as the
    // pending exception.
    CyneNix.AECDbListItem_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed to the native __SWIG_0 entry. The returned OdDbObjectId follows
  /// the transaction ownership rule, using the OdDbObjectId constructor directly instead of the
  /// object factory.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECDictionary__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    // Inside a transaction the owning id goes to the transaction and a second, non-owning id over
    // the same cPtr is returned.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the separate native __SWIG_1 entry with no flag, so the native side's own default
  /// decides whether the dictionary is created.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECDictionary__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but keyed by an existing object instead of a database, with
  /// an explicit create flag.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECDictionaryExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed overload without the flag, routed to native __SWIG_1.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECDictionaryExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id from the native lookup for pDatabase, wrapped under the transaction ownership
  /// rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetStandardAECObject(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed to the native side as a managed string. The native function decides what
  /// happens when no match exists.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a name, routed to native __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed name lookup; this one has a single native entry, with no unnamed overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_GetAECObjectExt(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named creation in pDatabase; the returned id follows the same ownership rule as the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_CreateAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed creation, routed to native __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_CreateAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates relative to an existing object rather than a database, passing strName through.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_CreateAECObjectExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed creation without a name, routed to native __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbListItem_CreateAECObjectExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can name the native class before any managed
  /// wrapper is built.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbListItem_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts this to OdGiDrawable and returns its drawableType. Because it is virtual, subclasses can
  /// override it without changing drawableType itself.
  /// </summary>
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return ((global::Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
