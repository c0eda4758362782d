/*
 * Wraps a native railing-plan display-properties object so managed code can create, cast, inspect,
 * serialize and dispose it through calls into CyneNix. Each instance keeps its own native pointer
 * next to the upcast pointer given to the base class, plus an ownership flag that decides whether
 * Dispose deletes the native object. cast, createObject and the static AEC dictionary and object
 * lookups share one ownership rule: when a MemoryTransaction is current, an owning wrapper is
 * handed to the transaction and the caller gets a non-owning one; otherwise the caller's wrapper
 * owns the native result. Most native calls are followed by a check that rethrows any exception
 * queued during that call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsRailingPlan50 : AECDbDispPropsRailingPlanCommon {
  /// <summary>
  /// Native pointer for this exact type, kept apart from the base's upcast pointer; Dispose resets
  /// it to a zero handle, which is how a repeated Dispose is recognized.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsRailingPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRailingPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsRailingPlan50 obj) {
    // A null wrapper maps to a zero handle, so static native calls can receive an absent object
    // without a null dereference here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The native delete happens only when the handle is non-zero
  /// and this wrapper owns the memory; a non-owning wrapper, such as the one a transaction-scoped
  /// factory returns, just drops its handle. base.Dispose runs on every call, including repeats
  /// where the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
  lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so this wrapper never issues a second delete
          // for the same pointer.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsRailingPlan50(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip the native branch entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type; the returned pointer then goes through the
  /// transaction ownership rule.
  /// </summary>
  public new static AECDbDispPropsRailingPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsRailingPlan50 ret = null;
    // With a transaction, two wrappers share one pointer: the owning one is kept by the
    // transaction, the non-owning one is returned, so disposing the returned wrapper leaves the
    // native object alive until the transaction releases its copy.
    if (curTransaction != null) {
      curTransaction.AddObject(((AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, true)));
      ret = (AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, false);
    }
    else
      ret = (AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, true);
    // The pending-exception check comes after wrapping, so when it throws, an owning wrapper may
    // already be registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned wrapper
    // never deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of the native object behind swigCPtr, again as a non-owning
    // wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal without a target type, so the wrapper's managed type is chosen
    // from the native object; the result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRailingPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, but the pointer comes from a fresh native allocation instead of
  /// a cast of an existing object.
  /// </summary>
  public static AECDbDispPropsRailingPlan50 createObject() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_createObject();
    AECDbDispPropsRailingPlan50 ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(((AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, true)));
      ret = (AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, false);
    }
    else
      ret = (AECDbDispPropsRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan50), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Type code comes straight from the native side as a ushort with no managed conversion.
    ushort ret = CyneNix.AECDbDispPropsRailingPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides the base member: which version runs depends on the static type
  /// of the reference used to call it.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsRailingPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult unchanged, so any code the native side returns reaches
    // the caller as is.
    int ret = CyneNix.AECDbDispPropsRailingPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes fields through the filer; failures surface only through the pending-exception check
    // below.
    CyneNix.AECDbDispPropsRailingPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through unchanged; the overload without it calls a separate native
  /// entry point, so what happens there when the dictionary is missing is decided natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      // Object ids are wrapped with the OdDbObjectId constructor rather than the object factory,
      // but with the same owning-to-transaction, non-owning-to-caller split.
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument overload backed by its own native entry point rather than by forwarding to the
  /// two-argument form.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Ext variants take a database object instead of a database and pass its pointer to a
  /// separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-only overload of the Ext lookup, again bound to its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only the database; the id is wrapped under the same transaction rule as the other
  /// lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed to the native call as a managed string; the overload at 186 omits it and
  /// uses another entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a named form of this Ext lookup exists here; the name and the object pointer go to one
  /// native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native creation returns an id pointer, which is wrapped exactly like the lookup results, so
  /// ownership again depends on whether a transaction is current.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed creation overload, bound to its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates relative to a database object instead of a database, with the name passed through.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-only creation overload with the same id wrapping and pending-exception check.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlan50_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
      curTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and hidden with new; it works from a raw pointer, so it can name the native class
  /// before any wrapper for that pointer exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsRailingPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType, giving derived classes a separate overridable entry point
  /// that by default returns the same value.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
