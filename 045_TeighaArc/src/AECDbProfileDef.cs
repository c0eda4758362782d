/*
 * Wraps a native profile-definition object so managed code can create, cast, query and edit it.
 * Each member forwards its handle to a matching entry point on CyneNix. The handle in swigCPtr is
 * the state every instance method passes. Dispose sets that handle to zero, so instance calls
 * belong before disposal. Each call that builds a new wrapper checks the current memory
 * transaction to decide which wrapper owns the native object. After every native call the
 * pending-exception flag is checked, so a native failure surfaces as a managed exception from the
 * same method.
 */
namespace Teigha.Arc {

public partial class AECDbProfileDef : AECDbDictRecord {
  /// <summary>
  /// Pairs this wrapper with its native pointer. HandleRef keeps the wrapper reachable for the
  /// length of a native call, so it cannot be finalized mid-call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted pointer for its own entry points. cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbProfileDef(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbProfileDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null argument, so a missing object passes through to the native
  /// side instead of throwing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbProfileDef obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks so that two concurrent Dispose calls cannot both delete. The ownership flag is cleared
  /// before the delete, so a second call finds it false and deletes nothing. The handle is then set
  /// to zero, so a repeated call skips the native branch and only reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbProfileDef(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Converts any runtime object to this type on the native side. With a transaction open, two
  /// wrappers share one pointer: the owning one goes to the transaction and the returned one owns
  /// nothing, so the transaction governs release. Without a transaction, the returned wrapper is
  /// the sole owner.
  /// </summary>
  static public new AECDbProfileDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbProfileDef ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject((AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, true));
      ret = (AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, false);
    } else {
      ret = (AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, true);
    }
    // This check must follow the native call and precede the return. The native side only records
    // a failure, and this line turns it into a thrown exception instead of handing back an
    // unusable result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it leaves the native
  /// descriptor in place. isA below does the same for the instance's own class.
  /// </summary>
  static public Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbProfileDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbProfileDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike cast, this passes no target type to the helper, and the resulting wrapper owns nothing.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbProfileDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction-based ownership split as cast, applied to a freshly created
  /// native instance. Outside a transaction, the returned wrapper is its only owner.
  /// </summary>
  static public AECDbProfileDef createObject() {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_createObject();
    AECDbProfileDef ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject((AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, true));
      ret = (AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, false);
    } else {
      ret = (AECDbProfileDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbProfileDef), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the type code back as a ushort, straight from the native side with no conversion.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbProfileDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbProfileDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult unchecked, so a value outside the
  /// enum still comes through as a number.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbProfileDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer's native handle and returns no status, so a failure appears only
  /// through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbProfileDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each result is an object id wrapper, with ownership split by transaction exactly as in cast.
  /// The overloads with and without bCreateIfNotFound call distinct native entry points, so the
  /// shorter form's behaviour is decided natively.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Ext forms take an object instead of a database and otherwise follow the same pattern.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed on as a managed string. The overload without a name calls its own entry
  /// point rather than supplying a default here.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// When a transaction is open, the returned id does not own its native data, so the transaction's
  /// copy governs its release.
  /// </summary>
  static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer through the untyped helper and then casts to AECGeProfile, so a
  /// wrapper of another type raises InvalidCastException here. Ownership follows the same
  /// transaction split.
  /// </summary>
  public AECGeProfile GetProfile() {
    Teigha.Core.MemoryTransaction _smartpointerTransactionDotnet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbProfileDef_GetProfile(swigCPtr);
    AECGeProfile ret = null;
    if(_smartpointerTransactionDotnet != null) {
      _smartpointerTransactionDotnet.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point wrapper is created without ownership, so disposing it does not free the native
  /// point.
  /// </summary>
  public Teigha.Core.OdGePoint2d GetInsertionPoint() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbProfileDef_GetInsertionPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInsertionPoint(Teigha.Core.OdGePoint2d ptInsertionPoint) {
    CyneNix.AECDbProfileDef_SetInsertionPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptInsertionPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The direction travels as an int in both directions, and the cast back to the enum is
  /// unchecked.
  /// </summary>
  public ProfileExtrusionDir GetExtrusionDirection() {
    int ret = CyneNix.AECDbProfileDef_GetExtrusionDirection(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (ProfileExtrusionDir)ret;
  }

  /// <summary>
  /// The enum is sent as its int value. The single-argument overload calls a separate entry point,
  /// which leaves the edge-position choice to the native code.
  /// </summary>
  public void SetExtrusionDirection(ProfileExtrusionDir eExtrusionDirection, bool bUpdateEdgePositions) {
    CyneNix.AECDbProfileDef_SetExtrusionDirection__SWIG_0(swigCPtr, (int)eExtrusionDirection, bUpdateEdgePositions);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetExtrusionDirection(ProfileExtrusionDir eExtrusionDirection) {
    CyneNix.AECDbProfileDef_SetExtrusionDirection__SWIG_1(swigCPtr, (int)eExtrusionDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing itself. Any result reaches the caller through rProfile, whose native handle is
  /// passed, so the caller supplies the Profile2D instance.
  /// </summary>
  public void GetRawProfile(Teigha.FacetModeler.Profile2D rProfile) {
    CyneNix.AECDbProfileDef_GetRawProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it needs no wrapper instance to report the native class
  /// name.
  /// </summary>
  static protected string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbProfileDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
