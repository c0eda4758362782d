/*
 * Wraps a native object behind a managed class: each method passes the held pointer to a matching
 * CyneNix call and turns the returned pointer or value into a managed object or plain value. The
 * constructor hands an upcast pointer to the base class and keeps its own handle for the calls
 * made here. Dispose deletes the native object only when this wrapper owns it. Methods that return
 * new objects check for a current memory transaction: if there is one, the transaction takes the
 * owning wrapper and the caller gets a non-owning one. Every call checks for a pending error from
 * the CyneNix side and throws it before returning.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsOpeningBase : AECDbDispProps {
  /// <summary>
  /// This is the handle every call in this class passes. The base class gets the pointer only after
  /// AECDbDispPropsOpeningBase_SWIGUpcast has been applied to it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base constructor. Dispose below reads and clears swigCMemOwn to decide
  /// whether the native object is deleted.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsOpeningBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsOpeningBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing, so a null argument reaches the
  /// CyneNix call as a zero pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsOpeningBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance stops two threads that dispose at once from both getting past the
  /// ownership check and deleting twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so any later Dispose finds no ownership. Example:
        // on the first call the handle is set and the wrapper owns it, so the object is deleted
        // and the handle zeroed; on a second call the handle is zero and control goes straight to
        // base.Dispose.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsOpeningBase(swigCPtr);
        }
        // The handle is zeroed even when this wrapper does not own the object, so any later call
        // passes a zero handle rather than the old pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs in every case, so the base class disposes its own state even when this handle
      // was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general object to this type through CyneNix. The first wrapper is created as
  /// owning, so with no transaction the caller is responsible for disposing the result.
  /// </summary>
  public new static AECDbDispPropsOpeningBase cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsOpeningBase ret = (AECDbDispPropsOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningBase), cPtr, true);
    // Under a transaction the owning wrapper is registered there, and a second, non-owning wrapper
    // over the same pointer is returned. Disposing the returned object then never deletes the
    // native object; the transaction handles that.
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = (AECDbDispPropsOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningBase), cPtr, false);
    }
    // Any error the CyneNix call recorded is thrown here, after the wrapper has already been
    // built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning and no transaction is consulted, so disposing
  /// the result never deletes the descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsOpeningBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the native instance for its class through swigCPtr.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsOpeningBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is built with the untyped helper and marked non-owning, so the helper picks the
  /// concrete wrapper type and no transaction takes part.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsOpeningBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership flow as cast: the object is owning with no transaction, and non-owning, with
  /// the transaction holding the owner, when one exists.
  /// </summary>
  public static AECDbDispPropsOpeningBase createObject() {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_createObject();
    AECDbDispPropsOpeningBase ret = (AECDbDispPropsOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningBase), cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = (AECDbDispPropsOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningBase), cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort code comes straight from the native object with no conversion.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsOpeningBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsOpeningBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to OdResult without a range check, so an unknown code becomes an
  /// unnamed enum value rather than an exception.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsOpeningBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Only the filer handle is passed; the native side writes through it and nothing is returned
  /// here.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsOpeningBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through unchanged. The overload without it calls a separate entry
  /// point, so what happens when the flag is omitted is decided on the CyneNix side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    // The id is constructed directly instead of through the helper, but it follows the same owning
    // and non-owning split when a transaction exists.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This calls the __SWIG_1 entry point, which takes no create flag.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Ext forms take a database object instead of a database and otherwise follow the same flow
  /// as GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an id under the same transaction rule as the other id getters.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed unchanged. The overload below, without a name, uses its own entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This takes an object instead of a database and has only this overload with a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id of the created object is wrapped like the other ids, so under a transaction the caller
  /// holds a non-owning id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like CreateAECObject, but it starts from a database object and has an overload without a name
  /// below.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The count is returned as a uint, so zero is the empty case and no negative count is possible.
  /// </summary>
  public uint GetCustomBlockCount() {
    uint ret = CyneNix.AECDbDispPropsOpeningBase_GetCustomBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The uint index is passed unchanged, and nothing on this side checks it against
  /// GetCustomBlockCount, so an out-of-range index is handled by the CyneNix call.
  /// </summary>
  public AECCustomOpeningBlock GetCustomBlockByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetCustomBlockByIndex(swigCPtr, iIndex);
    // The untyped helper result is cast, so a non-null wrapper of another type raises
    // InvalidCastException here.
    AECCustomOpeningBlock ret = (AECCustomOpeningBlock) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = (AECCustomOpeningBlock) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The array wrapper follows the same transaction rule as single blocks: it is owning with no
  /// transaction, and non-owning otherwise.
  /// </summary>
  public AECImpArray GetCustomBlocks() {
    Teigha.Core.MemoryTransaction mtr_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsOpeningBase_GetCustomBlocks(swigCPtr);
    AECImpArray ret = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (mtr_ != null) {
      mtr_.AddObject(ret);
      ret = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCustomBlockDisabled() {
    bool ret = CyneNix.AECDbDispPropsOpeningBase_IsCustomBlockDisabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the setter paired with IsCustomBlockDisabled; the flag is stored on the native object,
  /// not in this wrapper.
  /// </summary>
  public void SetIsCustomBlockDisabled(bool bDisabled) {
    CyneNix.AECDbDispPropsOpeningBase_SetIsCustomBlockDisabled(swigCPtr, bDisabled);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsContainerCutPlaneUsed() {
    bool ret = CyneNix.AECDbDispPropsOpeningBase_IsContainerCutPlaneUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is the setter paired with IsContainerCutPlaneUsed, and it also keeps no managed copy of
  /// the flag.
  /// </summary>
  public void SetIsContainerCutPlaneUsed(bool bUsed) {
    CyneNix.AECDbDispPropsOpeningBase_SetIsContainerCutPlaneUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base version so that the call goes through this class's entry point with
  /// swigCPtr.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsOpeningBase_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// It is static and takes a raw pointer, so it can name the native class before a wrapper exists.
  /// new hides the base method of the same name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsOpeningBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cast to OdGiDrawable selects that type's drawableType member, so a same-named member
  /// hidden with new in a type in between is not the one called.
  /// </summary>
  public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}
}
