/*
 * Wraps a native display-properties object for door threshold plan views, so managed code can read
 * and set its display components, swing and other extension and depth values, and cut-plane flag,
 * and can reach AEC dictionaries and objects through a database or an owner object. Every member
 * forwards to a static native entry point on CyneNix, passing the held handle, and then checks
 * CyneNix.SWIGPendingException so that a failure raised on the native side is rethrown as a
 * managed exception. Methods that hand back newly referenced native objects or object ids look up
 * the current MemoryTransaction. When one is open, an owning wrapper is given to the transaction
 * and the caller gets a non-owning one; when none is open, the caller's wrapper owns the object.
 * Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;
/// <summary>
/// The base class receives the pointer converted by the upcast entry point and keeps its own
/// handle, while this class keeps the unconverted pointer for the door-threshold-plan entry points;
/// both refer to the same native object.
/// </summary>
public class AECDbDispPropsDoorThresholdPlan : AECDbDispProps {
  /// <summary>
  /// Native pointer passed to every instance call here. It becomes a zero handle after Dispose, and
  /// getCPtr hands it to code that passes this object into native calls.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; it is passed to the base, which
  /// holds the swigCMemOwn flag tested in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsDoorThresholdPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorThresholdPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a
    // native call that received the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a possibly null wrapper into native code: null maps to a zero pointer
  /// instead of throwing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsDoorThresholdPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing the same wrapper cannot both reach
  /// the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose, including one
          // entered again on the same thread during the delete, finds nothing left to own.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsDoorThresholdPlan(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops pointing at native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so repeated Dispose calls still reach the
      // base and let it release its own upcast handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to view pObj as this type. A null pObj reaches native code as a zero pointer
  /// through OdRxObject.getCPtr, and the result is wrapped by type through
  /// Helpers.odrxCreateObjectInternalUniversal.
  /// </summary>
  public static AECDbDispPropsDoorThresholdPlan cast(OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice below follows
    // whichever transaction was current when cast began.
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsDoorThresholdPlan ret_val = null;
    if (tr_arcdispprop != null)
    {
      // With a transaction open, two wrappers are built over the same pointer. The owning one goes
      // to the transaction, which then holds the responsibility for releasing the native object.
      tr_arcdispprop.AddObject(((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, true)));
      // The returned wrapper does not own the pointer, so disposing it does not delete the native
      // object the transaction holds.
      ret_val = ((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, false));
    }
    else
      ret_val = ((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, true));
    // This check runs after the wrappers are built, so when a native error is rethrown here, an
    // owning wrapper may already be registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership and is not added to any transaction, so
    // disposing the result never deletes the descriptor.
    OdRxClass ret_val = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDoorThresholdPlan_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override OdRxClass isA() {
    // Unlike desc, this asks through this instance's pointer rather than the static entry point;
    // the result is likewise non-owning.
    OdRxClass ret_val = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDoorThresholdPlan_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The protocol-extension result is wrapped without ownership and bypasses the transaction, and
    // a null protocolClass is passed as a zero pointer.
    OdRxObject ret_val = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorThresholdPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Follows the same ownership split as cast, but wraps a newly created native object instead of
  /// converting an existing one.
  /// </summary>
  public static AECDbDispPropsDoorThresholdPlan createObject() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_createObject();
    AECDbDispPropsDoorThresholdPlan ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, true)));
      ret_val = ((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, false));
    }
    else
      ret_val = ((AECDbDispPropsDoorThresholdPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdPlan), pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override ushort GetAECType() {
    // The native type code is returned unchanged as a ushort.
    ushort ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void referenceModule() {
    // Nothing is returned, so the pending-exception check is the only way a failure here reaches
    // the caller.
    CyneNix.AECDbDispPropsDoorThresholdPlan_referenceModule(swigCPtr );
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult with no range check, so a code
    // with no matching member becomes an unnamed enum value instead of an error.
    int ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret_val;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer and returns no status; failures surface only
    // through the pending-exception check.
    CyneNix.AECDbDispPropsDoorThresholdPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The object id follows the same transaction split as createObject: the transaction holds the
  /// owning OdDbObjectId, and the caller receives a non-owning one over the same pointer.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bCreateIfNotFound is passed through unchanged; whether a dictionary is created is decided by
    // the native call.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Calls a separate native overload instead of supplying a flag value here, so the creation
    // behaviour for this form is set on the native side.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same ownership handling as GetAECDictionary, but the lookup starts from an existing object
  /// instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Like the database overload without a flag, this uses its own native entry point rather than
    // passing a chosen bCreateIfNotFound.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Returns an id wrapped with the same transaction split. The native call decides which object
  /// counts as standard for this type.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName goes to native code with no check here; the id it returns is wrapped like the
    // dictionary lookups.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The overload without a name calls its own native entry point, so the name it looks up is
    // chosen on the native side.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Resolves the named object relative to pObject instead of a database, with the same ownership
    // handling for the returned id.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the id of the object the native call creates under strName; the same transaction
    // split applies, so with a transaction open the caller's id is non-owning.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The nameless creation overload uses its own native entry point, so the name used comes from
    // the native side.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates the named object relative to an existing object; strName is not validated here.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Nameless form of CreateAECObjectExt through its own native entry point, with the same
    // ownership handling.
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(new OdDbObjectId(pResult, true));
      ret_val = new OdDbObjectId(pResult, false);
    }
    else
      ret_val = new OdDbObjectId(pResult, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Wraps the component through Helpers.odrxCreateObjectInternal and casts the result to
  /// AECDispCompEnt; a wrapper of an unrelated type would throw InvalidCastException at the cast.
  /// </summary>
  public AECDispCompEnt GetSwingComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetSwingComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      // With a transaction open, the transaction keeps the owning wrapper and the returned
      // component is non-owning, as in cast.
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same wrapping and ownership split as GetSwingComp, applied to the component for the other
  /// side.
  /// </summary>
  public AECDispCompEnt GetOtherComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetOtherComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same pattern as GetSwingComp, for the component drawn above on the swing side.
  /// </summary>
  public AECDispCompEnt GetSwingAboveComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetSwingAboveComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same pattern as GetSwingComp, for the component drawn below on the swing side.
  /// </summary>
  public AECDispCompEnt GetSwingBelowComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetSwingBelowComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same pattern as GetSwingComp, for the component drawn above on the other side.
  /// </summary>
  public AECDispCompEnt GetOtherAboveComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetOtherAboveComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Same pattern as GetSwingComp, for the component drawn below on the other side.
  /// </summary>
  public AECDispCompEnt GetOtherBelowComp() {
    MemoryTransaction tr_arcdispprop = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pResult = CyneNix.AECDbDispPropsDoorThresholdPlan_GetOtherBelowComp(swigCPtr);
    AECDispCompEnt ret_val = null;
    if (tr_arcdispprop != null)
    {
      tr_arcdispprop.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true)));
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, false));
    }
    else
      ret_val = ((AECDispCompEnt)Helpers.odrxCreateObjectInternal(pResult, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public double GetSwingExtension() {
    // The value comes straight from native code; no conversion or clamping is applied here.
    double ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_GetSwingExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetSwingExtension(double dExtension) {
    // There is no range check here, so any double, including a negative value or NaN, reaches
    // native code unchanged.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetSwingExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOtherExtension() {
    // Read-side counterpart of SetOtherExtension; the value is returned as native code reports it.
    double ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_GetOtherExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetOtherExtension(double dExtension) {
    // Like SetSwingExtension, the value is forwarded without validation.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetOtherExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSwingDepth() {
    // The swing depth is returned as stored natively, without adjustment.
    double ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_GetSwingDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetSwingDepth(double dDepth) {
    // The depth is passed through unchecked; any limits are enforced only by native code, if at
    // all.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetSwingDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOtherDepth() {
    // Returns the other-side depth as native code reports it.
    double ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_GetOtherDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetOtherDepth(double dDepth) {
    // Forwards the depth unchanged, with the same lack of checks as SetSwingDepth.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetOtherDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsContainerCutPlaneUsed() {
    // Reports the native flag directly; the managed side keeps no copy of it.
    bool ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_IsContainerCutPlaneUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public void SetIsContainerCutPlaneUsed(bool bUsed) {
    // The flag is stored only on the native object, so a later IsContainerCutPlaneUsed call
    // reflects this write.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetIsContainerCutPlaneUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(OdDbDatabase pDb) {
    // A null pDb reaches native code as a zero pointer through OdDbDatabase.getCPtr.
    CyneNix.AECDbDispPropsDoorThresholdPlan_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can be called without a wrapper for that
  /// pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr){string ret_val = CyneNix.AECDbDispPropsDoorThresholdPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Delegates to the inherited drawableType; being virtual, it lets a subclass change what this
  /// entry returns without overriding drawableType itself.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }
}
}
