/*
 * Wraps a native door plan display-properties object in a managed class that keeps its pointer in
 * a HandleRef and forwards most members to a matching CyneNix entry point. The members that return
 * new wrappers (cast, createObject, the dictionary and object lookups and the component getters)
 * all follow one ownership rule. When the MemoryManager has a current transaction, an owning
 * wrapper is registered with it and a non-owning one is returned; otherwise the returned wrapper
 * owns the native object. After each native call, CyneNix.SWIGPendingException is checked and
 * anything pending is rethrown. Dispose deletes the native object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Derives from AECDbDispPropsDoor and overrides its component getters and runtime-type members, so
/// calls made through a base reference still reach this type's native entry points.
/// </summary>
public class AECDbDispPropsDoorPlanGer : AECDbDispPropsDoor {
  /// <summary>
  /// Pointer to the native object as this class addresses it. It is kept apart from the upcast
  /// pointer given to the base constructor, and Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether this wrapper deletes the native object on Dispose. The base
  /// receives the pointer converted by AECDbDispPropsDoorPlanGer_SWIGUpcast, while this class
  /// stores the unconverted cPtr for its own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsDoorPlanGer(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorPlanGer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into any native call here sends a null
  /// pointer instead of throwing a NullReferenceException in managed code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsDoorPlanGer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two threads cannot both see a live handle and delete it
  /// twice. The inherited ownership flag is cleared before the delete call. The handle is zeroed
  /// whether or not this wrapper owned the object, so a second Dispose finds a zero handle and goes
  /// straight to base.Dispose. base.Dispose is reached on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsDoorPlanGer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts pObj through the native cast; a null pObj goes in as a zero pointer via getCPtr. With
  /// a current transaction, two wrappers are built over the same pointer: the one added to the
  /// transaction owns it (true) and the returned one does not (false). Disposing the returned
  /// object therefore leaves the release to the transaction. Without a transaction, the single
  /// returned wrapper owns the pointer.
  /// </summary>
  public new static AECDbDispPropsDoorPlanGer cast(OdRxObject pObj) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsDoorPlanGer retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, true));
        retObj = (AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, false);
      }
      else {
        retObj = (AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, true);;
      }
      // This check comes after the wrappers are built, so a native error still reaches the caller
      // as a thrown exception and no object is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Hides the base desc with new, so the class descriptor returned depends on which type name the
  /// static call is written against.
  /// </summary>
  public new static OdRxClass desc() {
      // Wrapped with ownership false, so disposing the returned OdRxClass does not delete the
      // native class descriptor.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDoorPlanGer_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override OdRxClass isA() {
      // Unlike the static desc, the answer here comes from this instance through swigCPtr. The
      // result is non-owning, as in desc.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDoorPlanGer_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
      // Uses odrxCreateObjectInternal without a type argument and skips the transaction step,
      // returning a non-owning wrapper. A null protocolClass goes in as a zero pointer.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorPlanGer_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Uses the same two-wrapper ownership split as cast, but the native pointer comes from a native
  /// creation call instead of a conversion of an existing object.
  /// </summary>
  public static new AECDbDispPropsDoorPlanGer createObject() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_createObject();
      AECDbDispPropsDoorPlanGer retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, true));
        retObj = (AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, false);
      }
      else {
        retObj = (AECDbDispPropsDoorPlanGer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlanGer), ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public override ushort GetAECType() {
    // The native value is passed back unchanged as a ushort; no mapping is applied on the managed
    // side.
    ushort ret =  CyneNix.AECDbDispPropsDoorPlanGer_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new instead of override, so which version runs depends on the static type of the
  /// reference: through an AECDbDispPropsDoor variable the base version is called.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsDoorPlanGer_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native result is cast to OdResult with no range check, so an unknown code becomes an
    // unnamed enum value and does not raise an exception.
    OdResult ret = (OdResult)CyneNix.AECDbDispPropsDoorPlanGer_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes through the given filer. A null filer goes in as a zero pointer, and only a pending
    // native exception stops the call.
    CyneNix.AECDbDispPropsDoorPlanGer_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two overloads call different native entry points (__SWIG_0 with bCreateIfNotFound,
  /// __SWIG_1 without), and the flag value the short form uses is chosen natively. With a
  /// transaction, an owning id goes to the transaction and a non-owning id over the same pointer
  /// goes to the caller.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same as GetAECDictionary, but the lookup starts from an OdDbObject instead of a database. This
  /// overload forwards bCreateIfNotFound to the native call.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Calls the __SWIG_1 entry point, which takes no create flag.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Takes only a database and returns an OdDbObjectId under the same transaction ownership split
  /// as the dictionary lookups.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// strName is marshalled as given to the native lookup; the overload without a name calls a
  /// separate entry point.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Object-based form of GetAECObject. It has a single overload, and that overload requires a
  /// name.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Each CreateAECObject overload maps to its own native entry point. The returned id follows the
  /// same owning or non-owning split as the lookups.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Object-based creation: pObject goes in as a pointer through getCPtr, and a null object becomes
  /// a zero pointer.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
      }
      else {
        retObj = new OdDbObjectId(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// The generic wrapper is cast to AECDispCompEnt. If the wrapper built for the native result is
  /// of another type, the cast throws InvalidCastException before the pending-exception check. The
  /// component getters below share this pattern and the transaction ownership split.
  /// </summary>
  public override AECDispCompEnt GetPanelComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetPanelComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading the frame component through its own entry point.
  /// </summary>
  public override AECDispCompEnt GetFrameComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetFrameComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, for the stop component.
  /// </summary>
  public override AECDispCompEnt GetStopComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetStopComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, for the swing component.
  /// </summary>
  public override AECDispCompEnt GetSwingComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetSwingComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, for the glass component.
  /// </summary>
  public override AECDispCompEnt GetGlassComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetGlassComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, for the direction component.
  /// </summary>
  public override AECDispCompEnt GetDirectionComp() {
    var memoryTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      var ret = CyneNix.AECDbDispPropsDoorPlanGer_GetDirectionComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(memoryTransaction != null) {
        memoryTransaction.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        retObj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  /// <summary>
  /// Reads the count straight from the native object; the managed side caches nothing.
  /// </summary>
  public int GetNumBifoldChains() {
    int ret = CyneNix.AECDbDispPropsDoorPlanGer_GetNumBifoldChains(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no range check here, so negative or very large values reach the native setter as
  /// given.
  /// </summary>
  public void SetNumBifoldChains(int n) {
    CyneNix.AECDbDispPropsDoorPlanGer_SetNumBifoldChains(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Separate from GetNumBifoldChains: each count has its own native getter and setter.
  /// </summary>
  public int GetNumDoubleBifoldChains() {
    int ret = CyneNix.AECDbDispPropsDoorPlanGer_GetNumDoubleBifoldChains(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetNumBifoldChains, n is forwarded unchecked.
  /// </summary>
  public void SetNumDoubleBifoldChains(int n) {
    CyneNix.AECDbDispPropsDoorPlanGer_SetNumDoubleBifoldChains(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw IntPtr instead of swigCPtr, so it needs no wrapper instance to run.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsDoorPlanGer_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cast to OdGiDrawable does not bypass virtual dispatch: drawableType still resolves to this
  /// object's most derived override. Declared new virtual, so it hides any inherited
  /// vb_drawableType while letting subclasses override this one.
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return ((OdGiDrawable)this).drawableType();
  }

}

}
