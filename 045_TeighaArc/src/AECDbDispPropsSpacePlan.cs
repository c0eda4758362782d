/*
 * Exposes a native display-properties object to managed code through a thin wrapper. Each method
 * passes the stored native pointer to a matching CyneNix entry point and then rethrows any
 * exception the native side left pending. Native pointers that come back are wrapped in managed
 * objects. Who owns each result depends on whether MemoryManager reports a current
 * MemoryTransaction. The handle set in the constructor is shared by every instance method until
 * Dispose replaces it with a zero handle. Any instance call made after that passes a null native
 * pointer.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Overrides isA, queryX, GetAECType, the DXF filing pair and SetDbProperties. Callers holding an
/// AECDbDispProps reference therefore reach this type's native entry points rather than the base
/// ones.
/// </summary>
public class AECDbDispPropsSpacePlan : AECDbDispProps {
  /// <summary>
  /// The pointer this class uses for its own native calls, kept apart from the upcast pointer held
  /// by the base. HandleRef keeps this wrapper reachable until each native call returns, so it
  /// cannot be collected mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after AECDbDispPropsSpacePlan_SWIGUpcast converts it, while this
  /// class stores the unconverted one. When cMemoryOwn is true, Dispose deletes the native object;
  /// when false, it only drops the reference.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsSpacePlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSpacePlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native code. A null argument yields a zero handle
  /// instead of a NullReferenceException, so the native side receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsSpacePlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks so that concurrent Dispose calls on one wrapper cannot both reach the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete. A later Dispose therefore cannot
          // delete the same native object a second time, even if the handle were still set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsSpacePlan(swigCPtr);
        }
        // With the handle zeroed, any repeat call skips this block entirely. getCPtr then returns
        // the zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, including repeated ones, so what happens to the base's own pointer
      // is decided by the base class.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert pObj to this type and wraps the resulting pointer. The result
  /// type is fixed by passing typeof rather than being looked up from the object.
  /// </summary>
  public static AECDbDispPropsSpacePlan cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsSpacePlan ret = null;
    // While a transaction is open, two wrappers share one pointer. The owning one goes to the
    // transaction, and the returned one does not own it. The native object's lifetime is therefore
    // tied to the transaction's wrapper, and disposing the returned wrapper never deletes it.
    if (mt != null){
      mt.AddObject((AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, true));
      ret = (AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, false);
    }
    else {
      // With no transaction, the caller's wrapper is the owner, so disposing it deletes the native
      // object.
      ret = (AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, true);
    }
    // The pending-exception check runs only after wrapping. If the native call failed, the
    // wrappers are already built, and with a transaction one is already registered, before the
    // exception propagates.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no instance pointer is involved. The descriptor wrapper is created non-owning, so
  /// disposing it leaves the native class descriptor alive.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSpacePlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, asks the native instance for its class, so the result reflects the object behind
  /// swigCPtr. The wrapper is again non-owning.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSpacePlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper type here is chosen by odrxCreateObjectInternal from the returned pointer, since
  /// no typeof is passed. The result is never owned by the caller.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsSpacePlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a fresh native instance and applies the same ownership split as cast. Outside a
  /// transaction, the caller must dispose the result to delete it.
  /// </summary>
  public static AECDbDispPropsSpacePlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_createObject();
    AECDbDispPropsSpacePlan ret = null;
    if (mt != null){
      mt.AddObject((AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, true));
      ret = (AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, false);
    }
    else {
      ret = (AECDbDispPropsSpacePlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSpacePlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort, with no mapping done here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsSpacePlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result. Its only visible effects are the native call and the pending-exception check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsSpacePlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult. A C# enum cast accepts any
  /// int, so a code with no named OdResult member still returns without error.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsSpacePlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer's native pointer. Failure is reported only through a pending
  /// exception, since nothing is returned.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsSpacePlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// OdDbObjectId results are built with the constructor directly rather than through the object
  /// helpers. Ownership still splits the same way: the transaction owns, and the returned id does
  /// not.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omitting bCreateIfNotFound calls a separate native entry (__SWIG_1) rather than passing a
  /// default from here. What happens when the dictionary is absent is therefore decided natively.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but it starts from a database object instead of a database.
  /// The flag is passed through unchanged.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One-argument form that, like the database overload, leaves the missing-dictionary choice to
  /// its own native entry.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a database and returns an id wrapper, owned by the transaction when one is current.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled to the native side as given. No null or empty check is made here.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless form that calls its own native entry, so which object is returned without a name is
  /// set natively.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based lookup by name. It has a single overload, unlike the database-based GetAECObject.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an object by name in the database and returns its id. It uses the same ownership split
  /// as the lookups above.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless creation through a separate native entry. Any default name is chosen natively.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation by name, with strName passed through unchecked.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless object-based creation through its own native entry.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null){
      mt.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else {
      ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The explicit cast throws InvalidCastException if the helper builds an object of another type.
  /// A null result passes the cast and is returned as null.
  /// </summary>
  public AECDispCompEnt GetBaseBoundaryComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetBaseBoundaryComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as the component getters, but the result is cast to AECDispCompHatch.
  /// </summary>
  public AECDispCompHatch GetBaseHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetBaseHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches a different component through its own native entry. Ownership and casting follow
  /// GetBaseBoundaryComp.
  /// </summary>
  public AECDispCompEnt GetNetBoundaryComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetNetBoundaryComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch counterpart of GetNetBoundaryComp, with the same transaction-dependent ownership.
  /// </summary>
  public AECDispCompHatch GetNetHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetNetHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call makes new wrappers over whatever pointer the native side returns. Two calls can
  /// therefore give two distinct managed objects.
  /// </summary>
  public AECDispCompEnt GetUsableBoundaryComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetUsableBoundaryComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch counterpart of GetUsableBoundaryComp. Under a transaction, each call registers one more
  /// owning wrapper.
  /// </summary>
  public AECDispCompHatch GetUsableHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetUsableHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same structure as the other boundary getters, through a separate native entry.
  /// </summary>
  public AECDispCompEnt GetGrossBoundaryComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetGrossBoundaryComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch getter paired with GetGrossBoundaryComp.
  /// </summary>
  public AECDispCompHatch GetGrossHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetGrossHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the component for the cut plane. It shares the Ent casting rule of the boundary
  /// getters.
  /// </summary>
  public AECDispCompEnt GetCutPlaneComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch form for the cut plane, cast to AECDispCompHatch.
  /// </summary>
  public AECDispCompHatch GetCutPlaneHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCutPlaneHatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No matching hatch getter exists for this component in this class.
  /// </summary>
  public AECDispCompEnt GetAboveCutPlaneComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetAboveCutPlaneComp, it has only an Ent form here.
  /// </summary>
  public AECDispCompEnt GetBelowCutPlaneComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetBelowCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An Ent-only component getter through its own native entry.
  /// </summary>
  public AECDispCompEnt GetDefectMarkerComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetDefectMarkerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with GetCalcPlane1Hatch, as the boundary getters pair with their hatches.
  /// </summary>
  public AECDispCompEnt GetCalcPlane1Comp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCalcPlane1Comp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch form for GetCalcPlane1Comp.
  /// </summary>
  public AECDispCompHatch GetCalcPlane1Hatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCalcPlane1Hatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Second Ent getter of the CalcPlane pair, with the same ownership split.
  /// </summary>
  public AECDispCompEnt GetCalcPlane2Comp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCalcPlane2Comp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hatch form for GetCalcPlane2Comp and the last of the component getters.
  /// </summary>
  public AECDispCompHatch GetCalcPlane2Hatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSpacePlan_GetCalcPlane2Hatch(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null){
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a native flag with no managed caching, so each call queries the native object again.
  /// </summary>
  public bool IsOverrideCutPlane() {
    bool ret = CyneNix.AECDbDispPropsSpacePlan_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag is written straight through to the native side, and nothing is stored in the wrapper.
  /// </summary>
  public void SetIsOverrideCutPlane(bool bOverride) {
    CyneNix.AECDbDispPropsSpacePlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value comes from the native object on every call, as a double.
  /// </summary>
  public double GetCutPlane() {
    double ret = CyneNix.AECDbDispPropsSpacePlan_GetCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed through without range or NaN checks, so any limits are enforced natively
  /// if at all.
  /// </summary>
  public void SetCutPlane(double dCutPlane) {
    CyneNix.AECDbDispPropsSpacePlan_SetCutPlane(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands the database's native pointer to the instance. A null pDb becomes a zero handle only if
  /// OdDbDatabase.getCPtr maps null that way.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsSpacePlan_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new modifier hides the base's static member of the same name. The method takes a raw
  /// pointer rather than using swigCPtr, so it works without a wrapper instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsSpacePlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType. Because it is virtual, subclasses can change the
  /// result without overriding drawableType itself.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
