/*
 * Exposes a native display-properties object to managed code, and every member hands its work to a
 * matching static function on CyneNix. Instance members pass the held handle swigCPtr. Static
 * members pass handles taken from their arguments. Any native pointer that comes back is wrapped
 * in a managed object whose ownership depends on the current MemoryTransaction. After each native
 * call a pending exception is checked and rethrown, so native failures surface as managed
 * exceptions. The wrapper is built from a native pointer, used, and then released through Dispose,
 * which deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two views of the same native object. The base class receives an upcast pointer through the
/// constructor, while this class keeps the original pointer in swigCPtr for its own native calls.
/// </summary>
public class AECDbDispPropsGridAssemblyPlan : AECDbDispProps {
  /// <summary>
  /// Handle to the native object, rooted to this wrapper. It is reset to IntPtr.Zero once disposed,
  /// so a later Dispose skips the native delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Returns the raw handle for passing into native calls. A null wrapper becomes a zero handle
  /// rather than throwing, so a native function receives a null pointer instead of the caller
  /// getting a NullReferenceException.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsGridAssemblyPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks this instance so concurrent Dispose calls cannot both reach the native delete.
  /// base.Dispose runs even when the handle is already zero, so the base class always gets its own
  /// cleanup.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the inherited ownership flag. It is cleared before the delete call, so a
        // re-entrant or repeated Dispose sees false and cannot free the same native object twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsGridAssemblyPlan(swigCPtr);
        }
        // Clearing the handle after the delete makes every later Dispose take the no-op path.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject into this type through the native cast function. pObj may be
  /// null, because getCPtr maps null to a zero handle. The wrapper is created with
  /// typeof(AECDbDispPropsGridAssemblyPlan) as the requested managed type.
  /// </summary>
  public static AECDbDispPropsGridAssemblyPlan cast(Teigha.Core.OdRxObject pObj) {
    // Reads the current transaction before the native call, and its presence decides ownership of
    // the result below.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsGridAssemblyPlan __ret;
    if (memoryTr != null)
    {
      // With a transaction active, a first wrapper that owns the native object is handed to the
      // transaction. A second, non-owning wrapper over the same pointer is what the caller
      // receives. Disposing the returned wrapper therefore never deletes the native object; only
      // the transaction's copy carries ownership.
      memoryTr.AddObject(__ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, true));
      // Overwrites __ret with the non-owning wrapper. The owning one has already been stored in
      // memoryTr, so it stays reachable there.
      __ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, false);
    }
    else
      __ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, true);
    // The check comes after the wrapper is built. If a native exception is pending, the owning
    // wrapper may already be registered with the transaction before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Returns the native class descriptor for this type. The wrapper is created with ownership false
  /// and bypasses any transaction, so disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
	 Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsGridAssemblyPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Instance version of desc, asked of the object behind swigCPtr. Like desc, the result is a
  /// non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsGridAssemblyPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass on the native object. The untyped
  /// odrxCreateObjectInternal picks the managed type itself. Ownership false means the caller's
  /// wrapper never frees the returned object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsGridAssemblyPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it. The ownership split is the same as in cast: with a
  /// transaction, the transaction holds the owning wrapper and the caller gets a non-owning one;
  /// without a transaction, the caller's wrapper owns it and must be disposed.
  /// </summary>
  public static AECDbDispPropsGridAssemblyPlan createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_createObject();
    AECDbDispPropsGridAssemblyPlan __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, true));
      __ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, false);
    }
    else
      __ret = (AECDbDispPropsGridAssemblyPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyPlan), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Returns the AEC type code from the native side as a ushort, with no managed interpretation.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native referenceModule; nothing is returned.
  /// </summary>
  public  void referenceModule() {
    CyneNix.AECDbDispPropsGridAssemblyPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from pFiler. The native int status is cast straight to OdResult, so
  /// any code the native side returns is passed through unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsGridAssemblyPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to pFiler. Unlike dxfInFields there is no status code; native
  /// failures appear only as a pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary in pDatabase, and bCreateIfNotFound is passed to native code to
  /// choose lookup or creation. The returned OdDbObjectId follows the transaction ownership split.
  /// With a transaction, the caller's id is non-owning and the transaction keeps the owning copy.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Overload without bCreateIfNotFound. It calls a separate native entry point, so its create
  /// behaviour is decided natively and not by a managed default.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Like GetAECDictionary, but starts from an existing database object instead of a database
  /// handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Single-argument form of GetAECDictionaryExt, bound to its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Fetches the standard AEC object id for pDatabase, wrapped with the same transaction ownership
  /// rule as the other id-returning statics.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Finds an AEC object by strName in pDatabase. The string is handed to native code unchanged,
  /// and no managed check is made for null or empty names.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Name-less overload of GetAECObject, with its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Name lookup that starts from pObject instead of a database. It has only this one overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Creates an AEC object named strName in pDatabase and returns its id. The ownership of the id
  /// wrapper follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Name-less creation overload, bound to a separate native function.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Creation starting from an existing object, with a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Name-less form of CreateAECObjectExt.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = new Teigha.TD.OdDbObjectId(ret, true));
      __ret = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
      __ret = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Returns the default infill display component of this object. The result is cast to
  /// AECDispCompEnt after odrxCreateObjectInternal picks the managed type, so a different runtime
  /// type would throw InvalidCastException. The frame, mullion, below and above getters that follow
  /// work the same way.
  /// </summary>
  public AECDispCompEnt GetDefaultInfillComp() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultInfillComp(swigCPtr);
    AECDispCompEnt __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompEnt GetDefaultFrameComp() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultFrameComp(swigCPtr);
    AECDispCompEnt __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompEnt GetDefaultMullionComp() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultMullionComp(swigCPtr);
    AECDispCompEnt __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompEnt GetDefaultBelowComp() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultBelowComp(swigCPtr);
    AECDispCompEnt __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompEnt GetDefaultAboveComp() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultAboveComp(swigCPtr);
    AECDispCompEnt __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Returns a hatch component instead of an entity component, with the same ownership and cast
  /// rules. The frame and mullion hatch getters below mirror this one.
  /// </summary>
  public AECDispCompHatch GetDefaultInfillHatch() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultInfillHatch(swigCPtr);
    AECDispCompHatch __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompHatch GetDefaultFrameHatch() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultFrameHatch(swigCPtr);
    AECDispCompHatch __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  public AECDispCompHatch GetDefaultMullionHatch() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetDefaultMullionHatch(swigCPtr);
    AECDispCompHatch __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Number of custom blocks, used with GetCustomBlockByIndex and GetCustomBlockHatchByIndex, which
  /// take the same kind of index.
  /// </summary>
  public uint GetCustomBlockCount() {
    uint ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetCustomBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the custom block at iIndex. The index goes to native code without any managed range
  /// check against GetCustomBlockCount.
  /// </summary>
  public AECDispCompGaCustom GetCustomBlockByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetCustomBlockByIndex(swigCPtr, iIndex);
    AECDispCompGaCustom __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompGaCustom) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Hatch for the custom block at iIndex, indexed like GetCustomBlockByIndex and also not
  /// range-checked here.
  /// </summary>
  public AECDispCompHatch GetCustomBlockHatchByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetCustomBlockHatchByIndex(swigCPtr, iIndex);
    AECDispCompHatch __ret;
    if (memoryTr != null)
    {
      memoryTr.AddObject(__ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      __ret = (AECDispCompHatch) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Reads a flag held on the native side; SetIsContainerCutPlaneUsed writes the same flag.
  /// </summary>
  public bool IsContainerCutPlaneUsed() {
    bool ret = CyneNix.AECDbDispPropsGridAssemblyPlan_IsContainerCutPlaneUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetIsContainerCutPlaneUsed(bool bUsed) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_SetIsContainerCutPlaneUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the override-cut-plane flag, which SetIsOverrideCutPlane sets.
  /// </summary>
  public bool IsOverrideCutPlane() {
    bool ret = CyneNix.AECDbDispPropsGridAssemblyPlan_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetIsOverrideCutPlane(bool bOverride) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Current number of cut planes, which AddCutPlane and RemoveCutPlane change. Indices used by the
  /// other cut-plane members are not checked against it in managed code.
  /// </summary>
  public uint GetCutPlaneCount() {
    uint ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetCutPlaneCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the cut-plane height stored at iIndex as a double.
  /// </summary>
  public double GetCutPlaneByIndex(uint iIndex) {
    double ret = CyneNix.AECDbDispPropsGridAssemblyPlan_GetCutPlaneByIndex__SWIG_0(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void GetCutPlaneByIndex(uint iIndex, double dHeight) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_GetCutPlaneByIndex__SWIG_1(swigCPtr, iIndex, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the height at iIndex. Unlike AddCutPlane, this does not change GetCutPlaneCount.
  /// </summary>
  public  void SetCutPlaneByIndex(uint iIndex, double dHeight) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_SetCutPlaneByIndex(swigCPtr, iIndex, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends a cut plane with the given height through the native side.
  /// </summary>
  public  void AddCutPlane(double height) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_AddCutPlane(swigCPtr, height);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the cut plane at iIndex, so cut planes after it may now answer to different indices.
  /// </summary>
  public  void RemoveCutPlane(uint iIndex) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_RemoveCutPlane(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies database-derived properties from pDb to this object. A null pDb becomes a zero handle.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsGridAssemblyPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version with new and reports the native class name for a raw pointer. It takes
  /// an IntPtr rather than a wrapper, so it can be called before any managed object exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsGridAssemblyPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();
  /// <summary>
  /// Receives an existing native pointer; cMemoryOwn decides whether Dispose later deletes it. The
  /// base constructor gets the upcast pointer, while swigCPtr keeps cPtr itself, rooted to this
  /// instance.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsGridAssemblyPlan(IntPtr cPtr,  bool cMemoryOwn) : base(CyneNix.AECDbDispPropsGridAssemblyPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

/// <summary>
/// Returns drawableType() from the inherited API unchanged.
/// </summary>
public    virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
		return this.drawableType();
	}

}

}
