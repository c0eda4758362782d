/*
 * Wraps a native display-properties dictionary record in a managed class. Each instance keeps a
 * handle to the native object, and every method passes that handle to a CyneNix entry point and
 * then rethrows any exception the native side left pending. The factory-style methods (cast,
 * createObject and the GetAECDictionary family) check for a current memory transaction. If one is
 * active, they register an owning wrapper with it and return a non-owning one, so the transaction
 * decides when the native object is freed; otherwise the returned wrapper owns it. Dispose deletes
 * the native object only while this wrapper still owns it, then clears the handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public partial class AECDbDispProps : AECDbDictRecord {
  /// <summary>
  /// Raw native pointer for this class's own calls. It is set in the constructor, handed out by
  /// getCPtr and reset to zero in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispProps(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispProps_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispProps obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means disposal already ran, so a second Dispose skips the native delete and
      // goes straight to the base class.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so no later path through Dispose can
          // delete the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispProps(swigCPtr);
        }
        // The handle is cleared even when this wrapper never owned the object, so no call can
        // reach a pointer it no longer manages.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static AECDbDispProps cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispProps ret = null;
    if(mt != null)
    {
      // With a transaction active, two wrappers share one cPtr: the one added to mt has ownership
      // true, and the caller gets one with false. Only the transaction's copy deletes the object.
      mt.AddObject((AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, true));
      ret = (AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, false);
    }
    else
    {
      ret = (AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, true);
    }
    // Native errors are recorded instead of crossing the boundary; this check turns them into a
    // managed exception before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned object never
    // deletes it natively.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispProps_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispProps_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the other methods, this one uses odrxCreateObjectInternal without a target type, and
    // the result is never owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispProps_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast, applied to a freshly created native object.
  /// </summary>
  new public static AECDbDispProps createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_createObject();
    AECDbDispProps ret = null;
    if(mt != null)
    {
      mt.AddObject((AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, true));
      ret = (AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, false);
    }
    else
    {
      ret = (AECDbDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispProps), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispProps_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispProps_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native call returns a plain int, which is converted to OdResult on return.
    int ret = CyneNix.AECDbDispProps_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispProps_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bCreateIfNotFound flag goes straight to the native lookup. The returned id wrapper follows
  /// the same transaction ownership rule as createObject.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload that takes no create flag, so its behaviour when nothing is
  /// found is decided natively.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Finds the dictionary starting from a database object instead of from a database, with the same
  /// create flag and ownership handling.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument form of GetAECDictionaryExt, backed by its own native overload.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispProps_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispProps_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void subClose() {
    CyneNix.AECDbDispProps_subClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer instead of an instance, so it can name the native class before any
  /// wrapper exists.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispProps_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType; being virtual, it lets subclasses change what callers
  /// of this name receive.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
  }

}
}
