/*
 * Wraps a native slab plan display-properties object so managed code can reach it through the
 * CyneNix interop entry points. Each instance keeps a handle to its native pointer and relies on
 * the ownership flag inherited from the base, which decides whether Dispose deletes the native
 * object. Methods that hand back new wrappers share one rule. If a MemoryTransaction is current,
 * an owning wrapper over the returned pointer goes to that transaction and the caller gets a
 * non-owning wrapper over the same pointer; otherwise the caller's wrapper owns it. After each
 * native call, any pending native exception is rethrown before a result is returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

/// <summary>
///
/// Corresponds to C++ <c>class AECDbDispPropsSlabPlan : public AECDbDispPropsSlab</c>.
/// <group>AEC_Classes</group>
/// </summary>
public class AECDbDispPropsSlabPlan : 
    AECDbDispPropsSlab 
{
  /// <summary>
  /// Native pointer as this class received it. It is kept apart from the base's handle, which was
  /// built from the upcast pointer, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

/// <summary>
/// The base gets the pointer after AECDbDispPropsSlabPlan_SWIGUpcast, while swigCPtr keeps the raw
/// pointer, so the two levels can hold different addresses for one native object. cMemoryOwn
/// decides whether disposal deletes that object.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsSlabPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSlabPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

[EditorBrowsable(EditorBrowsableState.Never)]
    /// <summary>
    /// Method which returns the raw pointer of a given instance of <see cref="AECDbDispPropsSlabPlan"/> object.
    /// </summary>
  public static HandleRef getCPtr(AECDbDispPropsSlabPlan obj) {
  // A null wrapper gives a HandleRef over IntPtr.Zero instead of throwing, so the native side
  // receives a null pointer.
  if (obj != null)
    return obj.swigCPtr; else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Locks on the instance, so two threads disposing the same wrapper cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means this wrapper was already disposed, so only base.Dispose runs again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated call cannot delete the native
          // object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsSlabPlan(swigCPtr);
        }
        // Non-owning wrappers also reach this line: they drop their pointer without deleting the
        // native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, whether or not this level still held a pointer, so the base can
      // release its own handle.
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Asks native code to cast pObj to this class and wraps the pointer it returns. With a current
/// transaction, two wrappers are made over one pointer. The owning one is added to the transaction
/// and the non-owning one is returned, so disposing the result leaves the native object to the
/// transaction's wrapper. Without a transaction, the returned wrapper owns the pointer.
/// </summary>
public static new AECDbDispPropsSlabPlan cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsSlabPlan result = null;
    if (mt != null) {
      mt.AddObject((AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, true));
      result = (AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, false);
    } else {
      result = (AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, true);
    }
  // Wrappers are built before this check, so the pending exception is raised only after any
  // transaction has already received its wrapper.
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Needs no instance. The class descriptor is wrapped with ownership false, so disposing the
/// returned OdRxClass never deletes the native descriptor.
/// </summary>
public static OdRxClass desc() {
    OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSlabPlan_desc(), false);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

public override OdRxClass isA() {
    // Unlike desc, the descriptor is requested through this instance's native pointer; the wrapper
    // is non-owning, as in desc.
    OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSlabPlan_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal instead of the typed helper, so the helper picks the wrapper's
    // type; the result is non-owning.
    OdRxObject result = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsSlabPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Follows the same transaction rule as cast, over a newly created native object instead of a cast
/// pointer.
/// </summary>
public static AECDbDispPropsSlabPlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_createObject();
    AECDbDispPropsSlabPlan result = null;
    if (mt != null) {
      mt.AddObject((AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, true));
      result = (AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, false);
    } else {
      result = (AECDbDispPropsSlabPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlabPlan), ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

public override ushort GetAECType() {
    // Returns the native type code as an unsigned 16-bit value, without changing it.
    ushort result = CyneNix.AECDbDispPropsSlabPlan_GetAECType(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

public void referenceModule() {
    // Produces nothing, so only the pending-exception check follows the native call.
    CyneNix.AECDbDispPropsSlabPlan_referenceModule(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <param name="pFiler" type="OdDbDxfFiler*"></param>
public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native return code is converted to OdResult and returned. A failure code comes back as a
    // value, and only a pending native exception throws.
    OdResult result = (OdResult)CyneNix.AECDbDispPropsSlabPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pFiler" type="OdDbDxfFiler*"></param>
public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes through the filer's native pointer; nothing is returned, so errors surface only as a
    // pending exception.
    CyneNix.AECDbDispPropsSlabPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <param name="pDatabase" type="OdDbDatabase*"></param>
  /// <param name="bCreateIfNotFound" type="bool"></param>
public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    // Returns an OdDbObjectId under the transaction rule, built with the id's own constructor
    // instead of the object helper. bCreateIfNotFound is passed through unchanged.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase*"></param>
public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload calls a separate native entry point, so whatever the flag defaults to is
    // decided on the native side.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pObject" type="OdDbObject*"></param>
  /// <param name="bCreateIfNotFound" type="bool"></param>
public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    // Works like GetAECDictionary but starts from a database object instead of a database; the id
    // wrappers follow the same ownership split.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pObject" type="OdDbObject*"></param>
public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A separate native entry point without the create flag, with the same wrapping.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase*"></param>
public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Only a database is passed; the returned id follows the same transaction rule as the
    // dictionary lookups.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase *"></param>
  /// <param name="strName" type="OdString"></param>
public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is passed to the native call as a managed string; the interop layer converts it to
    // the native string type.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase *"></param>
public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload omits the name and calls its own native entry point, so any default name is
    // decided natively.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pObject" type="OdDbObject *"></param>
  /// <param name="strName" type="OdString"></param>
public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Looks up by object and name instead of by database, and wraps the id under the same
    // ownership rule.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase*"></param>
  /// <param name="strName" type="OdString"></param>
public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Has the same signature shape as GetAECObject but calls the create entry point; the returned
    // id is wrapped the same way.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDatabase" type="OdDbDatabase*"></param>
public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload omits the name and has its own native entry point.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pObject" type="OdDbObject*"></param>
  /// <param name="strName" type="OdString"></param>
public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Starts from a database object instead of a database, with the same id wrapping.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pObject" type="OdDbObject*"></param>
public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload has no name argument and its own native entry point.
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      result = new OdDbObjectId(ret, false);
    } else {
      result = new OdDbObjectId(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// The component wrapper is built by odrxCreateObjectInternal and then cast to AECDispCompEnt. If
/// the helper yields another wrapper type, the explicit cast throws InvalidCastException before the
/// pending-exception check. Ownership follows the transaction rule.
/// </summary>
public AECDispCompEnt GetCutPlaneComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetCutPlaneComp(swigCPtr);
    AECDispCompEnt result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Same build, cast and ownership steps as GetCutPlaneComp, for a different native component.
/// </summary>
public AECDispCompEnt GetBelowCutPlaneBodyComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetBelowCutPlaneBodyComp(swigCPtr);
    AECDispCompEnt result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Same pattern again, calling the above-cut-plane body entry point.
/// </summary>
public AECDispCompEnt GetAboveCutPlaneBodyComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAboveCutPlaneBodyComp(swigCPtr);
    AECDispCompEnt result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Same pattern, calling the below-cut-plane outline entry point.
/// </summary>
public AECDispCompEnt GetBelowCutPlaneOutlineComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetBelowCutPlaneOutlineComp(swigCPtr);
    AECDispCompEnt result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Same pattern, calling the above-cut-plane outline entry point.
/// </summary>
public AECDispCompEnt GetAboveCutPlaneOutlineComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetAboveCutPlaneOutlineComp(swigCPtr);
    AECDispCompEnt result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/// <summary>
/// Follows the component pattern, but the wrapper is cast to AECDispCompHatch instead of
/// AECDispCompEnt.
/// </summary>
public AECDispCompHatch GetHatchComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetHatchComp(swigCPtr);
    AECDispCompHatch result = null;
    if (mt != null) {
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

public bool IsOverrideCutPlane() {
    // Reads the native flag directly; no wrapper is created, so no transaction is involved.
    bool result = CyneNix.AECDbDispPropsSlabPlan_IsOverrideCutPlane(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="bOverride" type="bool"></param>
public void SetIsOverrideCutPlane(bool bOverride) {
    // Passes the flag straight through, with no check on the managed side.
    CyneNix.AECDbDispPropsSlabPlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
  }

public double GetCutPlane() {
    // Returns the native double without conversion or range check.
    double result = CyneNix.AECDbDispPropsSlabPlan_GetCutPlane(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="dCutPlane" type="double"></param>
public void SetCutPlane(double dCutPlane) {
    // The value goes to native code unchanged, so any range rule is left to the native setter.
    CyneNix.AECDbDispPropsSlabPlan_SetCutPlane(swigCPtr, dCutPlane);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// The array wrapper is built by odrxCreateObjectInternal and cast to AECImpArray, under the same
/// transaction ownership split as the component getters.
/// </summary>
public AECImpArray GetHatches() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsSlabPlan_GetHatches(swigCPtr);
    AECImpArray result = null;
    if (mt != null) {
      mt.AddObject((AECImpArray)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECImpArray)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECImpArray)Helpers.odrxCreateObjectInternal(ret, true);
    }
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <param name="pDb" type="OdDbDatabase*"></param>
public override void SetDbProperties(OdDbDatabase pDb) {
    // Hands the database's native pointer to the native override. Nothing is returned, so failures
    // surface only as a pending exception.
    CyneNix.AECDbDispPropsSlabPlan_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Static and takes a raw pointer, so a class name can be read before any wrapper exists for that
/// pointer.
/// </summary>
protected static string getRealClassName(IntPtr ptr) {
    string result = CyneNix.AECDbDispPropsSlabPlan_getRealClassName(ptr);
  if (CyneNix.SWIGPendingException.Pending)
    throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
    /// Managed wrapper method over virtual native method OdGiDrawable::drawableType()
    /// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
        // Forwards to drawableType. Being virtual, it lets a subclass change what this managed
        // entry returns without touching drawableType itself.
        return drawableType();
    }

}
}
