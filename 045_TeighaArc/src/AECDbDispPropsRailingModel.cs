/*
 * Wraps a native railing-model display-properties object so it can be used from managed code,
 * passing most calls through the static CyneNix entry points with the stored native pointer. The
 * wrapper keeps its own native pointer for this type and hands an upcast pointer to the
 * AECDbDispProps base, so the two layers address the same native object. Methods that return new
 * or looked-up objects check for a current MemoryTransaction. When one exists, the transaction
 * receives a wrapper that owns the native object and the caller gets a non-owning wrapper over the
 * same pointer. When none exists, the caller's wrapper owns it. After most native calls, a pending
 * native exception is rethrown as a managed exception before any result is returned.
 */
namespace Teigha.Arc {
  /// <summary>
  /// Most members do not check arguments on the managed side: they pass indices, flags and strings
  /// through unchanged, and the native side decides what happens with out-of-range or null input.
  /// </summary>
  public class AECDbDispPropsRailingModel : AECDbDispProps {
    /// <summary>
    /// Pointer to the native object as this derived type, wrapped in a HandleRef so the managed
    /// wrapper stays reachable for the length of each native call that receives it; Dispose sets it
    /// to a zero handle.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    /// <summary>
    /// The base receives the pointer converted by the upcast entry point, while this class stores
    /// the unconverted cPtr, so base and derived calls each get the pointer form they expect;
    /// cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispPropsRailingModel(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRailingModel_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used when this wrapper has to be passed as a native argument; callers outside the wrapper
    /// layer are not meant to need it.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsRailingModel obj) {
      // A null wrapper becomes a HandleRef with IntPtr.Zero, so the native side receives a null
      // pointer rather than the call throwing NullReferenceException.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees the native object only when this wrapper owns it and has not yet released it. Example:
    /// on the first call with a live handle and ownership true, the flag becomes false, the native
    /// delete runs and the handle is zeroed. On a second call the handle is zero, so only
    /// base.Dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // Locking on the instance keeps two threads disposing the same wrapper from both reaching
      // the native delete.
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if(swigCMemOwn) {
            // Ownership is cleared before the delete call, so a re-entrant Dispose on this wrapper
            // cannot delete the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsRailingModel(swigCPtr);
          }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops addressing the native object after disposal.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // The base Dispose runs on every call, even when the handle was already zero, so the base
        // layer can release its own pointer and ownership state.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks the native side to reinterpret pObj as this type and wraps the returned pointer. A null
    /// pObj is sent as a null pointer through OdRxObject.getCPtr. The "as" conversion yields null
    /// if the created wrapper is not an AECDbDispPropsRailingModel.
    /// </summary>
    public static AECDbDispPropsRailingModel cast(Teigha.Core.OdRxObject pObj) {
        // The transaction is read before the native call, so the ownership choice below depends on
        // the transaction that is current when the call starts.
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECDbDispPropsRailingModel retVal = null; 
        if(tr != null)
        { 
            // The owning wrapper goes to the transaction, which ties the native object's lifetime
            // to that transaction instead of to the caller's reference.
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, true) as AECDbDispPropsRailingModel);
            // The caller gets a second, non-owning wrapper over the same pointer, so disposing it
            // does not free the object that the transaction still holds.
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, false) as AECDbDispPropsRailingModel;
        }
        else
        {
            // With no transaction active, the returned wrapper is the sole owner, and disposing it
            // is what releases the native object.
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, true) as AECDbDispPropsRailingModel;
        }
        // The pending-exception check runs only after the wrappers have been built, so any
        // wrapping work above has already happened when the exception is rethrown.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

  /// <summary>
  /// Returns the class descriptor for this type as a non-owning wrapper (ownership false), so
  /// disposing the result does not delete the descriptor held natively.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass tmpRet7 = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet7;
  }

  /// <summary>
  /// Same non-owning wrapping as desc, but it is asked of this instance's native object, so the
  /// descriptor reflects that object's actual runtime class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass tmpRet8 = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet8;
  }

  /// <summary>
  /// Uses the untyped creation helper, so the wrapper's managed type is chosen from the native
  /// object itself; the result is non-owning and is not registered with any transaction.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { 
      Teigha.Core.OdRxObject tmpRet9 = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRailingModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet9;
  }

    /// <summary>
    /// Creates a new native instance and applies the same transaction-based ownership split as
    /// cast: the transaction owns the object when one is current, and the caller owns it otherwise.
    /// </summary>
    public static AECDbDispPropsRailingModel createObject() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_createObject();
        AECDbDispPropsRailingModel retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, true) as AECDbDispPropsRailingModel);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, false) as AECDbDispPropsRailingModel;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingModel), ret, true) as AECDbDispPropsRailingModel;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

  /// <summary>
  /// Returns the native type code unchanged as a ushort; no mapping or range check is applied on
  /// the managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort tmpRet14 = CyneNix.AECDbDispPropsRailingModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet14;
  }

  /// <summary>
  /// Has no result, so the pending-exception check is the only way a native failure reaches the
  /// caller.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsRailingModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result comes back as an int and is cast straight to OdResult. C# enum casts accept
  /// any int, so a value outside the defined members passes through without an error.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int tmpRet16 = CyneNix.AECDbDispPropsRailingModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)tmpRet16;
  }

  /// <summary>
  /// Writes this object's fields through pFiler; a null filer is sent as a null pointer, since
  /// getCPtr maps null to IntPtr.Zero.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsRailingModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Returns an object id, not an object. With a transaction current, two OdDbObjectId wrappers
    /// share one native id pointer, and only the one handed to the transaction owns it.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            // This is built with the constructor directly rather than the object-creation helpers,
            // because an object id is a plain wrapped value and not a runtime-typed object.
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Goes to a separate native entry point with no flag argument; what the native side does in
    /// place of bCreateIfNotFound is not visible from this wrapper.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Same as GetAECDictionary, but it starts from a database object instead of the database, and
    /// the native side resolves the dictionary relative to pObject.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The flag-less form of GetAECDictionaryExt, routed to its own native overload; ownership
    /// handling is identical to the other id-returning methods.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Takes only the database and returns an id with the same transaction-dependent ownership;
    /// whatever the native side returns for a missing object is wrapped without any check here.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// strName is marshaled to the native call as given, so an empty or null name is sent unchanged
    /// and the native side decides the lookup result.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The overload without a name uses a separate native entry point rather than passing a default
    /// string from managed code.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// A lookup by name that starts from a database object; unlike the other lookups, it has only
    /// this one form, which takes strName.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Creates the object by name in pDatabase and returns its id, using the same ownership rules
    /// as the lookups, so a caller inside a transaction must not expect the returned id wrapper to
    /// own anything.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The unnamed creation overload calls its own native entry point, so the naming done by the
    /// native side is not visible here.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Like CreateAECObject, but anchored on pObject instead of a database.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The flag-less, name-less form of CreateAECObjectExt, with the same wrapping and exception
    /// order as the others.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
            retVal = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else
        {
            retVal = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Component getters use the untyped helper and then "as AECDispCompEnt", so a native result of
    /// another runtime type, or a null pointer, gives a null return instead of an exception.
    /// </summary>
    public AECDispCompEnt GetBalusterComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetBalusterComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            // As in cast, the transaction receives the owning wrapper and the caller's copy below
            // does not own the component.
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Same pattern as GetBalusterComp; only the native entry point differs, so changes to the
    /// ownership logic must be made in each of these getters.
    /// </summary>
    public AECDispCompEnt GetFixedPostComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetFixedPostComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Returns a separate component from GetFixedPostComp through its own native entry point; the
    /// wrapper does not relate the two.
    /// </summary>
    public AECDispCompEnt GetFirstFixedPostComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetFirstFixedPostComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The counterpart to GetFirstFixedPostComp, with identical wrapping and the same
    /// null-on-type-mismatch behavior.
    /// </summary>
    public AECDispCompEnt GetLastFixedPostComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetLastFixedPostComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Another component getter using the same two-wrapper transaction handling.
    /// </summary>
    public AECDispCompEnt GetDynamicPostComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetDynamicPostComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Same wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetGuardrailComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetGuardrailComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Same wrapping; a caller outside a transaction owns the returned component and should dispose
    /// it.
    /// </summary>
    public AECDispCompEnt GetHandrailComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetHandrailComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// The last component getter, with the same ownership split and the exception check after
    /// wrapping.
    /// </summary>
    public AECDispCompEnt GetBottomrailComp() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetBottomrailComp(swigCPtr);
        AECDispCompEnt retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

  /// <summary>
  /// Returns the native count as a uint; it is not cached, so each call asks the native side again.
  /// </summary>
  public uint GetCustomBlockCount() {
    uint tmpRet55 = CyneNix.AECDbDispPropsRailingModel_GetCustomBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet55;
  }

    /// <summary>
    /// iIndex is a uint, so a negative int has to be converted first, and (uint)-1 becomes
    /// 4294967295; no bounds check against GetCustomBlockCount happens here.
    /// </summary>
    public AECCustomRailingBlock GetCustomBlockByIndex(uint iIndex) {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetCustomBlockByIndex(swigCPtr, iIndex);
        AECCustomRailingBlock retVal = null; 
        if(tr != null)
        { 
            // The block wrapper follows the same ownership split as the component getters, and "as
            // AECCustomRailingBlock" yields null on a type mismatch.
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECCustomRailingBlock);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECCustomRailingBlock;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECCustomRailingBlock;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

    /// <summary>
    /// Returns the collection as an AECImpArray wrapper, with the same transaction-dependent
    /// ownership as the single-block getter.
    /// </summary>
    public AECImpArray GetCustomBlocks() {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
        System.IntPtr ret = CyneNix.AECDbDispPropsRailingModel_GetCustomBlocks(swigCPtr);
        AECImpArray retVal = null; 
        if(tr != null)
        { 
            tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray);
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
        }
        else
        {
            retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return retVal;
    }

  /// <summary>
  /// Reads the flag that SetIsDisableCustomBlocks writes; the value comes from the native object on
  /// each call.
  /// </summary>
  public bool IsDisableCustomBlocks() {
    bool tmpRet58 = CyneNix.AECDbDispPropsRailingModel_IsDisableCustomBlocks(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet58;
  }

  /// <summary>
  /// Forwards the flag to the native object; nothing in this wrapper stores a managed copy of it.
  /// </summary>
  public void SetIsDisableCustomBlocks(bool bDisable) {
    CyneNix.AECDbDispPropsRailingModel_SetIsDisableCustomBlocks(swigCPtr, bDisable);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read side of the rails-at-posts cleanup flag, fetched from the native object on each call.
  /// </summary>
  public bool IsCleanupRailsAtPosts() {
    bool tmpRet59 = CyneNix.AECDbDispPropsRailingModel_IsCleanupRailsAtPosts(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet59;
  }

  /// <summary>
  /// Write side of the same flag; the pending-exception check is the only failure signal, since
  /// there is no return value.
  /// </summary>
  public void SetIsCleanupRailsAtPosts(bool bCleanup) {
    CyneNix.AECDbDispPropsRailingModel_SetIsCleanupRailsAtPosts(swigCPtr, bCleanup);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read side of the balusters-at-posts cleanup flag.
  /// </summary>
  public bool IsCleanupBalustersAtPosts() {
    bool tmpRet60 = CyneNix.AECDbDispPropsRailingModel_IsCleanupBalustersAtPosts(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet60;
  }

  /// <summary>
  /// Write side of the balusters-at-posts cleanup flag, with the same exception handling as the
  /// other setters.
  /// </summary>
  public void SetIsCleanupBalustersAtPosts(bool bCleanup) {
    CyneNix.AECDbDispPropsRailingModel_SetIsCleanupBalustersAtPosts(swigCPtr, bCleanup);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both indices are passed unchanged to the native query; how iOverall and iIndex combine is
  /// decided there.
  /// </summary>
  public bool IsSkippedFixedPost(uint iOverall, uint iIndex) {
    bool tmpRet61 = CyneNix.AECDbDispPropsRailingModel_IsSkippedFixedPost(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet61;
  }

  /// <summary>
  /// Same two-index form as IsSkippedFixedPost, but it queries a different native entry point.
  /// </summary>
  public bool IsSkippedDynamicPost(uint iOverall, uint iIndex) {
    bool tmpRet62 = CyneNix.AECDbDispPropsRailingModel_IsSkippedDynamicPost(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet62;
  }

  /// <summary>
  /// Same two-index query form, with no range validation on the managed side.
  /// </summary>
  public bool IsSkippedBaluster(uint iOverall, uint iIndex) {
    bool tmpRet63 = CyneNix.AECDbDispPropsRailingModel_IsSkippedBaluster(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet63;
  }

  /// <summary>
  /// Unlike the post, baluster and bottom-rail queries, this takes no indices and answers for the
  /// whole object.
  /// </summary>
  public bool IsSkippedGuardrail() {
    bool tmpRet64 = CyneNix.AECDbDispPropsRailingModel_IsSkippedGuardrail(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet64;
  }

  /// <summary>
  /// Index-free, like IsSkippedGuardrail.
  /// </summary>
  public bool IsSkippedHandrail() {
    bool tmpRet65 = CyneNix.AECDbDispPropsRailingModel_IsSkippedHandrail(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet65;
  }

  /// <summary>
  /// Uses the two-index form, unlike the other rail queries above it.
  /// </summary>
  public bool IsSkippedBottomrail(uint iOverall, uint iIndex) {
    bool tmpRet66 = CyneNix.AECDbDispPropsRailingModel_IsSkippedBottomrail(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmpRet66;
  }

  /// <summary>
  /// Overrides the base version so the call reaches this type's native entry point; a null pDb is
  /// sent as a null pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsRailingModel_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Works on a raw pointer rather than an instance, so it can be called before a wrapper exists
    /// for that pointer.
    /// </summary>
    protected static string getRealClassName(System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispPropsRailingModel_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Forwards to drawableType on this instance. Being virtual, it lets a subclass change what
    /// this entry point returns without overriding drawableType itself.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType  vb_drawableType() { return this.drawableType();  }
  }

}
