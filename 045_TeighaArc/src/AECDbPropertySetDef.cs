/*
 * Wraps a native AEC property-set definition so managed code can create it, cast to it, serialize
 * it, and edit which classes it applies to and which property definitions it holds. Every member
 * forwards to a matching CyneNix entry point with the native handle kept in swigCPtr. Afterwards
 * it rethrows any error that CyneNix.SWIGPendingException recorded during that call. Methods that
 * return native objects choose ownership from the current memory transaction. If one is open, an
 * owning wrapper goes to the transaction and a non-owning one is returned; otherwise the returned
 * wrapper owns the object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stores the list of user's properties, such as PropertyClass, Position, ID, PropertyName etc.
/// </summary>
public class AECDbPropertySetDef : AECDbDictRecord {
  /// <summary>
  /// Handle to this class's view of the native object. HandleRef keeps the wrapper reachable while
  /// a native call is using the pointer. Dispose replaces it with a zero handle, so any later call
  /// passes a null native pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Returns a zero handle for a null wrapper, so callers can pass null straight into a native
  /// call. Otherwise it returns the stored handle and leaves ownership unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(AECDbPropertySetDef obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The whole teardown runs under a lock on this instance, so two threads cannot both see
  /// swigCMemOwn as true and delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The flag is cleared before the delete,
        // so a repeated Dispose finds nothing to free. Non-owning wrappers, such as those returned
        // while a transaction is open, only drop the pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbPropertySetDef(swigCPtr);
        }
        // The handle is zeroed for owners and non-owners alike, so a second Dispose skips this
        // whole block.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs last and inside the same lock, whether or not a native object was
      // deleted above.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic native object to this type through the native cast entry point. The pointer
  /// that comes back gets the transaction-based ownership split described below.
  /// </summary>
  public static new AECDbPropertySetDef cast(Teigha.Core.OdRxObject pObj) {
    // odg is the current memory transaction, or null when none is open. It alone decides which
    // wrapper owns the returned native object.
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbPropertySetDef ret = null;
    if (odg != null) {
      // Two wrappers share one pointer here. The owning one is handed to the transaction, which
      // then governs the native object's lifetime. The one returned on the next line does not own
      // it, so disposing it frees nothing.
      odg.AddObject(((AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, true)));
      ret = (AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, false);
    }
    else
      ret = (AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, true);
    // The pending-error check runs after wrapping. On a native failure, the wrappers are already
    // built, including any one given to the transaction, before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning, so disposing the result never frees the
  /// descriptor. isA below uses the same rule.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPropertySetDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the instance itself through swigCPtr, so it depends on the
  /// wrapper not having been disposed.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPropertySetDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol extension is wrapped by odrxCreateObjectInternal without a fixed target type and
  /// as non-owning, so disposing the result frees nothing.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbPropertySetDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a new native instance and applies the same ownership split as cast. Without a
  /// transaction, the returned wrapper is the only owner of the new object.
  /// </summary>
  public static new AECDbPropertySetDef createObject() {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The pointer is wrapped even if native creation failed. Any recorded failure only surfaces at
    // the pending-error check after wrapping.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_createObject();
    AECDbPropertySetDef ret = null;
    if (odg != null) {
      odg.AddObject(((AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, true)));
      ret = (AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, false);
    }
    else
      ret = (AECDbPropertySetDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPropertySetDef), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base class receives the pointer converted by the upcast entry point, while this class
  /// keeps the original. That way each level calls native code with the pointer form it expects.
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbPropertySetDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPropertySetDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the type of AEC data the object holds.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbPropertySetDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds reference to whole necessary modules in Teigha libraries.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbPropertySetDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads in .dxf DWG file data from the provided DXF filer at the filer's current position using OdAecDbDxfFiler.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is cast to OdResult unchanged, so a read failure reported by status comes
    // back as a return value. A recorded native exception is thrown instead of returned.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbPropertySetDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes out .dxf DWG file data to the provided DXF filer using OdAecDbDxfFiler.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbPropertySetDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets ID of AECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    // The returned object id follows the transaction rule. The transaction keeps an owning copy
    // and the caller gets a non-owning one over the same pointer. With no transaction, the
    // caller's copy owns it.
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits the create flag and calls its own native entry point, so whatever
  /// behaviour applies when the dictionary is absent is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts from a database object rather than a database. The resulting id gets the same
  /// transaction-based ownership as GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits the create flag and uses a separate native entry point, so its behaviour
  /// for a missing dictionary is set natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets ID of a standard AEC dictionary inserted into the AECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Takes only the database and returns an id under the same ownership rule as the other
    // lookups.
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed to native code as given. No managed check is made for null or empty names.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload takes no name and calls a separate native entry point, so which object it
  /// resolves is decided there.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up from a database object with a name. Only the name overload exists for this variant.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Create overload differs only in whether a name is passed and whether it starts from a
  /// database or an object. All of them return the id under the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a name, the native entry point chooses what to create. The id wrapper follows the
  /// usual ownership split.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation with an explicit name. The result is wrapped exactly like
  /// CreateAECObject's.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation without a name, through a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (odg != null) {
      odg.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Determines if the property data is applied to whole objects or just their parts, such as grips, edges or faces.
  /// </summary>
  public bool IsAppliedToObjects() {
    // The flag is read from the native object each call and not cached, so a SetIsAppliedToObjects
    // call is visible immediately.
    bool ret = CyneNix.AECDbPropertySetDef_IsAppliedToObjects(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marks to store "user-defined" property value on whole objects (for example lines) or on their parts (for example a separate wall of a multi-walled object).
  /// </summary>
  public void SetIsAppliedToObjects(bool bIsAppliedToObjects) {
    CyneNix.AECDbPropertySetDef_SetIsAppliedToObjects(swigCPtr, bIsAppliedToObjects);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets information whether the property data is attached to a class.
  /// </summary>
  public bool IsAppliedTo(string strClassName) {
    // strClassName is forwarded as given. Matching rules, such as case sensitivity, are decided
    // natively.
    bool ret = CyneNix.AECDbPropertySetDef_IsAppliedTo(swigCPtr, strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches or detaches the property data to or from a class using its specified class name.
  /// </summary>
  public void SetIsAppliedTo(string strClassName, bool bInlcude) {
    CyneNix.AECDbPropertySetDef_SetIsAppliedTo__SWIG_0(swigCPtr, strClassName, bInlcude);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload omits the include flag and calls its own native entry point, so whether it
  /// attaches or detaches is decided there.
  /// </summary>
  public void SetIsAppliedTo(string strClassName) {
    CyneNix.AECDbPropertySetDef_SetIsAppliedTo__SWIG_1(swigCPtr, strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Attaches the property data to all object classes.
  /// </summary>
  public void SetIsAppliedToAll() {
    // SetIsAppliedToAll and SetIsAppliedToNone change the class list as a whole, which IsAppliedTo
    // then reports per class.
    CyneNix.AECDbPropertySetDef_SetIsAppliedToAll(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Detaches the property data from all object classes.
  /// </summary>
  public void SetIsAppliedToNone() {
    CyneNix.AECDbPropertySetDef_SetIsAppliedToNone(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets count of user-defined properties.
  /// </summary>
  public uint GetPropertyDefCount() {
    // The count is read live from native code. It is not cached, so Add calls change it
    // immediately.
    uint ret = CyneNix.AECDbPropertySetDef_GetPropertyDefCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets information on a user-defined property by its position.
  /// </summary>
  public AECPropertyDef GetPropertyDefByPosition(uint iPosition) {
    // Property definitions are wrapped by odrxCreateObjectInternal, which is given no target type,
    // and then cast to AECPropertyDef. A wrapper of another type would make the C# cast throw
    // InvalidCastException, while a null result passes through as null.
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // No managed range check is made on iPosition. Any value, including ones at or above
    // GetPropertyDefCount, goes straight to native code.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetPropertyDefByPosition(swigCPtr, iPosition);
    AECPropertyDef ret = null;
    if (odg != null) {
      odg.AddObject((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets information on a user-defined property by its index.
  /// </summary>
  public AECPropertyDef GetPropertyDefByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Position and index go to different native entry points, so an index is not read as a
    // position here, and neither is range-checked on the managed side.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetPropertyDefByIndex(swigCPtr, iIndex);
    AECPropertyDef ret = null;
    if (odg != null) {
      odg.AddObject((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets information on a user-defined property by its name.
  /// </summary>
  public AECPropertyDef GetPropertyDefByName(string strName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Name lookup uses the same ownership split. A name that matches nothing is handled natively
    // and reported either through the pending-error check or through the returned value.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetPropertyDefByName(swigCPtr, strName);
    AECPropertyDef ret = null;
    if (odg != null) {
      odg.AddObject((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets copy of internal structure contained property defs.
  /// </summary>
  public AECImpArray GetPropertyDefs() {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The array wrapper follows the transaction ownership rule like the single-definition lookups.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_GetPropertyDefs(swigCPtr);
    AECImpArray ret = null;
    if (odg != null) {
      odg.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds an automatic user-defined property to the list.
  /// </summary>
  public AECPropertyDef AddAutomatic(string strPropertyName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The newly added definition is returned under the transaction rule. With no transaction open,
    // the caller's wrapper owns it.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_AddAutomatic(swigCPtr, strPropertyName);
    AECPropertyDef ret = null;
    if (odg != null) {
      odg.AddObject((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a manual user-defined property to the list.
  /// </summary>
  public AECPropertyDef AddManual(string strPropertyName) {
    Teigha.Core.MemoryTransaction odg =
      Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same flow as AddAutomatic, but through the manual-property native entry point, so the two
    // kinds stay distinct on the native side.
    IntPtr cPtr = CyneNix.AECDbPropertySetDef_AddManual(swigCPtr, strPropertyName);
    AECPropertyDef ret = null;
    if (odg != null) {
      odg.AddObject((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetLastPropertyIndex() {
    // A plain read of a native counter. No managed state is involved.
    uint ret = CyneNix.AECDbPropertySetDef_GetLastPropertyIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetLastPropertyIndexInc() {
    // This calls a separate native entry point from GetLastPropertyIndex, so the two are not
    // interchangeable even though both return uint.
    uint ret = CyneNix.AECDbPropertySetDef_GetLastPropertyIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can be called before any wrapper of this type
  /// exists for that pointer.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbPropertySetDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts this wrapper to OdGiDrawable and calls drawableType on it. Because this member is
  /// declared new virtual, subclasses can override this entry point without touching the base one.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}
}
