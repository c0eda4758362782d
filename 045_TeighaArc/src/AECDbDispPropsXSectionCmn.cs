/*
 * Wraps a native object behind a managed class derived from AECDbDispProps, forwarding each member
 * to a CyneNix entry point that receives the stored handle. Every forwarding method follows the
 * same order: read the current memory transaction if it needs one, call the native function, wrap
 * any returned pointer, then rethrow any exception the native side left pending. When a
 * transaction is active, it receives a wrapper built with the flag true and the caller gets a
 * second wrapper built with false over the same pointer. With no transaction, the caller's wrapper
 * gets true. Disposal deletes the native object only while the ownership flag is still set, then
 * zeroes the handle.
 */
using Teigha.Core;

namespace Teigha.Arc {
public class AECDbDispPropsXSectionCmn : AECDbDispProps {
  /// <summary>
  /// Handle to the native object as passed to the constructor. Every instance method in this class
  /// hands it to its native call. Dispose resets it to a zero pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer returned by the upcast call, while this class keeps the
  /// pointer exactly as passed. The two are stored separately, so each level of the hierarchy talks
  /// to native code through its own handle.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsXSectionCmn(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsXSectionCmn_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a HandleRef with a zero pointer instead of throwing, so static native
  /// calls that take this handle receive zero for a missing object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsXSectionCmn obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole body runs under a lock on the instance, so two concurrent Dispose calls cannot both
  /// reach the delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this instance was already disposed, so only the base class disposal
      // runs.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete call. A repeated Dispose therefore skips
        // deletion even if it got past the handle check. A wrapper built with the flag false never
        // deletes the native object here.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsXSectionCmn(swigCPtr);
        }
        // Zeroing the handle makes the check above fail on any later Dispose. Later forwarding
        // calls then pass a zero pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs whether or not the native object was deleted, so the base class always releases its
      // own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast the object and wraps the resulting pointer as this type. A null
  /// argument reaches native code as a zero handle through OdRxObject.getCPtr.
  /// </summary>
  public static AECDbDispPropsXSectionCmn cast(OdRxObject pObj) {
    // The transaction is read before the native call, and the check below decides which wrapper
    // carries the flag true.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsXSectionCmn ret = null;
    if (memoryTransaction != null) {
      // Two wrappers over one pointer are built here. The transaction keeps the one flagged true
      // and the caller receives the one flagged false, so the caller's Dispose does not reach the
      // delete call.
      memoryTransaction.AddObject((AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, true));
      ret = (AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, false);
    } else {
      ret = (AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, true);
    }
    // This check runs after the wrappers are built. When a transaction is active, one wrapper is
    // already registered before a pending native exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor. Its wrapper is always built with false and never registered with a
  /// transaction, whether or not one is current.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsXSectionCmn_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class descriptor of the native instance, wrapped with false like desc and never added
  /// to a transaction.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsXSectionCmn_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol class goes to native code through OdRxClass.getCPtr, so null becomes a zero
  /// handle. The result is wrapped with false through the non-universal helper, so its runtime type
  /// is not fixed to this class.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsXSectionCmn_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the same transaction split as cast. Without a
  /// transaction, the caller's wrapper carries true and deletes the native object on Dispose.
  /// </summary>
  public static AECDbDispPropsXSectionCmn createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_createObject();
    AECDbDispPropsXSectionCmn ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, true));
      ret = (AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, false);
    } else {
      ret = (AECDbDispPropsXSectionCmn) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsXSectionCmn), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as an unsigned 16-bit value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsXSectionCmn_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no return value. Its only managed effect is rethrowing a pending native exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsXSectionCmn_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast straight to OdResult without range checking, so an unmapped code
  /// still yields an OdResult value.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsXSectionCmn_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Passes the filer handle through. A null filer becomes a zero handle.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsXSectionCmn_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls the two-argument native overload with the create flag. The returned id is wrapped twice
  /// under a transaction: the transaction keeps the copy built with true and the caller gets the
  /// one built with false.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate one-argument native overload. What it does in place of the create flag is
  /// decided natively, not here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetAECDictionary, but it starts from an object handle instead of a database
  /// handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-argument form of GetAECDictionaryExt. It uses its own native overload rather than
  /// forwarding to the two-argument method.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an id from the database handle alone. The result follows the same transaction split
  /// for ids.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string is passed to native code as given. An empty or null name is not checked on the
  /// managed side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless overload that calls a distinct native entry point rather than passing a default name
  /// through the overload above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by object handle and name. There is no nameless managed overload of this method.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates by name in the given database. The returned id is wrapped just like the lookup
  /// results.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless creation through its own native overload. Any naming is decided natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates relative to an object handle with a name, using the same id wrapping and exception
  /// check.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless form of CreateAECObjectExt, forwarded to a separate native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base method. It passes this instance's handle and the database handle, with null
  /// becoming zero.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsXSectionCmn_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned component with the non-universal helper and casts it to AECDispCompEnt. A
  /// wrapper of another runtime type makes the cast throw InvalidCastException. A null wrapper
  /// passes the cast as null.
  /// </summary>
  public AECDispCompEnt GetBoundaryComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetBoundaryComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and transaction split as GetBoundaryComp, but the cast targets AECDispCompHatch.
  /// </summary>
  public AECDispCompHatch GetHatch() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompHatch) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component getter that follows the GetBoundaryComp pattern. Under a transaction, the caller's
  /// copy is the wrapper built with false.
  /// </summary>
  public AECDispCompEnt GetInsideCuttingBody() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetInsideCuttingBody(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component getter that follows the same wrapping, cast and transaction split as the other
  /// component getters.
  /// </summary>
  public AECDispCompEnt GetInsideFullBody() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetInsideFullBody(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component getter that follows the same pattern. The pending-exception check comes after
  /// wrapping, as in the methods above.
  /// </summary>
  public AECDispCompEnt GetOutsideCuttingBody() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetOutsideCuttingBody(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last of the component getters, with identical wrapping, transaction split and exception check.
  /// </summary>
  public AECDispCompEnt GetOutsideFullBody() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsXSectionCmn_GetOutsideFullBody(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so subclasses can ask for a class name before any
  /// wrapper exists.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsXSectionCmn_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to the inherited drawableType, so a subclass can override this entry
  /// point independently of drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
