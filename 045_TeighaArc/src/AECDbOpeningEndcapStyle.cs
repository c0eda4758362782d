/*
 * Wraps a native opening endcap style object, held by pointer, and forwards most calls to CyneNix
 * native entry points, rethrowing any exception the native side left pending. Methods that return
 * a new object or object id check the memory manager's current transaction. When one exists, an
 * owning wrapper goes to the transaction and a non-owning wrapper over the same pointer goes to
 * the caller; otherwise the caller gets the owning wrapper. Dispose deletes the native object only
 * while this wrapper owns it. The four endcap slots (start jamb, end jamb, head and sill) are each
 * read and written as object ids.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// The base class receives the pointer after native upcasting, while this class keeps the original
/// pointer for its own native calls, so the two may hold different addresses for the same object.
/// </summary>
public class AECDbOpeningEndcapStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer passed to every native call in this class; Dispose resets it to IntPtr.Zero, and that
  /// zero is what makes a second Dispose skip the delete.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbOpeningEndcapStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbOpeningEndcapStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbOpeningEndcapStyle obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper throwing a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so repeated
  /// or concurrent disposes delete at most once; base.Dispose runs on every call, even when the
  /// handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance serializes Dispose calls that reach this wrapper from different
    // threads.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbOpeningEndcapStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Runs the native cast on pObj's pointer; a null pObj reaches native code as a zero handle.
  /// </summary>
  public static AECDbOpeningEndcapStyle cast(OdRxObject pObj) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbOpeningEndcapStyle ret = null;
    if(txT != null) {
      // Two wrappers share one pointer: the transaction's copy owns it and the returned one does
      // not, so disposing the returned wrapper leaves deletion to the transaction's copy.
      txT.AddObject((AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, true));
      ret = (AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, false);
    }
    else ret = (AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, true);
    // The check comes after wrapping, so a native failure still builds the wrappers (and may
    // register one with the transaction) before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Wrapped with ownership false, so disposing the returned class descriptor never deletes the
    // native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbOpeningEndcapStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance counterpart of desc: the native side answers for this object's own pointer rather
  /// than statically.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbOpeningEndcapStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped creation helper, so the returned wrapper's type comes from the native
    // object rather than a fixed type; it does not own the result.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbOpeningEndcapStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance and wraps it with the same transaction ownership split as
  /// cast.
  /// </summary>
  public static AECDbOpeningEndcapStyle createObject() {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_createObject();
    AECDbOpeningEndcapStyle ret = null;
    if(txT != null) {
      txT.AddObject((AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, true));
      ret = (AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, false);
    }
    else ret = (AECDbOpeningEndcapStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningEndcapStyle), tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbOpeningEndcapStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards this object's pointer to the native referenceModule entry and returns nothing.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbOpeningEndcapStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast straight to OdResult with no check that the value is a defined
  /// member.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbOpeningEndcapStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer; unlike dxfInFields, no status comes back, so only a
  /// pending native exception signals failure.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbOpeningEndcapStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through to native code; the returned id wrapper follows the
  /// transaction ownership split.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload without the create flag, so whether a missing dictionary is
  /// created is decided natively, not here.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ext variants locate the dictionary from an existing object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless Ext overload; like the database form, it leaves the create behaviour to its own
  /// native entry.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the standard style object in pDatabase and returns its id, wrapped under the
  /// transaction ownership split.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshaled as a .NET string to the native lookup; the id comes back wrapped as
  /// elsewhere.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless overload calling its own native entry, so any default name is chosen natively.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks the name up relative to pObject instead of a database; this form has a single overload.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named style object in pDatabase and returns its id.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation without a name; naming is left to the native overload.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates the object relative to pObject, using strName.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless form of the object-relative creation.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the id stored for the start jamb slot; each call wraps a new id, under transaction
  /// ownership when a transaction is active.
  /// </summary>
  public OdDbObjectId GetStartJambEndcap() {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetStartJambEndcap(swigCPtr);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the id's pointer to native code; a null idEndcap arrives there as a zero handle.
  /// </summary>
  public void SetStartJambEndcap(OdDbObjectId idEndcap) {
    CyneNix.AECDbOpeningEndcapStyle_SetStartJambEndcap(swigCPtr, OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as GetStartJambEndcap, for the end jamb slot.
  /// </summary>
  public OdDbObjectId GetEndJambEndcap() {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetEndJambEndcap(swigCPtr);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the end jamb slot; null maps to a zero handle as in SetStartJambEndcap.
  /// </summary>
  public void SetEndJambEndcap(OdDbObjectId idEndcap) {
    CyneNix.AECDbOpeningEndcapStyle_SetEndJambEndcap(swigCPtr, OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the head slot id, wrapped like the other endcap getters.
  /// </summary>
  public OdDbObjectId GetHeadEndcap() {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetHeadEndcap(swigCPtr);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the head slot; the id wrapper is not kept by this object.
  /// </summary>
  public void SetHeadEndcap(OdDbObjectId idEndcap) {
    CyneNix.AECDbOpeningEndcapStyle_SetHeadEndcap(swigCPtr, OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the sill slot id, wrapped like the other endcap getters.
  /// </summary>
  public OdDbObjectId GetSillEndcap() {
    MemoryTransaction txT = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbOpeningEndcapStyle_GetSillEndcap(swigCPtr);
    OdDbObjectId ret = null;
    if(txT != null) {
      txT.AddObject(new OdDbObjectId(tmp, true));
      ret = new OdDbObjectId(tmp, false);
    }
    else ret = new OdDbObjectId(tmp, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the sill slot, the last of the four endcap setters.
  /// </summary>
  public void SetSillEndcap(OdDbObjectId idEndcap) {
    CyneNix.AECDbOpeningEndcapStyle_SetSillEndcap(swigCPtr, OdDbObjectId.getCPtr(idEndcap));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so the native class name can be read before any wrapper exists
  /// for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbOpeningEndcapStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Virtual forwarder to the inherited drawableType; overriding it changes only this entry point,
  /// not drawableType itself.
  /// </summary>
  virtual public OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
