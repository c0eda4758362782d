/*
 * Wraps a native object of this class behind a handle and forwards each member to a matching
 * static entry point on CyneNix, passing that handle. After every call it checks for an exception
 * the native side left pending and rethrows it in managed code. Native objects and ids that come
 * back are wrapped by one rule: when a MemoryTransaction is current, an owning wrapper goes to the
 * transaction and a non-owning one is returned; otherwise the caller gets the owning wrapper.
 * Dispose deletes the native object at most once, and only when this wrapper owns it. Beyond the
 * lifetime and type-query members, the class exposes get/set pairs for decomposition type, explode
 * result, tag prefix, text styles and heights, nine component getters, and static dictionary and
 * object lookups.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Derives from AECDbDispProps. The base and this class each keep a handle to the same native
/// object, and Dispose clears this class's handle before it calls the base.
/// </summary>
public class AECDbDispPropsSpaceDecomposed : AECDbDispProps {
  /// <summary>
  /// Handle to the native object, passed to every instance call. HandleRef keeps this wrapper
  /// reachable while a native call runs. Dispose sets it to zero, so any later instance call passes
  /// a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// cPtr must point to a native object of this class. cMemoryOwn decides whether Dispose deletes
  /// that object. The base receives the result of the upcast entry point, not cPtr itself, so the
  /// base works with the pointer converted to its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsSpaceDecomposed(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSpaceDecomposed_SWIGUpcast(cPtr), cMemoryOwn) {
    // This wrapper is the HandleRef owner, which stops the garbage collector from finalizing it in
    // the middle of a native call that uses this handle.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsSpaceDecomposed obj) {
    // A null argument gives a zero handle instead of throwing, so the native side receives a null
    // pointer. For example, getCPtr(null).Handle is IntPtr.Zero.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance, so two threads disposing together cannot both reach the delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or never had a pointer. In that case
      // deletion is skipped, but base.Dispose still runs.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a re-entrant or repeated Dispose
          // finds it false and cannot delete twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsSpaceDecomposed(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, because the wrapper
        // must stop referring to it in either case.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs inside the lock on every call, including calls where the handle was already zero, so
      // the base can release its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type through the native cast. A null pObj becomes a zero
  /// handle through getCPtr. The result is wrapped by the transaction ownership rule.
  /// </summary>
  public static AECDbDispPropsSpaceDecomposed cast(OdRxObject pObj) {
    // The current transaction is read before the native call. Whether one exists decides who owns
    // the wrapper created below.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsSpaceDecomposed ret = null;
    if (mt != null) {
      // Two wrappers share one native pointer. The one added to the transaction owns it; the
      // returned one does not. The object's lifetime therefore rests with the transaction, not
      // with the caller's wrapper.
      mt.AddObject(((AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, true)));
      ret = (AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, false);
    } else {
      // With no transaction, the caller's wrapper owns the object, and disposing it deletes the
      // native instance.
      ret = (AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, true);
    }
    // The pending-exception check comes after wrapping. If the native cast failed, the wrappers
    // already exist, and any owning one is already registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the static class descriptor. It is wrapped with ownership false, so disposing the
  /// result never deletes the descriptor.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSpaceDecomposed_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-instance counterpart of desc. It asks the native object for its class through this
  /// wrapper's handle and returns a non-owning wrapper.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSpaceDecomposed_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without a type argument and without ownership, and no transaction is
    // consulted. The caller must not expect Dispose on it to free anything.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsSpaceDecomposed_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance. It follows the same ownership split as cast: the transaction
  /// owns the object if one is current, and the caller owns it otherwise.
  /// </summary>
  public static AECDbDispPropsSpaceDecomposed createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_createObject();
    AECDbDispPropsSpaceDecomposed ret = null;
    if (mt != null) {
      mt.AddObject(((AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, true)));
      ret = (AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, false);
    } else {
      ret = (AECDbDispPropsSpaceDecomposed)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpaceDecomposed), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The ushort comes straight from the native side, and no value is checked or mapped here.
    ushort ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsSpaceDecomposed_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult. A code with no named OdResult
    // member still passes through unchanged.
    int ret = CyneNix.AECDbDispPropsSpaceDecomposed_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer. A null filer reaches the native side as a
    // null pointer.
    CyneNix.AECDbDispPropsSpaceDecomposed_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through to the native lookup. The returned OdDbObjectId wrapper
  /// follows the transaction ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      // The OdDbObjectId wrappers are split the same way as the object wrappers: an owning one for
      // the transaction and a non-owning one for the caller.
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without the flag calls a separate native entry point, so its default behaviour is
  /// decided on the native side, not here.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but it starts from an OdDbObject instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flagless form again calls its own entry point instead of forwarding to the two-argument
  /// overload.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a database. The id is wrapped by the transaction rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled as a string to the native lookup. No null or empty check happens on the
  /// managed side.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a name uses a distinct entry point, so nothing here supplies a name.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetAECObject with a name, but it starts from an OdDbObject instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation counterparts of the lookups. Each returns only an id, wrapped by the transaction
  /// rule.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless creation through its own entry point. Any default name is chosen natively.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation that starts from an OdDbObject, with an explicit name.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation that starts from an OdDbObject, with no name passed.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The first of nine component getters that share one pattern: fetch a native pointer through
  /// this handle, wrap it with the untyped helper, and cast to AECDispCompEnt.
  /// </summary>
  public AECDispCompEnt GetDefectMarkerComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetDefectMarkerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      // The explicit cast throws InvalidCastException if the helper returns an object of another
      // type.
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetDefectMarkerComp, with a different native entry point.
  /// </summary>
  public AECDispCompEnt GetAdditiveEdgeComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAdditiveEdgeComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetSubtractiveEdgeComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetSubtractiveEdgeComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetAdditiveTagComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAdditiveTagComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetSubtractiveTagComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetSubtractiveTagComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetAdditiveHeightComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetAdditiveHeightComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetSubtractiveHeightComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetSubtractiveHeightComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the other component getters.
  /// </summary>
  public AECDispCompEnt GetEdgeDimensionComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetEdgeDimensionComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last of the nine component getters.
  /// </summary>
  public AECDispCompEnt GetHeightDimensionComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetHeightDimensionComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public DecompositionType GetDecompositionType() {
    int ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetDecompositionType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int is cast without a range check. A native value of 5, for example, comes back as an
    // unnamed DecompositionType.
    return (DecompositionType)ret;
  }

  /// <param name="eType">
  ///  See eTriangle=0, eTrapezoid=1, eTriangleOverlap=2 
  /// </param>
  public void SetDecompositionType(DecompositionType eType) {
    // The enum crosses to the native side as its numeric value. For example, eTrapezoid arrives as
    // 1.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetDecompositionType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ExplodeResult GetExplodeResult() {
    int ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetExplodeResult(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // Same unchecked int-to-enum conversion as GetDecompositionType.
    return (ExplodeResult)ret;
  }

  /// <param name="eExplodeResult">
  ///  See eFaces=0, eLines=1 
  /// </param>
  public void SetExplodeResult(ExplodeResult eExplodeResult) {
    // eLines arrives natively as 1, and eFaces as 0.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetExplodeResult(swigCPtr, (int)eExplodeResult);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetTagPrefix() {
    // The string is marshalled back from the native side, and no trimming or null substitution
    // happens here.
    string ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetTagPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTagPrefix(string strPrefix) {
    // strPrefix is passed as is. Null or empty input gets no managed-side check.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetTagPrefix(swigCPtr, strPrefix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetTagTextStyle() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the id of the text style for tags. The id is wrapped by the transaction ownership
    // rule.
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetTagTextStyle(swigCPtr);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTagTextStyle(OdDbObjectId idTextStyle) {
    // A null idTextStyle becomes a zero handle through getCPtr before it reaches the native
    // setter.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetTagTextStyle(swigCPtr, OdDbObjectId.getCPtr(idTextStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The dimension counterpart of GetTagTextStyle, with the same id wrapping.
  /// </summary>
  public OdDbObjectId GetDimensionTextStyle() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsSpaceDecomposed_GetDimensionTextStyle(swigCPtr);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    } else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same null-to-zero-handle conversion as SetTagTextStyle.
  /// </summary>
  public void SetDimensionTextStyle(OdDbObjectId idTextStyle) {
    CyneNix.AECDbDispPropsSpaceDecomposed_SetDimensionTextStyle(swigCPtr, OdDbObjectId.getCPtr(idTextStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTagHeight() {
    // The double comes back unchanged from the native side.
    double ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetTagHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTagHeight(double dHeight) {
    // No sign or range check is made here. Zero or negative heights reach the native side as
    // given.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetTagHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDimensionHeight() {
    // Dimension counterpart of GetTagHeight.
    double ret = CyneNix.AECDbDispPropsSpaceDecomposed_GetDimensionHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDimensionHeight(double dHeight) {
    // The same unchecked pass-through as SetTagHeight.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetDimensionHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(OdDbDatabase pDb) {
    // Overrides the base version so the native call goes through this class's entry point with
    // this handle.
    CyneNix.AECDbDispPropsSpaceDecomposed_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can be asked about an object before any
  /// wrapper for it exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsSpaceDecomposed_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType. Because it is virtual, a subclass can replace the result without
  /// touching drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// The explicit values are exactly what the setter sends natively. Renumbering a member would
  /// change what the native side receives.
  /// </summary>
  public enum DecompositionType {
    eTriangle = 0,
    eTrapezoid = 1,
    eTriangleOverlap = 2 
  }

  /// <summary>
  /// The same rule applies: the numeric values cross the native boundary as ints, so they must stay
  /// as numbered.
  /// </summary>
  public enum ExplodeResult {
    eFaces = 0,
    eLines = 1 
  }

}

}
