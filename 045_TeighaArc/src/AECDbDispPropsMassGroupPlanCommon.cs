/*
 * Wraps a native AECDbDispPropsMassGroupPlanCommon object so managed code can read and set its cut
 * height and cut-plane override flag, get its display components, run DXF field input and output,
 * and call static helpers that look up or create object ids in a database. Each member passes
 * swigCPtr or converted arguments to a CyneNix entry point. It then checks
 * CyneNix.SWIGPendingException and rethrows any exception the native call recorded. Members that
 * return new native objects check the current MemoryTransaction to decide which managed wrapper
 * owns the native memory. Dispose frees the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance holds two views of one native object: the base class gets the upcast pointer, and
/// this class keeps the original pointer in swigCPtr for its own CyneNix calls.
/// </summary>
public class AECDbDispPropsMassGroupPlanCommon : AECDbDispPropsMassGroup {
  /// <summary>
  /// Native pointer used by every instance call here. Dispose sets it to IntPtr.Zero, so calls made
  /// after disposal pass a null handle to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// cMemoryOwn says whether this wrapper must delete the native object on Dispose. The base
  /// constructor gets the pointer after AECDbDispPropsMassGroupPlanCommon_SWIGUpcast has converted
  /// it, so base-class calls reach the right subobject.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsMassGroupPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMassGroupPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper reachable while a native call that uses the pointer is
    // still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMassGroupPlanCommon obj) {
    // A null wrapper becomes a zero handle, so callers can pass null through to native calls
    // without a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two threads calling Dispose together cannot both delete
  /// the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed, and only the base cleanup is left
      // to run.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call. A second Dispose then skips the
          // delete even if the handle were somehow still set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMassGroupPlanCommon(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the memory, so a non-owning
        // wrapper also stops pointing at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs last and still inside the lock, after this class has released its own
      // pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class. A null pObj is sent as a zero pointer through
  /// OdRxObject.getCPtr.
  /// </summary>
  public static AECDbDispPropsMassGroupPlanCommon cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsMassGroupPlanCommon ret = null;
    // When a MemoryTransaction is active, two wrappers share one pointer. The owning one is
    // registered with the transaction, which frees the native object when the transaction ends.
    // The returned one does not own it. With no transaction, the returned wrapper owns the object.
    if (autoDelete != null)
    {
      autoDelete.AddObject((AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, true));
      ret = (AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, false);
    }  else {
      ret = (AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, true);
    }
    // The check comes after the wrappers are built. If the native call failed, an owning wrapper
    // may already be registered with the transaction before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // does not delete the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMassGroupPlanCommon_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Returns the runtime class of the native object behind swigCPtr. It is wrapped without
    // ownership, the same as desc.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMassGroupPlanCommon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped odrxCreateObjectInternal, so the wrapper's type comes from the native
    // object rather than from a fixed typeof. The result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsMassGroupPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }



  /// <summary>
  /// Builds a new native instance and wraps it with the same transaction-dependent ownership split
  /// as cast.
  /// </summary>
  public static AECDbDispPropsMassGroupPlanCommon createObject() {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_createObject();
    AECDbDispPropsMassGroupPlanCommon ret = null;
    if (autoDelete != null)
    {
      autoDelete.AddObject((AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, true));
      ret = (AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, false);
    }  else {
      ret = (AECDbDispPropsMassGroupPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassGroupPlanCommon), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native type code as it is, with no mapping on the managed side.
    ushort ret = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native call for this instance. It returns nothing and can only signal failure
  /// through the pending-exception check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsMassGroupPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, so any value the native side returns
  /// passes through even if no enum member is defined for it.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsMassGroupPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to pFiler. A null filer goes down as a zero pointer through
  /// OdDbDxfFiler.getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsMassGroupPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an OdDbObjectId wrapper whose ownership follows the same MemoryTransaction rule as
  /// cast. bCreateIfNotFound is passed to the native side as it is.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point (the __SWIG_1 variant) rather than forwarding to the
  /// two-argument overload above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetAECDictionary but is keyed on a database object instead of a database. The id
  /// wrapper is owned by the transaction when one is active.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument form. It uses its own native entry point rather than calling the overload that
  /// takes bCreateIfNotFound.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an id from the database and wraps it under the usual transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed through to the native call as it is. Nothing on the managed side checks it
  /// for null or empty values.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a name. It calls the __SWIG_1 native entry point directly.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based lookup by name. There is only one overload, so the name is required here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation by name in pDatabase. The returned id follows the same transaction ownership split as
  /// the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation without a name. It goes through the separate __SWIG_1 native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation keyed on an existing database object and a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation without a name, through its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (autoDelete != null) {
      autoDelete.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }  else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // Passes the database pointer to the native override. A null pDb goes down as a zero handle.
    CyneNix.AECDbDispPropsMassGroupPlanCommon_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The untyped wrapper factory picks the managed type, and the result is cast to AECDispCompEnt.
  /// If the factory makes some other type, the cast throws InvalidCastException.
  /// </summary>
  public AECDispCompEnt GetBelowCutPlaneComp() {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetBelowCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (autoDelete != null)
    {
      // With a transaction active, the transaction holds the owning wrapper and the caller gets a
      // non-owning one over the same component pointer.
      autoDelete.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }  else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership and cast handling as GetBelowCutPlaneComp, applied to the component above the
  /// cut plane.
  /// </summary>
  public AECDispCompEnt GetAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (autoDelete != null)
    {
      autoDelete.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }  else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, for the component at the cut plane.
  /// </summary>
  public AECDispCompEnt GetCutPlaneComp() {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (autoDelete != null)
    {
      autoDelete.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }  else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is cast to AECDispCompHatch rather than AECDispCompEnt. The other transaction and
  /// ownership handling matches the component getters above.
  /// </summary>
  public AECDispCompHatch GetHatchComp() {
    Teigha.Core.MemoryTransaction autoDelete = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (autoDelete != null)
    {
      autoDelete.AddObject((AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }  else {
      ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetCutHeight() {
    // Reads the cut height straight from the native object. Nothing is cached on the managed side,
    // so each call goes to native code.
    double ret = CyneNix.AECDbDispPropsMassGroupPlanCommon_GetCutHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCutHeight(double dHeight) {
    // The height is sent unchecked. Any range rule, including for negative or NaN values, can only
    // come from the native side.
    CyneNix.AECDbDispPropsMassGroupPlanCommon_SetCutHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverrideCutPlane() {
    // Reads the native override flag, which the setter below changes.
    bool ret = CyneNix.AECDbDispPropsMassGroupPlanCommon_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideCutPlane(bool bOverride) {
    // Stores the override flag on the native object. Neither setter here changes the cut height.
    CyneNix.AECDbDispPropsMassGroupPlanCommon_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }



  /// <summary>
  /// Static and marked new, so it hides the base version. It asks the native side for the class
  /// name behind a raw pointer without creating a wrapper first.
  /// </summary>
  protected static new string getRealClassName (IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsMassGroupPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Calls drawableType through an explicit OdGiDrawable cast on this object, so the call is made
    // on the OdGiDrawable type.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
