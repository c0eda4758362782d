/*
 * Wraps an unmanaged space-style object behind a managed class, passing each call through a
 * CyneNix entry point with the wrapper's handle. Every wrapper call is followed by a check of
 * CyneNix.SWIGPendingException, so an error raised on the unmanaged side is rethrown as a managed
 * exception before any result reaches the caller. Factory and lookup methods decide who frees the
 * unmanaged object by asking the memory manager for a current transaction: with one open, the
 * transaction owns the object and the caller gets a non-owning view; without one, the returned
 * wrapper owns it. Dispose releases the unmanaged object only when this wrapper holds ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbSpaceStyle : AECDbDictRecord {
  /// <summary>
  /// Handle to the unmanaged object viewed as this derived type; the base class gets its own upcast
  /// pointer from the constructor, so the two may hold different addresses for the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing pointer; cMemoryOwn decides whether Dispose on this wrapper deletes the
  /// unmanaged object, so passing true for a pointer someone else frees would delete it twice.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSpaceStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSpaceStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSpaceStyle obj) {
    // A null wrapper maps to a zero handle, so a null argument reaches the unmanaged call as a
    // null pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the unmanaged object at most once: ownership is cleared before the delete call, and
  /// the handle is reset to zero afterwards, so a second Dispose skips both steps and only reaches
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A non-owning wrapper only forgets its handle here; whoever owns the pointer stays
        // responsible for deleting it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbSpaceStyle(swigCPtr);
        }
        // Zeroing the handle makes later calls through this wrapper pass a null pointer rather
        // than a freed address.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was held, so the base class always gets to release its own
      // state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any wrapped object to this type through the unmanaged cast; the resulting pointer
  /// goes through the same transaction-ownership choice as createObject.
  /// </summary>
  public new static AECDbSpaceStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The cast runs before any wrapper is built, so its pointer is what both the owning and the
    // non-owning wrapper below share.
    IntPtr ret = CyneNix.AECDbSpaceStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbSpaceStyle result = null;
    if(mt != null) {
      // With a transaction open, two wrappers share one pointer: the owning one is handed to the
      // transaction, which frees the object when it ends, and the returned one does not own it, so
      // disposing the result early leaves the object alive.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, true) as AECDbSpaceStyle);
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, false) as AECDbSpaceStyle;
    } else {
      // No transaction: the caller's wrapper owns the pointer and Dispose on it deletes the
      // unmanaged object.
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, true) as AECDbSpaceStyle;
    }
    // The check comes after the wrappers exist, so with a transaction open the owning wrapper is
    // already registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing it never deletes the shared
  /// descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSpaceStyle_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of the wrapped object rather than the static one returned by desc;
  /// the result is likewise non-owning.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSpaceStyle_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an extension object for protocolClass on this instance; the result is wrapped without
  /// ownership and without a transaction, unlike the factory methods.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSpaceStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh unmanaged instance; ownership follows the transaction rule, so with a
  /// transaction open the object lives until the transaction ends even if the returned wrapper is
  /// disposed.
  /// </summary>
  public new static AECDbSpaceStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_createObject();
    AECDbSpaceStyle result = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, true) as AECDbSpaceStyle);
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, false) as AECDbSpaceStyle;
    } else {
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSpaceStyle), ret, true) as AECDbSpaceStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The ushort type code is passed back as the unmanaged call returned it, with no mapping on this
  /// side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbSpaceStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbSpaceStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The unmanaged call returns a plain int, which is cast to OdResult; a value with no matching
  /// enum member still comes back as that number rather than failing.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbSpaceStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer handle; a null filer becomes a zero handle via getCPtr rather than an
  /// ArgumentNullException here.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbSpaceStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dictionary lookup by database; bCreateIfNotFound is handed straight to the unmanaged call, and
  /// the returned id follows the same transaction-ownership rule as the object factories.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      // The id wrapper owned by the transaction and the one returned share a pointer, so the
      // returned id is only valid while the transaction is open.
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Reaches a separate entry point without the create flag; what that entry point does when the
  /// dictionary is absent is decided on the unmanaged side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary but starting from an object rather than a database; the flag
  /// and ownership handling match the database overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Flag-less form of the object-based lookup, calling its own entry point rather than forwarding
  /// to the two-argument overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the id for the database's standard style through the transaction-ownership rule used
  /// by every static lookup here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// strName is marshalled as given; a null or unmatched name is resolved by the unmanaged call,
  /// not checked here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The name-less overload uses its own entry point instead of calling the named one with a
  /// default string.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Object-based lookup by name; only a two-argument form exists, unlike the database-based
  /// lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creates a named style in the database and returns its id; ownership of the id wrapper follows
  /// the open transaction, if any.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creates a style without a name argument through a separate entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Object-based create by name; the object is converted with OdDbObject.getCPtr, so a null object
  /// arrives as a zero handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Object-based create without a name, again through its own entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The area, length, width and offset getters and setters that follow each pass a double straight
  /// through, with no range or ordering check on this side; for example SetMinArea(50) after
  /// SetMaxArea(20) is forwarded unchanged.
  /// </summary>
  public double GetTargetArea() {
    double ret = CyneNix.AECDbSpaceStyle_GetTargetArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the value on the unmanaged object at once; nothing is cached in this wrapper, so
  /// GetTargetArea always rereads it.
  /// </summary>
  public void SetTargetArea(double dArea) {
    CyneNix.AECDbSpaceStyle_SetTargetArea(swigCPtr, dArea);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMinArea() {
    double ret = CyneNix.AECDbSpaceStyle_GetMinArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No comparison with the maximum or target area happens here, so any ordering between them must
  /// come from the caller or the unmanaged code.
  /// </summary>
  public void SetMinArea(double dArea) {
    CyneNix.AECDbSpaceStyle_SetMinArea(swigCPtr, dArea);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxArea() {
    double ret = CyneNix.AECDbSpaceStyle_GetMaxArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxArea(double dArea) {
    CyneNix.AECDbSpaceStyle_SetMaxArea(swigCPtr, dArea);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Length values, like the area values, are read fresh from the unmanaged object on every call.
  /// </summary>
  public double GetTargetLength() {
    double ret = CyneNix.AECDbSpaceStyle_GetTargetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetLength(double dLength) {
    CyneNix.AECDbSpaceStyle_SetTargetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMinLength() {
    double ret = CyneNix.AECDbSpaceStyle_GetMinLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero or negative length is forwarded as is; the wrapper adds no validation.
  /// </summary>
  public void SetMinLength(double dLength) {
    CyneNix.AECDbSpaceStyle_SetMinLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxLength() {
    double ret = CyneNix.AECDbSpaceStyle_GetMaxLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxLength(double dLength) {
    CyneNix.AECDbSpaceStyle_SetMaxLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Width getters and setters follow the same pass-through pattern as the area and length pairs.
  /// </summary>
  public double GetTargetWidth() {
    double ret = CyneNix.AECDbSpaceStyle_GetTargetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetWidth(double dWidth) {
    CyneNix.AECDbSpaceStyle_SetTargetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMinWidth() {
    double ret = CyneNix.AECDbSpaceStyle_GetMinWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the width unchanged; any check against the maximum or target width is not made in
  /// this wrapper.
  /// </summary>
  public void SetMinWidth(double dWidth) {
    CyneNix.AECDbSpaceStyle_SetMinWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxWidth() {
    double ret = CyneNix.AECDbSpaceStyle_GetMaxWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxWidth(double dWidth) {
    CyneNix.AECDbSpaceStyle_SetMaxWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three offsets are separate stored values; setting one does not change the others here.
  /// </summary>
  public double GetGrossOffset() {
    double ret = CyneNix.AECDbSpaceStyle_GetGrossOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGrossOffset(double dOffset) {
    CyneNix.AECDbSpaceStyle_SetGrossOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetUsableOffset() {
    double ret = CyneNix.AECDbSpaceStyle_GetUsableOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the offset through unchanged; a negative value is not rejected on this side.
  /// </summary>
  public void SetUsableOffset(double dOffset) {
    CyneNix.AECDbSpaceStyle_SetUsableOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetNetOffset() {
    double ret = CyneNix.AECDbSpaceStyle_GetNetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other setters, the only post-call step is the pending-exception check, so a rejected
  /// value surfaces as an exception.
  /// </summary>
  public void SetNetOffset(double dOffset) {
    CyneNix.AECDbSpaceStyle_SetNetOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the static id lookups, the returned id is always non-owning and never registered with a
  /// transaction, so disposing it never frees the unmanaged id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetFloorMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSpaceStyle_GetFloorMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is converted with getCPtr, so passing null sends a zero handle to the unmanaged setter.
  /// </summary>
  public void SetFloorMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbSpaceStyle_SetFloorMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same non-owning id handling as GetFloorMaterial, regardless of whether a transaction is open.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCeilingMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSpaceStyle_GetCeilingMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the ceiling material id through getCPtr; null becomes a zero handle.
  /// </summary>
  public void SetCeilingMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbSpaceStyle_SetCeilingMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the material getters, this id goes through the transaction-ownership rule, so with a
  /// transaction open the returned id depends on that transaction staying alive.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetNameDefinition() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSpaceStyle_GetNameDefinition(swigCPtr);
    Teigha.TD.OdDbObjectId result = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Sets the name definition id by passing its handle through unchanged; GetNameDefinition reads
  /// the same value back.
  /// </summary>
  public void SetNameDefitition(Teigha.TD.OdDbObjectId idNameDefinition) {
    CyneNix.AECDbSpaceStyle_SetNameDefitition(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNameDefinition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so the class name can be read before any wrapper of the right
  /// type exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSpaceStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType and returns its value unchanged.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
