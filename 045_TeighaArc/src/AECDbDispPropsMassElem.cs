/*
 * Wraps a native mass-element display-properties object in a managed class. Each member passes
 * swigCPtr, the raw pointer kept for this level of the class hierarchy, to a matching CyneNix
 * entry point, then rethrows any exception the native side left pending. Members that return new
 * native objects wrap the pointer according to the current MemoryTransaction. When a transaction
 * is active, it receives an owning wrapper and the caller gets a non-owning one; otherwise the
 * caller owns the result. Class descriptors from desc, isA and queryX are always wrapped without
 * ownership, and Dispose releases the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// The base receives the pointer after AECDbDispPropsMassElem_SWIGUpcast, while this class keeps
/// the original, so the two levels may hold different pointer values for the same native object.
/// </summary>
public class AECDbDispPropsMassElem : AECDbDispProps {
  /// <summary>
  /// Handle used for every instance call in this class; after Dispose it becomes a zero handle, and
  /// later calls pass that null pointer on to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsMassElem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMassElem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMassElem obj) {
    // A null wrapper maps to a zero handle, so a missing argument reaches native calls as a null
    // pointer instead of raising a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two threads from both seeing a non-zero handle and deleting
    // the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The owner flag is cleared before the delete call, so it never claims a pointer that is
          // being freed.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMassElem(swigCPtr);
        }
        // The handle is zeroed even when the pointer was not owned, so a second Dispose skips this
        // block entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including repeats, so the base class can release its own upcast handle
      // under the same lock.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispPropsMassElem cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call. If one is active, two wrappers are built
    // over the same pointer: the owning one goes to the transaction, which then decides when the
    // native object is released, and the caller gets a non-owning one that must not be used after
    // that. With no transaction, the caller's wrapper owns the pointer.
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsMassElem ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, true)); ret = (AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, false);
    } else {
      ret = (AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, true);
    }
    // This check runs after wrapping, so on a native failure any wrapper already registered with
    // the transaction stays there, and the exception replaces the return value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the class's
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMassElem_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The class is looked up through swigCPtr, so it describes the native object itself rather
    // than the static type of this wrapper; the result is non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMassElem_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No target type is given to odrxCreateObjectInternal here, unlike desc and isA, so the
    // returned wrapper is not forced to any particular class; it is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsMassElem_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Arc.AECDbDispPropsMassElem createObject() {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same ownership split as cast: under an active transaction the caller receives a
    // non-owning wrapper, and the new object is released with the transaction.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_createObject();
    AECDbDispPropsMassElem ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, true)); ret = (AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, false);
    } else {
      ret = (AECDbDispPropsMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElem), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The ushort type code comes back from the native object without any conversion.
    ushort ret = CyneNix.AECDbDispPropsMassElem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsMassElem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without a range check, so a
    // value with no named member is passed through unchanged.
    int ret = CyneNix.AECDbDispPropsMassElem_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Nothing is returned, so a failed write shows up only as the pending exception rethrown
    // below.
    CyneNix.AECDbDispPropsMassElem_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object ids are built directly with the OdDbObjectId constructor instead of the odrx helpers,
    // but they follow the same rule: the owning copy goes to the transaction and the non-owning
    // copy goes to the caller.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload calls its own entry point rather than the flagged one with a fixed
    // bCreateIfNotFound. What happens when the dictionary is absent is decided there, not here.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Takes a database object instead of a database; bCreateIfNotFound is passed through
    // unchanged.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The one-argument form again calls a separate entry point rather than supplying a flag value.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same id-wrapping and transaction rule as GetAECDictionary.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is handed straight to the native call; no null or empty check is done on the managed
    // side.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The nameless overload calls its own entry point; no default name is supplied here.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This is the only object-based lookup and has no nameless overload.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The Create overloads mirror the Get overloads: each form, with or without a name, and
    // database-based or object-based, calls its own entry point.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The nameless form does not pick a name here; it calls a separate entry point.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true)); ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // The override forwards this level's pointer, so the mass-element native implementation runs
    // rather than the base one.
    CyneNix.AECDbDispPropsMassElem_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void audit(Teigha.TD.OdDbAuditInfo pAuditInfo) {
    // Declared virtual rather than override, so a new override chain starts at this class.
    CyneNix.AECDbDispPropsMassElem_audit(swigCPtr, Teigha.TD.OdDbAuditInfo.getCPtr(pAuditInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDispCompEnt GetEntityComp() {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // No target type is passed to odrxCreateObjectInternal, and the result is then cast, so a
    // returned wrapper that is not an AECDispCompEnt raises InvalidCastException. Ownership
    // follows the transaction rule.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetEntityComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetBoundingBoxComp() {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same wrapping, cast and ownership rule as GetEntityComp, but reads a different
    // native component.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetBoundingBoxComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompHatch GetHatchComp() {
    MemoryTransaction memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The result is cast to AECDispCompHatch instead, with the same InvalidCastException risk and
    // the same transaction ownership rule.
    IntPtr cPtr = CyneNix.AECDbDispPropsMassElem_GetHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)); ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  protected new static string getRealClassName(IntPtr ptr) {
    // This static hides the base class's static of the same name. It works from a raw pointer, so
    // no wrapper object has to exist to ask for the class name.
    string ret = CyneNix.AECDbDispPropsMassElem_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType(). The new virtual modifier hides any inherited vb_drawableType and
  /// lets subclasses override this one separately.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return (drawableType()); }
}

}
