/*
 * Wraps a native wall display-properties object so managed code can query and drive it, with every
 * call forwarded through CyneNix using the held native handle. After each native call the method
 * checks for an exception left pending by the native side and rethrows it. Methods that produce
 * new native objects or ids consult the current MemoryTransaction. When a transaction is open, it
 * receives an owning wrapper and the caller gets a second, non-owning wrapper over the same
 * pointer; otherwise the caller gets the owning wrapper. Instance methods share the handle field,
 * which Dispose zeroes, releasing the native object only if this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

/// <summary>
/// Each instance holds its own typed handle, while the base class is built over the upcast pointer,
/// so base and derived calls each receive the pointer form they expect.
/// </summary>
public class AECDbDispPropsWall : AECDbDispProps {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after CyneNix upcasts it, together with the ownership flag; this
  /// class then keeps the raw pointer for its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWall_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper alive for the length of any native call that is passed
    // swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsWall obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose can run more than once: after the first pass the handle is zero, so later calls skip
  /// the native delete and only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a re-entrant Dispose on the
        // same wrapper cannot delete the native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // This runs only for an owning wrapper; a non-owning wrapper, such as the second one
          // returned while a transaction is open, leaves the native object alive.
          CyneNix.delete_AECDbDispPropsWall(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so instance methods
        // called afterwards pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class gets its own cleanup pass even when this class had nothing left to release.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast result is wrapped as this type, so a pointer that does not match is handed to
  /// the wrapper helper as returned.
  /// </summary>
  public static AECDbDispPropsWall cast(OdRxObject pObj) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsWall result = null;
    if(memoryTr != null) {
      // Two wrappers share one pointer here: the transaction keeps the owning one and releases the
      // native object when it finishes with it. Disposing the returned wrapper does not delete
      // anything, because its ownership flag is false.
      memoryTr.AddObject(result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, true));
      result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, false);
    } else {
      // With no open transaction the caller owns the result, so disposing it deletes the native
      // object.
      result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, true);
    }
    // The pending-exception check runs only after the wrappers are built, so a failed native call
    // still creates, and with a transaction registers, a wrapper before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning and not registered with any transaction, so
  /// disposing it never releases the native descriptor.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWall_desc(), false);;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of this native instance, which can differ from desc() when the
  /// pointer refers to a derived native type.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)(Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWall_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The generic wrapper helper is called without a target type, so the returned object's managed
  /// type is left to the helper rather than fixed here; the wrapper does not own it.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWall_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership follows the same transaction rule as cast: either the open transaction or the caller
  /// ends up owning the new native object.
  /// </summary>
  public static AECDbDispPropsWall createObject() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_createObject();
    AECDbDispPropsWall result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, true));
      result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, false);
    } else {
      result = (AECDbDispPropsWall)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWall), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the native type code as is, with no mapping on the managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsWall_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsWall_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, so a code with no matching enum member
  /// still passes through as a number.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsWall_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// The writer has no status result; failures reach the caller only as the pending exception
  /// rethrown below.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWall_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an id wrapper under the transaction rule; bCreateIfNotFound is passed through to the
  /// native lookup unchanged.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Calls a separate native entry point rather than supplying a bool here, so no default for the
  /// create flag is chosen on the managed side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same transaction and ownership handling as GetAECDictionary, but keyed by an existing object
  /// instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Like the overload above without the create flag; a distinct native entry point is used.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Static lookup with no instance handle involved; only the database pointer is sent.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The name string is marshalled directly to the native call; any check on it happens natively,
  /// not here.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The overload without a name calls its own native entry point instead of passing a default
  /// string.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Looks up by an existing object and a name; the result follows the same ownership rule as the
  /// database-keyed lookups.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creation returns only an id wrapper; the native object it refers to is not wrapped or owned by
  /// the result.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Unlike the named overload, this one relies on a separate native entry point rather than a
  /// managed default name.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Object-keyed creation; the id wrapper is owned by the open transaction when there is one,
  /// otherwise by the caller.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same as above without the name argument, through its own native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The component is cast to AECDispCompEnt after generic wrapping, so a wrapper of another
  /// managed type would raise InvalidCastException here.
  /// </summary>
  public AECDispCompEnt GetDefectWarningComp() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetDefectWarningComp(swigCPtr);
    AECDispCompEnt result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Virtual, unlike the other component getters, so a subclass can replace how the shrink-wrap
  /// component is obtained.
  /// </summary>
  public virtual AECDispCompEnt GetShrinkWrapBodyComp() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetShrinkWrapBodyComp(swigCPtr);
    AECDispCompEnt result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the native count unchanged; GetBoundaryCompByIndex takes a uint index of the same
  /// type.
  /// </summary>
  public uint GetBoundaryCompCount() {
    uint ret = CyneNix.AECDbDispPropsWall_GetBoundaryCompCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to the native call without any range check on this side; the result follows the
  /// transaction ownership rule.
  /// </summary>
  public AECDispCompEnt GetBoundaryCompByIndex(uint iIndex) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWall_GetBoundaryCompByIndex(swigCPtr, iIndex);
    AECDispCompEnt result = null;
    if(memoryTr != null) {
      memoryTr.AddObject(result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Forwards the database to the native object; the call returns nothing, so errors surface only
  /// as a rethrown pending exception.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsWall_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so the class name can be read before any managed
  /// wrapper for that pointer exists.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Exposes the inherited drawableType through a separately named virtual member that subclasses
    /// can override.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
