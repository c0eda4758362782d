/*
 * Wraps a native zone display-properties object so .NET code can create, cast, read and change it
 * through static entry points on CyneNix. Each instance holds a HandleRef to the native pointer,
 * and each member passes that handle to one native function, then rethrows any exception the
 * native side left pending. Members that return native objects share one ownership rule: when a
 * MemoryManager transaction is current, a wrapper created with ownership true goes to the
 * transaction and the caller gets one created with ownership false; otherwise the caller's wrapper
 * is created with ownership true. Dispose deletes the native object only while this wrapper owns
 * it, clears the handle, then lets the base class clean up its own state.
 */
using System;

namespace Teigha.Arc {
  /// <summary>
  /// Each level of the wrapper hierarchy keeps its own handle: this class stores the pointer
  /// exactly as given, while the base class is built from the pointer returned by
  /// AECDbDispPropsZone_SWIGUpcast.
  /// </summary>
  public class AECDbDispPropsZone : AECDbDispProps {
    /// <summary>
    /// Pointer used by every instance call in this class; Dispose resets it to a zero handle, after
    /// which getCPtr also yields zero for this object.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn is forwarded to the base constructor and is the ownership flag that Dispose later
    /// reads as swigCMemOwn; pass true only when this wrapper alone should delete the native
    /// object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispPropsZone(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsZone_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets callers hand a possibly null wrapper to native code: a null argument becomes a
    /// HandleRef with IntPtr.Zero instead of raising NullReferenceException.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsZone obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on this instance, so two threads disposing the same wrapper cannot both
    /// reach the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed or never bound, so a repeated
        // Dispose skips the native work and only reaches the base call.
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete call, so even if the delete is
            // re-entered the native object is not deleted a second time.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsZone(swigCPtr);
          }
          // Resetting the handle to zero makes later Dispose calls no-ops here; instance members
          // called after this pass a zero pointer to native code.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Called on every path, including when the handle was already zero, so the base class
        // always gets its own chance to release the upcast pointer.
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Asks native code to convert pObj to this type and wraps the result; a null pObj reaches native
  /// code as a zero pointer through OdRxObject.getCPtr.
  /// </summary>
  public static new AECDbDispPropsZone cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsZone ret = null;
    // With a current transaction, two wrappers are built over the same cPtr: the one created with
    // ownership true is given to AddObject and the caller receives the one created with ownership
    // false, so the caller's wrapper never deletes the object itself.
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, true)));
        ret = (global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, false);
    } else {
        // Without a transaction the caller's wrapper is created with ownership true, so disposing
        // it is what releases the native object.
        ret = (global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, true);
    }
    // This check comes after the wrappers are built, so when native code reports an error the
    // owning wrapper may already be registered with the transaction before the exception is
    // thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor from native code in a wrapper created with ownership false; the
  /// caller's wrapper does not delete the descriptor, and it is not registered with any
  /// transaction.
  /// </summary>
  public new static global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsZone_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc but asks the native object itself for its class, so on a derived native object
  /// the result may describe the derived class rather than this one.
  /// </summary>
  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsZone_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass on the native object; the result is wrapped
  /// through odrxCreateObjectInternal with ownership false, so the caller's wrapper never deletes
  /// it.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsZone_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same transaction ownership split as cast: the
  /// transaction's wrapper is created with ownership true and the returned one with ownership
  /// false, or the returned one with ownership true when no transaction is current.
  /// </summary>
  public static AECDbDispPropsZone createObject() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_createObject();
    AECDbDispPropsZone ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, true)));
        ret = (global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDbDispPropsZone)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDispPropsZone), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code for this object as an unsigned 16-bit value; its meaning is
  /// defined on the native side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsZone_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native referenceModule call with this object's handle; no value comes back,
  /// and failures surface only as a pending exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsZone_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native reader returns a plain int, which is cast to OdResult without checking that it
  /// matches a defined member of the enumeration.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsZone_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through pFiler; the filer's own handle comes from
  /// OdDbDxfFiler.getCPtr, so the filer must stay alive until the call returns.
  /// </summary>
  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsZone_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for pDatabase, and bCreateIfNotFound is passed on so native code
  /// decides whether a missing dictionary is created; the returned id follows the same transaction
  /// ownership rule as the other factories.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECDictionary__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without the create flag; it calls the second native entry point, which applies the
  /// native default for that flag.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECDictionary__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary but starts from pObject instead of a database, again passing
  /// bCreateIfNotFound to native code.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECDictionaryExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload of GetAECDictionaryExt that omits the create flag and uses the native default.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECDictionaryExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the standard object for pDatabase; with a transaction, the id wrapper with
  /// ownership true is kept by the transaction and the returned one has ownership false.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetStandardAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetStandardAECObject(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a named object in pDatabase, passing strName straight to native code; how empty or
  /// unknown names are handled is decided there.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload with no name argument; it uses the second native entry point, which supplies its own
  /// default.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a named object starting from pObject rather than from a database, using the same
  /// transaction ownership rule for the returned id.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetAECObjectExt(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named object in pDatabase and returns its id; whether an existing name is reused is
  /// decided by native code.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_CreateAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that creates the object without a name argument and leaves the name to the native
  /// default.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_CreateAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named object starting from pObject instead of a database, with the same two-wrapper
  /// split when a transaction is current.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_CreateAECObjectExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload of CreateAECObjectExt without a name argument.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_CreateAECObjectExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned component through odrxCreateObjectInternal, which picks the wrapper type,
  /// and then casts it; a non-null result whose wrapper is not an AECDispCompEnt makes the explicit
  /// cast throw InvalidCastException.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetZoneBoundaryComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetZoneBoundaryComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetZoneBoundaryComp, but the result is cast to AECDispCompHatch, so the native
  /// component must wrap as that type for the cast to succeed.
  /// </summary>
  public global::Teigha.Arc.AECDispCompHatch GetHatch() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetHatch(swigCPtr);
    global::Teigha.Arc.AECDispCompHatch ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompHatch)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompHatch)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompHatch)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the name component with the same transaction ownership split and the same
  /// AECDispCompEnt cast.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetNameComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetNameComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the marker component; with a transaction, the wrapper with ownership true goes to
  /// AddObject and the caller gets the one with ownership false.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetMarkerComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetMarkerComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the space connection line component through the same wrap, cast and ownership steps.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetSpaceConnectionLineComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetSpaceConnectionLineComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the zone connection line component through the same wrap, cast and ownership steps.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetZoneConnectionLineComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetZoneConnectionLineComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the zone connection error component; the pending-exception check runs only after both
  /// wrappers exist.
  /// </summary>
  public global::Teigha.Arc.AECDispCompEnt GetZoneConnectionErrorComp() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetZoneConnectionErrorComp(swigCPtr);
    global::Teigha.Arc.AECDispCompEnt ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(((global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
        ret = (global::Teigha.Arc.AECDispCompEnt)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native user-defined scaling flag; no value is cached on the .NET side.
  /// </summary>
  public bool IsUserDefinedScaling() {
    bool ret = CyneNix.AECDbDispPropsZone_IsUserDefinedScaling(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag straight to the native object; the new value is visible to the next
  /// IsUserDefinedScaling call.
  /// </summary>
  public void SetIsUserDefinedScaling(bool bUserDefined) {
    CyneNix.AECDbDispPropsZone_SetIsUserDefinedScaling(swigCPtr, bUserDefined);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the width from the native object on each call.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECDbDispPropsZone_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dWidth through unchanged; range checks, if any, are done in native code.
  /// </summary>
  public void SetWidth(double dWidth) {
    CyneNix.AECDbDispPropsZone_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the height from the native object on each call.
  /// </summary>
  public double GetHeight() {
    double ret = CyneNix.AECDbDispPropsZone_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dHeight through unchanged to the native setter.
  /// </summary>
  public void SetHeight(double dHeight) {
    CyneNix.AECDbDispPropsZone_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the text style id with the usual transaction ownership split between the registered
  /// wrapper and the returned one.
  /// </summary>
  public global::Teigha.TD.OdDbObjectId GetNameTextStyle() {
    global::Teigha.Core.MemoryTransaction curTransaction =
        global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsZone_GetNameTextStyle(swigCPtr);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (curTransaction != null) {
        curTransaction.AddObject(new global::Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
        ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the id's own handle from OdDbObjectId.getCPtr; the caller keeps its wrapper, and no
  /// ownership is moved.
  /// </summary>
  public void SetNameTextStyle(global::Teigha.TD.OdDbObjectId idTextStyle) {
    CyneNix.AECDbDispPropsZone_SetNameTextStyle(swigCPtr, global::Teigha.TD.OdDbObjectId.getCPtr(idTextStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the name text height from the native object.
  /// </summary>
  public double GetNameTextHeight() {
    double ret = CyneNix.AECDbDispPropsZone_GetNameTextHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dHeight through unchanged to the native name text height setter.
  /// </summary>
  public void SetNameTextHeight(double dHeight) {
    CyneNix.AECDbDispPropsZone_SetNameTextHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native draw-all-zones flag on each call.
  /// </summary>
  public bool IsDrawAllZones() {
    bool ret = CyneNix.AECDbDispPropsZone_IsDrawAllZones(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the draw-all-zones flag straight to the native object.
  /// </summary>
  public void SetIsDrawAllZones(bool bDrawAll) {
    CyneNix.AECDbDispPropsZone_SetIsDrawAllZones(swigCPtr, bDrawAll);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the arrow size from the native object.
  /// </summary>
  public double GetArrowSize() {
    double ret = CyneNix.AECDbDispPropsZone_GetArrowSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dSize through unchanged to the native arrow size setter.
  /// </summary>
  public void SetArrowSize(double dSize) {
    CyneNix.AECDbDispPropsZone_SetArrowSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards pDb's handle to native code, which applies its settings to this object; a null pDb is
  /// passed as whatever handle OdDbDatabase.getCPtr produces for it.
  /// </summary>
  public override void SetDbProperties(global::Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsZone_SetDbProperties(swigCPtr, global::Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper and returns the native class name string for it; it
  /// does not use this class's own handle.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsZone_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts this wrapper to OdGiDrawable and calls its drawableType, exposing that result through a
  /// virtual member that derived classes can override.
  /// </summary>
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((global::Teigha.Core.OdGiDrawable)this).drawableType();
  }

}
}
