/*
 * Wraps a native architectural database-variables object. Each instance holds a handle to that
 * object, and each getter or setter forwards one call to a CyneNix entry point. After the call it
 * turns any exception the native side left pending into a managed throw. Factory methods check the
 * MemoryTransaction current at call time to decide who frees the native result: with a transaction
 * open, an owning wrapper goes to the transaction and the caller gets a non-owning one. The nested
 * WallDisplay type wraps a separate native flag block that is read and written as a unit through
 * GetWallDisplayFlags and SetWallDisplayFlags, and every enum setting crosses the boundary as an
 * int cast.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps its own typed handle alongside the one its base class receives. Disposal calls
/// delete_AECDbVarsArchBase at most once, and only while the ownership flag swigCMemOwn is set.
/// </summary>
public class AECDbVarsArchBase : AECDbVars {
  /// <summary>
  /// Handle to the object as this derived type. The base receives a separately upcast pointer, so
  /// the two handles may hold different values; Dispose clears this one first and then calls
  /// base.Dispose for the other.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The constructor runs cPtr through AECDbVarsArchBase_SWIGUpcast before the base sees it and
  /// passes cMemoryOwn to the base. The single swigCMemOwn flag that Dispose reads therefore
  /// governs ownership of the whole native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbVarsArchBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbVarsArchBase_SWIGUpcast(cPtr), cMemoryOwn) {
    // Stores cPtr itself, not the upcast value, with this wrapper as the HandleRef owner. That
    // keeps the wrapper reachable for the GC while a native call using the handle is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a handle with IntPtr.Zero for a null argument instead of throwing. Every method that
  /// passes a wrapper through getCPtr therefore hands native code a null pointer when given null.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbVarsArchBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this). On the first call for an owning wrapper, the handle is non-zero and
  /// swigCMemOwn is true, so the flag is cleared, the native object is deleted and the handle is
  /// zeroed. A second call finds a zero handle and goes straight to base.Dispose. A non-owning
  /// wrapper only has its handle zeroed, and the native object is left alive.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete call means a repeated or re-entrant Dispose sees
          // false and cannot delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbVarsArchBase(swigCPtr);
        }
        // A zero handle marks this wrapper as released. Any later forwarding call would pass a
        // null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached for owning, non-owning and already released wrappers alike, so the base always
      // gets the chance to clear its own upcast handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type through the native cast and wraps the pointer with
  /// odrxCreateObjectInternalUniversal. With a transaction open, two wrappers are made over the
  /// same cPtr: the owning one goes to the transaction and the non-owning one is returned, so
  /// disposing the returned value never deletes the native object. With no transaction, the
  /// returned wrapper owns it.
  /// </summary>
  public
  new
  static AECDbVarsArchBase cast(Teigha.Core.OdRxObject pObj) {
    // Read before the native call, so the ownership choice follows whichever transaction is
    // current at the moment cast is invoked.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj reaches the native cast as a zero pointer through OdRxObject.getCPtr.
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbVarsArchBase ret;
    if(memoryTransaction != null) {
      // The owning wrapper goes only into the transaction through AddObject; the caller never
      // receives a reference to it.
      memoryTransaction.AddObject((AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, true));
      ret = (AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, false);
    } else {
      ret = (AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, true);
    }
    // Checked after both wrappers exist. If the native cast left an exception pending, the
    // transaction already holds the owning wrapper when the throw happens.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of this type's class descriptor. It is wrapped with the ownership argument
  /// false, unlike the owning branch of createObject, and there is no transaction branch.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsArchBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-instance counterpart of desc: asks the native object behind swigCPtr for its runtime
  /// class, again wrapped without ownership.
  /// </summary>
  public
  override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsArchBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// protocolClass goes through getCPtr, so null is sent as a zero pointer. The result is built by
  /// the untyped odrxCreateObjectInternal and is declared only as OdRxObject.
  /// </summary>
  public
  override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbVarsArchBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, but the pointer comes from a new native instance. For example,
  /// inside a transaction one call yields two wrappers over one pointer, and only the one held by
  /// the transaction owns it.
  /// </summary>
  public static AECDbVarsArchBase createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_createObject();
    AECDbVarsArchBase ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, true));
      ret = (AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, false);
    } else {
      ret = (AECDbVarsArchBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsArchBase), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code returned as ushort, so any value falls in 0 to 65535.
  /// </summary>
  public
  override ushort GetAECType() {
    ushort ret = CyneNix.AECDbVarsArchBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A single forwarding call with no result; the only effect visible here is a possible throw from
  /// a pending native exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbVarsArchBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the filer's handle, and a null filer is sent as a zero pointer. The
  /// native result is cast to OdResult without a range check.
  /// </summary>
  public
  override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbVarsArchBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through the same filer-handle path. It returns nothing, so failure can surface only as
  /// a pending native exception.
  /// </summary>
  public
  override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbVarsArchBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up a dictionary id for the database and forwards bCreateIfNotFound unchanged. The
  /// returned OdDbObjectId follows the transaction rule: with one open, an owning id over cPtr is
  /// added to it and a non-owning id over the same pointer is returned.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has no flag and calls its own entry point, GetAECDictionary__SWIG_1. Any default
  /// used is chosen on the native side, not by this wrapper passing a constant.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an OdDbObject instead of a database. A null pObject is sent as a zero pointer, and the
  /// id ownership handling matches GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flagless Ext variant, again routed to a separate entry point rather than to the
  /// two-argument overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only a database-based form exists. The id wrapper is split between transaction and caller
  /// exactly as in the dictionary helpers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed as a managed string to the native call. The overload without a name uses a
  /// different entry point rather than forwarding an empty or default string.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less lookup; whatever object it selects is decided by GetAECObject__SWIG_1 alone.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The object-based lookup has only this named form, while CreateAECObjectExt below also offers a
  /// name-less overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same parameters as GetAECObject but forwarded to the Create entry points. Each id-returning
  /// helper repeats the transaction branch inline, so a change to ownership handling must be made
  /// in every one of them.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less create on a database; same id ownership split.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based create with a name; a null pObject or strName is passed through as given.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based create without a name, using its own entry point CreateAECObjectExt__SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbVarsArchBase_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret;
    if(memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Members take C#'s default values 0 and 1. SetWallDimensionMode sends (int)eMode, so
  /// eToOuterFrame goes down as 1. Reordering the members would change which native value each name
  /// stands for.
  /// </summary>
  public enum WallDimensionMode {
    eToCenter,
    eToOuterFrame
  }

  /// <summary>
  /// The native value is cast straight to the enum: 0 gives eToCenter and 1 gives eToOuterFrame.
  /// Any other integer yields an unnamed enum value rather than an exception.
  /// </summary>
  public WallDimensionMode GetWallDimensionMode() {
    WallDimensionMode ret = (WallDimensionMode)CyneNix.AECDbVarsArchBase_GetWallDimensionMode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWallDimensionMode(WallDimensionMode eMode) {
    CyneNix.AECDbVarsArchBase_SetWallDimensionMode(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Doubles pass through unchanged in both directions, and the setter does no range check, so a
  /// negative or NaN radius reaches native code as given.
  /// </summary>
  public double GetDefaultCleanupRadius() {
    double ret = CyneNix.AECDbVarsArchBase_GetDefaultCleanupRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultCleanupRadius(double dRadius) {
    CyneNix.AECDbVarsArchBase_SetDefaultCleanupRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Autosnap radius pair, same pass-through with no managed validation.
  /// </summary>
  public double GetAutosnapRadius() {
    double ret = CyneNix.AECDbVarsArchBase_GetAutosnapRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutosnapRadius(double dRadius) {
    CyneNix.AECDbVarsArchBase_SetAutosnapRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Boolean settings come in Is/SetIs pairs. Each read goes to native code, and no value is cached
  /// in the wrapper.
  /// </summary>
  public bool IsUseCenterLineAsGraphLine() {
    bool ret = CyneNix.AECDbVarsArchBase_IsUseCenterLineAsGraphLine(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseCenterLineAsGraphLine(bool bCenterLineAsGraphLine) {
    CyneNix.AECDbVarsArchBase_SetIsUseCenterLineAsGraphLine(swigCPtr, bCenterLineAsGraphLine);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Controls one autosnap case; the grid-edited case below is a separate setting with its own pair
  /// of calls.
  /// </summary>
  public bool IsAutosnapWallBaselines() {
    bool ret = CyneNix.AECDbVarsArchBase_IsAutosnapWallBaselines(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutosnapWallBaselines(bool bAutosnap) {
    CyneNix.AECDbVarsArchBase_SetIsAutosnapWallBaselines(swigCPtr, bAutosnap);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Independent of IsAutosnapWallBaselines; setting one does not touch the other at this level.
  /// </summary>
  public bool IsAutosnapGridEditedBaselines() {
    bool ret = CyneNix.AECDbVarsArchBase_IsAutosnapGridEditedBaselines(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutosnapGridEditedBaselines(bool bAutosnap) {
    CyneNix.AECDbVarsArchBase_SetIsAutosnapGridEditedBaselines(swigCPtr, bAutosnap);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A nested flag block with its own lifetime, separate from the outer object. It owns native
  /// memory only when built by the parameterless constructor; GetWallDisplayFlags wraps its result
  /// without ownership.
  /// </summary>
  public class WallDisplay : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    /// <summary>
    /// Guards the delete in Dispose(bool). The handle and flag are rechecked inside the lock, so
    /// two threads disposing at once perform the delete at most once.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// Only stores the flag and the handle without any native call. Wrapping a zero pointer is
    /// allowed, and Dispose then does nothing for it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public WallDisplay(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null WallDisplay yields a zero handle, so SetWallDisplayFlags(null) passes a null pointer
    /// to native code.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(WallDisplay obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Lets an owning WallDisplay that was never disposed still free its native block when the GC
    /// finalizes it.
    /// </summary>
    ~WallDisplay() {
      Dispose(false);
    }

    /// <summary>
    /// After an explicit dispose, the finalizer is suppressed so it does not run the same path
    /// again.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// For an owning wrapper on its first call, the outer check passes, the lock is taken, the
    /// recheck finds a non-zero handle and a set flag, the flag is cleared and the block is
    /// deleted; the handle is then zeroed. Later calls find a zero handle and skip everything. The
    /// disposing argument is never read, so explicit disposal and finalization take the same path.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDbVarsArchBase_WallDisplay(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Each flag property reads or writes one field of the native block through the handle, and no
    /// managed copy is kept. Two reads can therefore differ if the native value changes between
    /// them.
    /// </summary>
    public bool m_bNeverCleanupWallIntersections {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverCleanupWallIntersections_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverCleanupWallIntersections_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same direct native access. After Dispose the handle is zero, and a get or set sends a null
    /// pointer.
    /// </summary>
    public bool m_bNeverHatchWallComponents {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverHatchWallComponents_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverHatchWallComponents_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// One of the six independent booleans in the block; changing it leaves the other five
    /// untouched.
    /// </summary>
    public bool m_bNeverShrinkWrap {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverShrinkWrap_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverShrinkWrap_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Forwarded per access like the others; a pending native exception on set stops before any
    /// further property is written.
    /// </summary>
    public bool m_bNeverDoInterference {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverDoInterference_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverDoInterference_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read and written individually, although SetWallDisplayFlags later sends the whole block as
    /// one handle.
    /// </summary>
    public bool m_bNeverDisplayAboveOrBelowCutPlane {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverDisplayAboveOrBelowCutPlane_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bNeverDisplayAboveOrBelowCutPlane_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Last flag in the block. Setting all six one by one costs twelve native round trips if each
    /// is also read back.
    /// </summary>
    public bool m_bDoNotCutOpenings {
      set {
        CyneNix.AECDbVarsArchBase_WallDisplay_m_bDoNotCutOpenings_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        bool ret = CyneNix.AECDbVarsArchBase_WallDisplay_m_bDoNotCutOpenings_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native block and takes ownership. The pending-exception check runs after the
    /// wrapper exists, so if it throws, the half-built wrapper still owns the block and its
    /// finalizer deletes it.
    /// </summary>
    public WallDisplay() : this(CyneNix.new_AECDbVarsArchBase_WallDisplay(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Wraps the native result with ownership false, so Dispose on the returned object never calls
  /// delete. To change settings, a caller can edit properties on a WallDisplay and pass it to
  /// SetWallDisplayFlags.
  /// </summary>
  public WallDisplay GetWallDisplayFlags() {
    WallDisplay ret = new WallDisplay(CyneNix.AECDbVarsArchBase_GetWallDisplayFlags(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the handle. A disposed WallDisplay has a zero handle and so behaves like null here.
  /// </summary>
  public void SetWallDisplayFlags(WallDisplay sWallDisplay) {
    CyneNix.AECDbVarsArchBase_SetWallDisplayFlags(swigCPtr, WallDisplay.getCPtr(sWallDisplay));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Space and boundary defaults are plain double pairs forwarded without checks; the ceiling pair
  /// below lists its setter first, which has no effect on behaviour.
  /// </summary>
  public double GetDefaultSpaceHeightAboveCeiling() {
    double ret = CyneNix.AECDbVarsArchBase_GetDefaultSpaceHeightAboveCeiling(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultSpaceHeightAboveCeiling(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetDefaultSpaceHeightAboveCeiling(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Floor boundary thickness pair; any sign or magnitude is passed to native code as given.
  /// </summary>
  public double GetDefaultFloorBoundaryThickness() {
    double ret = CyneNix.AECDbVarsArchBase_GetDefaultFloorBoundaryThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultFloorBoundaryThickness(double dThickness) {
    CyneNix.AECDbVarsArchBase_SetDefaultFloorBoundaryThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Setter for ceiling boundary thickness, declared before its getter.
  /// </summary>
  public void SetDefaultCeilingBoundaryThickness(double dThickness) {
    CyneNix.AECDbVarsArchBase_SetDefaultCeilingBoundaryThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDefaultCeilingBoundaryThickness() {
    double ret = CyneNix.AECDbVarsArchBase_GetDefaultCeilingBoundaryThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Three railing height pairs follow the same pattern. The wrapper does not enforce any ordering
  /// between handrail, guardrail and bottom rail heights.
  /// </summary>
  public double GetRailingHandrailHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetRailingHandrailHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRailingHandrailHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetRailingHandrailHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guardrail height pair, each call independent of the handrail value.
  /// </summary>
  public double GetRailingGuardrailHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetRailingGuardrailHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRailingGuardrailHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetRailingGuardrailHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Bottom rail height pair; as with the others, each read asks native code again.
  /// </summary>
  public double GetRailingBottomrailHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetRailingBottomrailHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRailingBottomrailHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetRailingBottomrailHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// OpeningMeasureTo is cast from the native value without a range check. Doors and windows keep
  /// separate defaults with separate entry points.
  /// </summary>
  public OpeningMeasureTo GetDefaultDoorMeasureTo() {
    OpeningMeasureTo ret = (OpeningMeasureTo)CyneNix.AECDbVarsArchBase_GetDefaultDoorMeasureTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The door setting is sent as (int)eMeasureTo; the numeric value is whatever OpeningMeasureTo
  /// assigns to that member.
  /// </summary>
  public void SetDefaultDoorMeasureTo(OpeningMeasureTo eMeasureTo) {
    CyneNix.AECDbVarsArchBase_SetDefaultDoorMeasureTo(swigCPtr, (int)eMeasureTo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Window counterpart of the door default; changing one does not change the other here.
  /// </summary>
  public OpeningMeasureTo GetDefaultWindowMeasureTo() {
    OpeningMeasureTo ret = (OpeningMeasureTo)CyneNix.AECDbVarsArchBase_GetDefaultWindowMeasureTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultWindowMeasureTo(OpeningMeasureTo eMeasureTo) {
    CyneNix.AECDbVarsArchBase_SetDefaultWindowMeasureTo(swigCPtr, (int)eMeasureTo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Roof thickness pair, plain double pass-through.
  /// </summary>
  public double GetDefaultRoofThickness() {
    double ret = CyneNix.AECDbVarsArchBase_GetDefaultRoofThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultRoofThickness(double dThickness) {
    CyneNix.AECDbVarsArchBase_SetDefaultRoofThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Boolean stair display setting, read fresh from native code on each call.
  /// </summary>
  public bool IsStairPresentationFormat() {
    bool ret = CyneNix.AECDbVarsArchBase_IsStairPresentationFormat(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsStairPresentationFormat(bool bPresentationFormat) {
    CyneNix.AECDbVarsArchBase_SetIsStairPresentationFormat(swigCPtr, bPresentationFormat);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// eCorners is 0 and eVerticalAlignment is 1 under C#'s default numbering; the setter sends these
  /// ints.
  /// </summary>
  public enum StairNodeOsnap {
    eCorners,
    eVerticalAlignment
  }

  /// <summary>
  /// Any native value other than 0 or 1 becomes an unnamed StairNodeOsnap without an exception.
  /// </summary>
  public StairNodeOsnap GetStairNodeOsnap() {
    StairNodeOsnap ret = (StairNodeOsnap)CyneNix.AECDbVarsArchBase_GetStairNodeOsnap(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairNodeOsnap(StairNodeOsnap eMode) {
    CyneNix.AECDbVarsArchBase_SetStairNodeOsnap(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// eFinishedFloorToFloor is 0 and eRoughFloorToFloor is 1; reordering would swap their meaning
  /// across the boundary.
  /// </summary>
  public enum StairHeightMeasure {
    eFinishedFloorToFloor,
    eRoughFloorToFloor
  }

  public StairHeightMeasure GetStairHeightMeasure() {
    StairHeightMeasure ret = (StairHeightMeasure)CyneNix.AECDbVarsArchBase_GetStairHeightMeasure(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairHeightMeasure(StairHeightMeasure eMode) {
    CyneNix.AECDbVarsArchBase_SetStairHeightMeasure(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Four members numbered 0 to 3. For example, SetUShapeStairAlignment(eTreadToRiser) sends 2, and
  /// a native 3 reads back as eRiserToRiser.
  /// </summary>
  public enum UShapedStairAlignment {
    eFree,
    eTreadToTread,
    eTreadToRiser,
    eRiserToRiser
  }

  public UShapedStairAlignment GetUShapeStairAlignment() {
    UShapedStairAlignment ret = (UShapedStairAlignment)CyneNix.AECDbVarsArchBase_GetUShapeStairAlignment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUShapeStairAlignment(UShapedStairAlignment eAlignment) {
    CyneNix.AECDbVarsArchBase_SetUShapeStairAlignment(swigCPtr, (int)eAlignment);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Offset double pair, independent of the alignment enum at this level.
  /// </summary>
  public double GetUShapeStairOffset() {
    double ret = CyneNix.AECDbVarsArchBase_GetUShapeStairOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUShapeStairOffset(double dOffset) {
    CyneNix.AECDbVarsArchBase_SetUShapeStairOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Numbered 0 to 2, so kSpiralDegreesPerStep is sent as 2. The constraint type, total arc and
  /// per-tread arc are three separate settings, each with its own calls.
  /// </summary>
  public enum SpiralConstraintType {
    kSpiralFreeArc,
    kSpiralTotalDegrees,
    kSpiralDegreesPerStep
  }

  public SpiralConstraintType GetStairSpiralArcConstraint() {
    SpiralConstraintType ret = (SpiralConstraintType)CyneNix.AECDbVarsArchBase_GetStairSpiralArcConstraint(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairSpiralArcConstraint(SpiralConstraintType type) {
    CyneNix.AECDbVarsArchBase_SetStairSpiralArcConstraint(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Total arc value, stored and read without reference to the constraint type.
  /// </summary>
  public double GetStairSpiralArcTotal() {
    double ret = CyneNix.AECDbVarsArchBase_GetStairSpiralArcTotal(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairSpiralArcTotal(double dVal) {
    CyneNix.AECDbVarsArchBase_SetStairSpiralArcTotal(swigCPtr, dVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Per-tread arc value, also independent of the constraint type in this wrapper.
  /// </summary>
  public double GetStairSpiralArcPerTread() {
    double ret = CyneNix.AECDbVarsArchBase_GetStairSpiralArcPerTread(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairSpiralArcPerTread(double dVal) {
    CyneNix.AECDbVarsArchBase_SetStairSpiralArcPerTread(swigCPtr, dVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Spiral radius pair; no positivity check before the value is sent.
  /// </summary>
  public double GetStairSpiralRadius() {
    double ret = CyneNix.AECDbVarsArchBase_GetStairSpiralRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairSpiralRadius(double dRadius) {
    CyneNix.AECDbVarsArchBase_SetStairSpiralRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Min, opt and max slope values each have a riser-height and a tread-depth pair. Managed code
  /// does not check that min ≤ opt ≤ max, and each value is sent on its own call.
  /// </summary>
  public double GetMaxSlopeRiserHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetMaxSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMaxSlopeTreadDepth() {
    double ret = CyneNix.AECDbVarsArchBase_GetMaxSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetMaxSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMaxSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbVarsArchBase_SetMaxSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Optimum slope pairs; setting riser height does not adjust tread depth here.
  /// </summary>
  public double GetOptSlopeRiserHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetOptSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetOptSlopeTreadDepth() {
    double ret = CyneNix.AECDbVarsArchBase_GetOptSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOptSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetOptSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOptSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbVarsArchBase_SetOptSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Minimum slope pairs, forwarded the same way as the max and opt ones.
  /// </summary>
  public double GetMinSlopeRiserHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetMinSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetMinSlopeTreadDepth() {
    double ret = CyneNix.AECDbVarsArchBase_GetMinSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetMinSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMinSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbVarsArchBase_SetMinSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Headroom height pair; a plain double pass-through.
  /// </summary>
  public double GetHeadroomHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetHeadroomHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeadroomHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetHeadroomHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Side clearance pair; the value goes to native code unchanged.
  /// </summary>
  public double GetSideClearance() {
    double ret = CyneNix.AECDbVarsArchBase_GetSideClearance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSideClearance(double dClearence) {
    CyneNix.AECDbVarsArchBase_SetSideClearance(swigCPtr, dClearence);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Numbered 0 to 2 and shared by three settings: the general flight limit and the stair minimum
  /// and maximum limits. The type is stored separately from the riser count and height values.
  /// </summary>
  public enum FlightHeightLimitType {
    eNone,
    eRisers,
    eHeight
  }

  public FlightHeightLimitType GetFlightHeightLimitType() {
    FlightHeightLimitType ret = (FlightHeightLimitType)CyneNix.AECDbVarsArchBase_GetFlightHeightLimitType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlightHeightLimitType(FlightHeightLimitType type) {
    CyneNix.AECDbVarsArchBase_SetFlightHeightLimitType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The riser count is a ushort. Callers holding an int must cast, and an unchecked cast of 70000
  /// wraps to 4464 before it is sent.
  /// </summary>
  public ushort GetFlightHeightLimitRisers() {
    ushort ret = CyneNix.AECDbVarsArchBase_GetFlightHeightLimitRisers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlightHeightLimitRisers(ushort iRisers) {
    CyneNix.AECDbVarsArchBase_SetFlightHeightLimitRisers(swigCPtr, iRisers);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Height form of the flight limit; it is set by its own call and is independent of the riser
  /// count.
  /// </summary>
  public double GetFlightHeightLimitHeight() {
    double ret = CyneNix.AECDbVarsArchBase_GetFlightHeightLimitHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlightHeightLimitHeight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetFlightHeightLimitHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Minimum flight limit type, cast from native code like the general one.
  /// </summary>
  public FlightHeightLimitType GetStairMinFlightLimitType() {
    FlightHeightLimitType ret = (FlightHeightLimitType)CyneNix.AECDbVarsArchBase_GetStairMinFlightLimitType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMinFlightLimitType(FlightHeightLimitType type) {
    CyneNix.AECDbVarsArchBase_SetStairMinFlightLimitType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as ushort, so the minimum tread count cannot exceed 65535.
  /// </summary>
  public ushort GetStairMinTreadsPerFlight() {
    ushort ret = CyneNix.AECDbVarsArchBase_GetStairMinTreadsPerFlight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMinTreadsPerFlight(ushort iRisers) {
    CyneNix.AECDbVarsArchBase_SetStairMinTreadsPerFlight(swigCPtr, iRisers);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Minimum height per flight, a plain double pair.
  /// </summary>
  public double GetStairMinHeightPerFlight() {
    double ret = CyneNix.AECDbVarsArchBase_GetStairMinHeightPerFlight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMinHeightPerFlight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetStairMinHeightPerFlight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maximum flight limit type, sharing FlightHeightLimitType with the minimum and general
  /// settings.
  /// </summary>
  public FlightHeightLimitType GetStairMaxFlightLimitType() {
    FlightHeightLimitType ret = (FlightHeightLimitType)CyneNix.AECDbVarsArchBase_GetStairMaxFlightLimitType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMaxFlightLimitType(FlightHeightLimitType type) {
    CyneNix.AECDbVarsArchBase_SetStairMaxFlightLimitType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maximum tread count, ushort like the minimum; the wrapper does not check it against the
  /// minimum.
  /// </summary>
  public ushort GetStairMaxTreadsPerFlight() {
    ushort ret = CyneNix.AECDbVarsArchBase_GetStairMaxTreadsPerFlight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMaxTreadsPerFlight(ushort iRisers) {
    CyneNix.AECDbVarsArchBase_SetStairMaxTreadsPerFlight(swigCPtr, iRisers);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maximum height per flight; the wrapper does not compare it with the minimum height.
  /// </summary>
  public double GetStairMaxHeightPerFlight() {
    double ret = CyneNix.AECDbVarsArchBase_GetStairMaxHeightPerFlight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStairMaxHeightPerFlight(double dHeight) {
    CyneNix.AECDbVarsArchBase_SetStairMaxHeightPerFlight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A boolean getter named without an Is prefix, paired with SetAutoDetectAdjacencies below.
  /// </summary>
  public bool AutoDetectAdjacencies() {
    bool ret = CyneNix.AECDbVarsArchBase_AutoDetectAdjacencies(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoDetectAdjacencies(bool bAutoDetect) {
    CyneNix.AECDbVarsArchBase_SetAutoDetectAdjacencies(swigCPtr, bAutoDetect);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Warning display flag, read fresh from native code on each call.
  /// </summary>
  public bool DisplayAttachChangesWarnings() {
    bool ret = CyneNix.AECDbVarsArchBase_DisplayAttachChangesWarnings(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDisplayAttachChangesWarnings(bool bDisplay) {
    CyneNix.AECDbVarsArchBase_SetDisplayAttachChangesWarnings(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the adjacency distance. The setter below sends a double without any range check.
  /// </summary>
  public double GetSpaceMaxAutoAdjacencyDist() {
    double ret = CyneNix.AECDbVarsArchBase_GetSpaceMaxAutoAdjacencyDist(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxAutoAdjacencyDist(double dist) {
    CyneNix.AECDbVarsArchBase_SetMaxAutoAdjacencyDist(swigCPtr, dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gap size pair, forwarded unchanged.
  /// </summary>
  public double GetSpaceMaximumGapSize() {
    double ret = CyneNix.AECDbVarsArchBase_GetSpaceMaximumGapSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpaceMaximumGapSize(double dGapSize) {
    CyneNix.AECDbVarsArchBase_SetSpaceMaximumGapSize(swigCPtr, dGapSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string is converted to and from a managed string by the CyneNix call. A null passed to the
  /// setter goes down as given.
  /// </summary>
  public string GetSpaceOffsetStandard() {
    string ret = CyneNix.AECDbVarsArchBase_GetSpaceOffsetStandard(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpaceOffsetStandard(string standard) {
    CyneNix.AECDbVarsArchBase_SetSpaceOffsetStandard(swigCPtr, standard);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw IntPtr rather than a HandleRef, so no wrapper is held alive during the call. It
  /// returns the native object's class name as a string.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbVarsArchBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual forwarder to drawableType(). Overriding it changes only what this method returns,
  /// not what drawableType itself reports.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
