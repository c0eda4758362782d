/*
 * Exposes a native stair plan display-properties object to .NET through the Teigha.Arc wrapper
 * layer, where each member forwards to a matching CyneNix entry point using the native pointer
 * held in swigCPtr. After each native call the code checks CyneNix.SWIGPendingException and
 * rethrows any recorded exception before returning. The factory-style members (cast, createObject
 * and the OdDbObjectId lookups) share one ownership rule: when a MemoryManager transaction is
 * current, an owning wrapper is registered with it and the caller gets a second, non-owning
 * wrapper over the same pointer. Dispose releases the native object only while this wrapper still
 * owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsStairPlanOverlapping : Teigha.Arc.AECDbDispPropsStairPlan {
  /// <summary>
  /// Native pointer of this object in its own type, used for every instance call here; it is reset
  /// to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsStairPlanOverlapping(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsStairPlanOverlapping_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsStairPlanOverlapping obj) {
    // A null argument yields a zero handle, so native calls made with it receive a null pointer
    // rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so two threads disposing the same wrapper cannot both reach the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose cannot
          // delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsStairPlanOverlapping(swigCPtr);
        }
        // Resetting the handle makes later Dispose calls skip this block; base.Dispose still runs
        // each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispPropsStairPlanOverlapping cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call so the new wrapper can be registered with it.
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsStairPlanOverlapping ret_ = null;
    if(mt_ != null) {
      // With an active transaction, the owning wrapper goes to the transaction and the returned
      // wrapper is created with ownership false, so disposing the result does not delete the
      // native object. Both wrappers are built before the pending-exception check below, so if it
      // throws, the transaction already holds one.
      mt_.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, true) as AECDbDispPropsStairPlanOverlapping);
      ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, false) as AECDbDispPropsStairPlanOverlapping;
    } else {
      // Without a transaction the caller receives the only wrapper and it owns the native object.
      ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, true) as AECDbDispPropsStairPlanOverlapping;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor wrapper is created with ownership false, so disposing it leaves the
    // native descriptor in place; the same holds for isA.
    Teigha.Core.OdRxClass ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlanOverlapping_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlanOverlapping_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike cast, this uses the untyped creation helper, so the returned wrapper's runtime type
    // comes from that helper, and it never owns the native result.
    Teigha.Core.OdRxObject ret_ = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsStairPlanOverlapping_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-dependent ownership split
  /// as cast.
  /// </summary>
  public static AECDbDispPropsStairPlanOverlapping createObject() {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_createObject();
    AECDbDispPropsStairPlanOverlapping ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, true) as AECDbDispPropsStairPlanOverlapping);
      ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, false) as AECDbDispPropsStairPlanOverlapping;
    } else {
      ret_ = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanOverlapping), ptr_, true) as AECDbDispPropsStairPlanOverlapping;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public override ushort GetAECType() {
    ushort ret_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Hides the base member with new, so the call resolves against the static type of the reference
  /// used.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsStairPlanOverlapping_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult after the pending-exception
    // check, with no range check on the value.
    int ret_ = CyneNix.AECDbDispPropsStairPlanOverlapping_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret_;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsStairPlanOverlapping_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each OdDbObjectId-returning method below follows one pattern: call the native entry point,
  /// wrap the returned pointer, and, if a transaction is current, give an owning wrapper to the
  /// transaction while returning a non-owning one.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// This overload calls a separate native entry point instead of passing a value for
  /// bCreateIfNotFound, so its behaviour for that case is decided natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Takes a database object rather than a database; the Ext variants below follow the same pairing
  /// as their database-based counterparts.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Takes only the database and goes through its own native entry point, wrapping the returned id
  /// with the same ownership pattern as the other lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// strName is passed straight to the native call; any string marshalling, including for null,
  /// happens in CyneNix.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Overload without a name that calls its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Same wrapping as GetAECObject, but goes through the create entry point for the given name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Nameless overload that calls a separate native create entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Object-based create variant taking a name; the id is wrapped as in the other lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Object-based create variant without a name, using its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr ptr_ = CyneNix.AECDbDispPropsStairPlanOverlapping_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret_ = null;
    if(mt_ != null) {
      mt_.AddObject(new Teigha.TD.OdDbObjectId(ptr_, true));
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, false);
    } else {
      ret_ = new Teigha.TD.OdDbObjectId(ptr_, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// Forwards the database pointer to the native object; a null pDb reaches the native side as a
  /// zero handle via getCPtr.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsStairPlanOverlapping_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and hidden with new, it takes a raw pointer instead of an instance, so it can be called
  /// before any wrapper for that pointer exists.
  /// </summary>
  protected static new string getRealClassName (IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsStairPlanOverlapping_getRealClassName (ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType, so a subclass can override this member to change what it
  /// returns.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType () { return drawableType (); }

}

}
