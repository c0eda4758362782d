/*
 * Wraps a native display-representation-set dictionary record so managed code can create, cast,
 * query and edit it. Calls go through the raw native pointer held in swigCPtr. Most methods pass
 * that pointer to a matching CyneNix entry point, then check whether the native side left an
 * exception pending and rethrow it before returning. Methods that hand back new native objects or
 * object ids consult the current MemoryTransaction. With one open, an owning wrapper is registered
 * with the transaction and a non-owning one is returned; without one, the caller gets the owning
 * wrapper. Dispose frees the native object only when this wrapper owns it, then zeroes the
 * pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepSet : AECDbDictRecord {
  /// <summary>
  /// Native pointer of this object, held as a HandleRef so the wrapper cannot be collected while a
  /// native call that uses it is still running; Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by the upcast entry point, while this class
  /// keeps the original pointer for its own calls; cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSet(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer rather than a
  /// NullReferenceException being thrown here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both reaching the native
    // delete.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so a repeated or re-entrant
          // Dispose cannot free the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSet(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a second Dispose
        // skips the whole block and only reaches base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts pObj through the native cast entry point and wraps the resulting pointer under the
  /// transaction ownership rule.
  /// </summary>
  public static new AECDbDispRepSet cast(OdRxObject pObj) {
    MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal_ = CyneNix.AECDbDispRepSet_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepSet retVal = null;
    // With a transaction open, the same pointer gets two wrappers: the copy added to mmgr owns the
    // native object, and the returned copy has ownership false, so disposing the returned wrapper
    // does not delete the object the transaction still holds.
    if(mmgr != null) {
      mmgr.AddObject((AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, true));
      retVal = (AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, false);
    }
    else
      retVal = (AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, true);
    // Native errors are recorded in a pending flag rather than thrown across the boundary, so each
    // wrapper must check it right after the native call returns.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the class descriptor, wrapped without ownership so disposing the result never deletes
  /// the native descriptor; no instance is needed.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepSet_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the runtime class of this particular instance, also wrapped without ownership, unlike
  /// desc which describes the static type.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass retVal = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepSet_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Looks up the extension object registered for protocolClass; the generic factory picks the
  /// managed wrapper type and the result is not owned.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject retVal = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSet_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creates a fresh native instance; the returned wrapper follows the same transaction ownership
  /// rule as cast.
  /// </summary>
  public static AECDbDispRepSet createObject() {
    MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal_ = CyneNix.AECDbDispRepSet_createObject();
    AECDbDispRepSet retVal = null;
    if(mmgr != null) {
      mmgr.AddObject((AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, true));
      retVal = (AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, false);
    }
    else
      retVal = (AECDbDispRepSet)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSet), retVal_, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the native type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort retVal = CyneNix.AECDbDispRepSet_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Has no result, so a native failure surfaces only through the pending-exception check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepSet_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from pFiler; a non-success status is returned as an OdResult value,
  /// while a native exception is thrown instead.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult retVal = (OdResult)CyneNix.AECDbDispRepSet_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }
  /// <summary>
  /// Writes this object's fields to pFiler; failures surface only as a thrown pending exception.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSet_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// bCreateIfNotFound is forwarded to the native lookup. The returned id follows the transaction
  /// rule: with a transaction open, an owning copy goes to mmgr and a non-owning copy is returned.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Calls a separate native entry point without the flag, so any default behavior is decided
  /// natively rather than here.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Takes an existing database object instead of a database; its pointer and bCreateIfNotFound are
  /// forwarded as they are.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Flag-less counterpart of the object-based lookup, routed to its own native entry point.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Returns the id of the standard object for pDatabase, wrapped with the same ownership handling
  /// as the other id results.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// strName is marshalled as a managed string to the native name lookup.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Lookup without a name, handled by a separate native overload.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Name-based lookup starting from a database object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Creates a named object in pDatabase and returns its id under the transaction ownership rule.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Creation without a name, forwarded to a separate native overload.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Creation starting from a database object, with a name.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Creation starting from a database object, without a name.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Count of display representations currently held in the native list.
  /// </summary>
  public uint GetDispRepCount() {
    uint retVal = CyneNix.AECDbDispRepSet_GetDispRepCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// iIndex reaches the native side without any bounds check in managed code.
  /// </summary>
  public OdDbObjectId GetDispRepByIndex(uint iIndex) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetDispRepByIndex(swigCPtr, iIndex);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Adds the id to the native list; duplicate handling, if any, happens natively.
  /// </summary>
  public void AddDispRep(OdDbObjectId idDispRep) {
    CyneNix.AECDbDispRepSet_AddDispRep(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the id from the native list; what happens for an id not present is decided natively.
  /// </summary>
  public void RemoveDispRep(OdDbObjectId idDispRep) {
    CyneNix.AECDbDispRepSet_RemoveDispRep(swigCPtr, OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Empties the display-representation list in one native call.
  /// </summary>
  public void ClearDispReps() {
    CyneNix.AECDbDispRepSet_ClearDispReps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count of live sections, kept in a list separate from the display representations.
  /// </summary>
  public uint GetLiveSectionCount() {
    uint retVal = CyneNix.AECDbDispRepSet_GetLiveSectionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// iIndex is passed straight through, as with GetDispRepByIndex.
  /// </summary>
  public OdDbObjectId GetLiveSectionByIndex(uint iIndex) {
        MemoryTransaction mmgr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retVal_ = CyneNix.AECDbDispRepSet_GetLiveSectionByIndex(swigCPtr, iIndex);
        OdDbObjectId retVal = null;
        if(mmgr != null) {
            mmgr.AddObject(new OdDbObjectId(retVal_, true));
            retVal = new OdDbObjectId(retVal_, false);
        }
        else
            retVal = new OdDbObjectId(retVal_, true);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
  }

  /// <summary>
  /// Adds a live-section id to its native list.
  /// </summary>
  public void AddLiveSection(OdDbObjectId idLiveSection) {
    CyneNix.AECDbDispRepSet_AddLiveSection(swigCPtr, OdDbObjectId.getCPtr(idLiveSection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes a live-section id from its native list.
  /// </summary>
  public void RemoveLiveSection(OdDbObjectId idLiveSection) {
    CyneNix.AECDbDispRepSet_RemoveLiveSection(swigCPtr, OdDbObjectId.getCPtr(idLiveSection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Empties the live-section list without touching the display representations.
  /// </summary>
  public void ClearLiveSections() {
    CyneNix.AECDbDispRepSet_ClearLiveSections(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller creates and owns aResult; the native side writes the matching ids into it, so the
  /// vector must stay alive until the call returns.
  /// </summary>
  public void GetDispRepsByObject(OdDbObjectId idObj, StdVectorOdDbObjectId aResult) {
    CyneNix.AECDbDispRepSet_GetDispRepsByObject(swigCPtr, OdDbObjectId.getCPtr(idObj), StdVectorOdDbObjectId.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as GetDispRepsByObject but takes the object itself, so it works with an object rather
  /// than an id.
  /// </summary>
  public void GetDispRepsByStandaloneObject(OdDbObject pObj, StdVectorOdDbObjectId aResult) {
    CyneNix.AECDbDispRepSet_GetDispRepsByStandaloneObject(swigCPtr, OdDbObject.getCPtr(pObj), StdVectorOdDbObjectId.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and declared with new, so a lookup through this type asks the native side for this
  /// class's real name from a raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string retVal = CyneNix.AECDbDispRepSet_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Forwards to the inherited drawableType so a derived class can override the result.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
