/*
 * Wraps one native mass-group display-properties object for managed callers: each method hands its
 * pointer to a CyneNix entry point, turns the returned pointer into a managed wrapper, then
 * rethrows any native error that CyneNix.SWIGPendingException has queued. Methods that return new
 * objects or ids check the current MemoryTransaction. When one is open, the transaction holds the
 * owning wrapper and the caller gets a non-owning one; otherwise the caller's wrapper owns the
 * native object. Dispose uses the ownership flag to decide whether the native object is deleted.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Instance methods act through swigCPtr, so calling them after Dispose passes a zero pointer to
/// native code.
/// </summary>
public class AECDbDispPropsMassGroup : AECDbDispProps {
  /// <summary>
  /// Holds the pointer as given to the constructor, while the base class holds the upcast form of
  /// the same pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the upcast pointer so that inherited calls see it as the base type; this
  /// class keeps the raw pointer for its own calls. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsMassGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMassGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMassGroup obj) {
    // A null wrapper maps to a zero handle, so null can be passed on to native calls as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance so that two Dispose calls cannot both delete the native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // After the first pass the handle is zero, so later calls skip deletion and only reach
      // base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete means a wrapper that does not own the object, such
        // as one handed out while a transaction holds the owner, never frees it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMassGroup(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as released whether or not it owned the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always reached, so the base class releases its own state even when nothing was deleted
      // here.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type through the native cast; a null argument reaches native
  /// code as a zero pointer.
  /// </summary>
  public new static AECDbDispPropsMassGroup cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsMassGroup ret = null;
    // With a transaction open, two wrappers share one pointer: the owning one goes to the
    // transaction and the caller gets one that will not delete it on Dispose.
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, true));
      ret = (AECDbDispPropsMassGroup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, false);
    }
    else ret = (AECDbDispPropsMassGroup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, true);
    // This check runs after the wrappers are built, so a queued native error is thrown even though
    // a transaction may already hold an owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // Non-owning (false): disposing the returned class descriptor never deletes the native
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsMassGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Reports the native object's runtime class, which can differ from the static desc() when the
    // pointer refers to a more derived object; the wrapper does not own the descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsMassGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
        // Uses the non-generic factory, so the wrapper type follows the native object, and the
        // result is never owned by the caller.
        IntPtr objectPtr = CyneNix.AECDbDispPropsMassGroup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass));
        OdRxObject ret = Helpers.odrxCreateObjectInternal(objectPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and applies the same transaction ownership split as cast.
  /// </summary>
  public new static AECDbDispPropsMassGroup createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_createObject();
    AECDbDispPropsMassGroup ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, true));
      ret = (AECDbDispPropsMassGroup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, false);
    }
    else ret = (AECDbDispPropsMassGroup)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroup), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as is; no mapping happens here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsMassGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new rather than override, so a call through a base-typed reference runs the base
  /// version instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsMassGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns an int that is cast straight to OdResult, so any code the native side
  /// returns passes through unchecked.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
        int result = CyneNix.AECDbDispPropsMassGroup_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending)
            throw CyneNix.SWIGPendingException.Retrieve();
        return (OdResult)result;
  }

  /// <summary>
  /// Writes this object's fields through the filer; native errors surface only through the
  /// pending-exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsMassGroup_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each returned OdDbObjectId wraps a fresh native id, and with a transaction open the owning
  /// copy is registered there while the caller gets a non-owning one.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload instead of passing a value for bCreateIfNotFound, so what it
  /// does without the flag is decided natively.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetAECDictionary, but the dictionary is found from an object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a database only; the native call decides which object is returned.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name is passed as is; checking for empty or unknown names is left to the native side.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation and lookup share the same ownership handling for the returned id; only the native
  /// entry point differs.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies database-level properties from pDb to this object.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsMassGroup_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is cast to AECDispCompEnt; if the native object is of another type the cast throws
  /// InvalidCastException, and with a transaction open the owning wrapper has already been added by
  /// then.
  /// </summary>
  public AECDispCompEnt GetEntityComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetEntityComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetEntityComp but asks for the marker component.
  /// </summary>
  public AECDispCompEnt GetMarkerComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroup_GetMarkerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the stored marker size straight from the native object.
  /// </summary>
  public double GetMarkerSize() {
    double ret = CyneNix.AECDbDispPropsMassGroup_GetMarkerSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed on without a range check here; any validation is done natively.
  /// </summary>
  public void SetMarkerSize(double dSize) {
    CyneNix.AECDbDispPropsMassGroup_SetMarkerSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsMassGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType, so subclasses can change the reported drawable type through
  /// an overridable member.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
