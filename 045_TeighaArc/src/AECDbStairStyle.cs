/*
 * Wraps a native stair style object for managed code: each instance method passes the held
 * pointer, swigCPtr, to a matching static entry on CyneNix, turns the result into a managed value
 * or wrapper, and throws any exception the call left pending before returning. Methods that hand
 * back new native objects or object ids first look up the current MemoryTransaction. If one is
 * open, an owning wrapper is registered with it and a non-owning wrapper goes to the caller;
 * otherwise the caller receives the owning wrapper. The static dictionary and lookup helpers work
 * from a database or an object and need no instance. After Dispose has cleared swigCPtr, instance
 * methods pass a zero handle to the native side.
 */
namespace Teigha.Arc {
using Teigha.Core;
using Teigha.TD;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle to a stair style record. The base class AECDbDictRecord receives the upcast
/// pointer, while this class keeps the pointer as given for its own native calls.
/// </summary>
public class AECDbStairStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer used by every instance call in this class. Dispose replaces it with a zero handle.
  /// Wrapping it in a HandleRef with this as the owner ties the pointer to this wrapper for interop
  /// calls.
  /// </summary>
  private HandleRef swigCPtr;
  private readonly object locker = new Object();
    
  /// <summary>
  /// The base constructor receives the pointer after CyneNix.AECDbStairStyle_SWIGUpcast converts
  /// it. cMemoryOwn also goes to the base, and Dispose later reads the inherited swigCMemOwn to
  /// decide whether this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbStairStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairStyle_SWIGUpcast(cPtr), cMemoryOwn) {

    // Set after the base constructor has run. It keeps the unconverted cPtr, so calls made by this
    // class use the stair style pointer and not the upcast one.
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls by handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStairStyle obj) {
    // A null wrapper becomes a zero handle, so callers passing null get no NullReferenceException
    // here. A disposed wrapper returns its zeroed handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object at most once, and only when this wrapper owns it. The work runs
  /// under a lock on the instance, so two threads disposing at the same time cannot both reach the
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      // A zero handle means the wrapper was already disposed or never held a pointer. In that case
      // only the base Dispose runs.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call. A reentrant Dispose during the delete
          // therefore finds swigCMemOwn false and does not delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbStairStyle(swigCPtr);
        }
        // The handle is zeroed whether or not a delete happened, so non-owning wrappers also drop
        // the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including repeated calls, so the base class can release its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to view pObj as a stair style. The returned pointer is wrapped with the
  /// same ownership split as createObject. A null pObj reaches the native call as a zero handle
  /// through OdRxObject.getCPtr.
  /// </summary>
  public static  AECDbStairStyle cast (OdRxObject pObj) {
    // Read before the native call, so the transaction open at call time decides who owns the
    // result.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbStairStyle obj = null;
    if(mt != null) {
      // Two wrappers are made over the same pointer. The one created with ownership true goes to
      // mt, so the transaction is responsible for releasing the object.
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, true));
      // The caller's wrapper has ownership false, so disposing it only clears its handle and never
      // deletes the object the transaction holds.
      obj = (AECDbStairStyle) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, false);
    }
    else {
      // With no transaction the caller's wrapper owns the pointer, and disposing it deletes the
      // native object.
      obj = (AECDbStairStyle) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, true);
    }
    // This check comes after wrapping. If a transaction is open and an exception is pending, the
    // owning wrapper has already been added to mt when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Static, so no instance is needed. The returned class descriptor wrapper is created with
  /// ownership false and is not added to any transaction, so disposing it leaves the native
  /// descriptor alone.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as desc, but the query goes through this instance's pointer. Because it is an
  /// override, a caller holding a base class reference still reaches this call.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result goes through odrxCreateObjectInternal without a type argument, so that helper picks
  /// the managed type. The wrapper is non-owning and is not registered with a transaction.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native stair style with no database argument. Ownership follows the transaction
  /// rule traced in cast: inside a transaction the caller's object is non-owning, otherwise the
  /// caller must dispose it to free the native object.
  /// </summary>
  public static  AECDbStairStyle createObject () {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_createObject();
    AECDbStairStyle obj = null;
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, true));
      obj = (AECDbStairStyle) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, false);
    }
    else {
      obj = (AECDbStairStyle) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairStyle), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native ushort unchanged. The override means base class callers get the stair
  /// style's value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbStairStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result. Its only effects are the native call and a possible pending exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbStairStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to OdResult. A C# enum cast does not check that the value is a defined
  /// member, so any code the native side returns reaches the caller as is.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbStairStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Returns nothing, so a failure reaches the caller only as a pending exception thrown here.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbStairStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static. bCreateIfNotFound is forwarded unchanged. The OdDbObjectId wrapper follows the
  /// transaction rule: with a transaction the caller's id is non-owning, otherwise the caller owns
  /// it.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if(mt != null) {
      // The owning id wrapper is handed to the transaction, and the one returned below is created
      // with ownership false.
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// This overload calls a separate native entry, __SWIG_1, rather than forwarding a chosen flag.
  /// What it does when nothing is found is decided there, not in this code.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Works from an object instead of a database. A null pObject goes through OdDbObject.getCPtr to
  /// the native call. Ownership of the returned id follows the same transaction rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Separate native entry without the create flag. The wrapping is the same as in the two-argument
  /// form.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Static lookup by database alone. The id wrapper follows the transaction ownership rule used by
  /// the other lookup helpers.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// strName is passed to the native call as given. This code does no trimming or null check, so an
  /// empty or null name is handled on the native side.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Name-free overload backed by its own native entry. The wrapping is identical to the named
  /// form.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Looks up by name starting from an object rather than a database. The wrapping and ownership
  /// are the same as in the other lookup helpers.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Creates through the native side and returns its id. This code makes no check that strName is
  /// unique. Duplicate handling, if any, happens natively.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Unnamed creation goes through its own native entry, __SWIG_1. The returned id is wrapped the
  /// same way as in the named form.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Object-based creation with a name. A null pObject is passed on as whatever OdDbObject.getCPtr
  /// produces.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Object-based creation without a name, through a separate native entry.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// From here on, most members are getter and setter pairs that each read or write one native
  /// value. Getters return the native result unchanged once the pending-exception check passes.
  /// </summary>
  public bool IsAllowVaryComponents() {
    bool ret = CyneNix.AECDbStairStyle_IsAllowVaryComponents(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter returns nothing, so rejection by the native side shows up only as a thrown pending
  /// exception.
  /// </summary>
  public void SetIsAllowVaryComponents(bool bAllow) {
    CyneNix.AECDbStairStyle_SetIsAllowVaryComponents(swigCPtr, bAllow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDisplayRisers() {
    bool ret = CyneNix.AECDbStairStyle_IsDisplayRisers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDisplayRisers(bool bDisplay) {
    CyneNix.AECDbStairStyle_SetIsDisplayRisers(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDisplayTreads() {
    bool ret = CyneNix.AECDbStairStyle_IsDisplayTreads(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDisplayTreads(bool bDisplay) {
    CyneNix.AECDbStairStyle_SetIsDisplayTreads(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Doubles pass through untouched in both directions. No range check happens here, so negative,
  /// zero or NaN thicknesses reach the native object as given.
  /// </summary>
  public double GetTreadThickness() {
    double ret = CyneNix.AECDbStairStyle_GetTreadThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTreadThickness(double dThickness) {
    CyneNix.AECDbStairStyle_SetTreadThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRiserThickness() {
    double ret = CyneNix.AECDbStairStyle_GetRiserThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRiserThickness(double dThickness) {
    CyneNix.AECDbStairStyle_SetRiserThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the same pattern as tread and riser thickness. The value is stored natively, not in
  /// this wrapper.
  /// </summary>
  public double GetLandingThickness() {
    double ret = CyneNix.AECDbStairStyle_GetLandingThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingThickness(double dThickness) {
    CyneNix.AECDbStairStyle_SetLandingThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetAdditionalWidth() {
    double ret = CyneNix.AECDbStairStyle_GetAdditionalWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdditionalWidth(double dWidth) {
    CyneNix.AECDbStairStyle_SetAdditionalWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetNosingLength() {
    double ret = CyneNix.AECDbStairStyle_GetNosingLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNosingLength(double dLength) {
    CyneNix.AECDbStairStyle_SetNosingLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSlopingRisers() {
    bool ret = CyneNix.AECDbStairStyle_IsSlopingRisers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSlopingRisers(bool bSloping) {
    CyneNix.AECDbStairStyle_SetIsSlopingRisers(swigCPtr, bSloping);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAllowVaryLandingExtensions() {
    bool ret = CyneNix.AECDbStairStyle_IsAllowVaryLandingExtensions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAllowVaryLandingExtensions(bool bAllow) {
    CyneNix.AECDbStairStyle_SetIsAllowVaryLandingExtensions(swigCPtr, bAllow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDistanceToFirstTreadUp() {
    double ret = CyneNix.AECDbStairStyle_GetDistanceToFirstTreadUp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter forwards dDistance with no validation in managed code.
  /// </summary>
  public void SetDistanceToFirstTreadUp(double dDistance) {
    CyneNix.AECDbStairStyle_SetDistanceToFirstTreadUp(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDistanceToFirstTreadDown() {
    double ret = CyneNix.AECDbStairStyle_GetDistanceToFirstTreadDown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDistanceToFirstTreadDown(double dDistance) {
    CyneNix.AECDbStairStyle_SetDistanceToFirstTreadDown(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddTreadDepthUp() {
    bool ret = CyneNix.AECDbStairStyle_IsAddTreadDepthUp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddTreadDepthUp(bool bAdd) {
    CyneNix.AECDbStairStyle_SetIsAddTreadDepthUp(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddTreadDepthDown() {
    bool ret = CyneNix.AECDbStairStyle_IsAddTreadDepthDown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddTreadDepthDown(bool bAdd) {
    CyneNix.AECDbStairStyle_SetIsAddTreadDepthDown(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Landing length is a plain double pair. Landing location below is stored as an int.
  /// </summary>
  public double GetLandingLength() {
    double ret = CyneNix.AECDbStairStyle_GetLandingLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingLength(double dLength) {
    CyneNix.AECDbStairStyle_SetLandingLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to StairLandingLocation. An out-of-range integer still yields a value
  /// of that enum type, because C# enum casts do not validate.
  /// </summary>
  public StairLandingLocation GetLandingLocation() {
    int ret = CyneNix.AECDbStairStyle_GetLandingLocation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairLandingLocation)ret;
  }

  public void SetLandingLocation(StairLandingLocation eLocation) {
    // The enum is sent as its underlying int, so any value, including an undefined one, reaches
    // the native call.
    CyneNix.AECDbStairStyle_SetLandingLocation(swigCPtr, (int)eLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsExtendToMergeStringers() {
    bool ret = CyneNix.AECDbStairStyle_IsExtendToMergeStringers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsExtendToMergeStringers(bool bExtend) {
    CyneNix.AECDbStairStyle_SetIsExtendToMergeStringers(swigCPtr, bExtend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsExtendToPreventRisersSittingUnderLandings() {
    bool ret = CyneNix.AECDbStairStyle_IsExtendToPreventRisersSittingUnderLandings(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsExtendToPreventRisersSittingUnderLandings(bool bExtend) {
    CyneNix.AECDbStairStyle_SetIsExtendToPreventRisersSittingUnderLandings(swigCPtr, bExtend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a uint. GetComponentByIndex takes the same type, and this code makes no bounds check
  /// of the index against the count.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECDbStairStyle_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is forwarded unchecked. The result is built by odrxCreateObjectInternal and cast to
  /// AECStairCompDef. If the helper returns another type, the cast throws InvalidCastException, by
  /// which point the owning wrapper is already in mt when a transaction is open. A null result
  /// casts to null without error.
  /// </summary>
  public AECStairCompDef GetComponentByIndex(uint iIndex) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetComponentByIndex(swigCPtr, iIndex);
    AECStairCompDef obj = null;
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECStairCompDef) Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECStairCompDef) Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the whole component collection, wrapped and cast the same way as GetComponentByIndex.
  /// Inside a transaction the caller's AECImpArray is non-owning.
  /// </summary>
  public AECImpArray GetComponents() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairStyle_GetComponents(swigCPtr);
    AECImpArray obj = null;
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpArray) Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECImpArray) Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// A boolean pair that each reads or writes a single native flag. The limits and multipliers
  /// below are separate values that this code sets independently.
  /// </summary>
  public bool IsUseRuleBasedCalculator() {
    bool ret = CyneNix.AECDbStairStyle_IsUseRuleBasedCalculator(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseRuleBasedCalculator(bool bUse) {
    CyneNix.AECDbStairStyle_SetIsUseRuleBasedCalculator(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The minimum and maximum limits are written by separate calls, and this code does not check
  /// that min is at most max.
  /// </summary>
  public double GetRuleMinLimit() {
    double ret = CyneNix.AECDbStairStyle_GetRuleMinLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRuleMinLimit(double dLimit) {
    CyneNix.AECDbStairStyle_SetRuleMinLimit(swigCPtr, dLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRuleMaxLimit() {
    double ret = CyneNix.AECDbStairStyle_GetRuleMaxLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRuleMaxLimit(double dLimit) {
    CyneNix.AECDbStairStyle_SetRuleMaxLimit(swigCPtr, dLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each multiplier is a double passed straight to the native object. A zero or negative
  /// multiplier is not rejected here.
  /// </summary>
  public double GetRiserHeightMult() {
    double ret = CyneNix.AECDbStairStyle_GetRiserHeightMult(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRiserHeightMult(double dMult) {
    CyneNix.AECDbStairStyle_SetRiserHeightMult(swigCPtr, dMult);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTreadDepthMult() {
    double ret = CyneNix.AECDbStairStyle_GetTreadDepthMult(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTreadDepthMult(double dMult) {
    CyneNix.AECDbStairStyle_SetTreadDepthMult(swigCPtr, dMult);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the dictionary helpers, this id wrapper is always created with ownership false and is
  /// never registered with a transaction, even when one is open.
  /// </summary>
  public OdDbObjectId GetTreadMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbStairStyle_GetTreadMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the id's handle crosses to the native side. The caller keeps its OdDbObjectId wrapper and
  /// remains responsible for it.
  /// </summary>
  public void SetTreadMaterial(OdDbObjectId id) {
    CyneNix.AECDbStairStyle_SetTreadMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same non-owning id wrapping as GetTreadMaterial.
  /// </summary>
  public OdDbObjectId GetRiserMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbStairStyle_GetRiserMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRiserMaterial(OdDbObjectId id) {
    CyneNix.AECDbStairStyle_SetRiserMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Landing material follows the same non-owning pattern as tread and riser material.
  /// </summary>
  public OdDbObjectId GetLandingMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbStairStyle_GetLandingMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingMaterial(OdDbObjectId id) {
    CyneNix.AECDbStairStyle_SetLandingMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The minimum, optimal and maximum slope riser heights are three separate values. This code
  /// enforces no ordering among them, such as min at most opt at most max.
  /// </summary>
  public double GetMinSlopeRiserHeight() {
    double ret = CyneNix.AECDbStairStyle_GetMinSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbStairStyle_SetMinSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOptSlopeRiserHeight() {
    double ret = CyneNix.AECDbStairStyle_GetOptSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOptSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbStairStyle_SetOptSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxSlopeRiserHeight() {
    double ret = CyneNix.AECDbStairStyle_GetMaxSlopeRiserHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxSlopeRiserHeight(double dHeight) {
    CyneNix.AECDbStairStyle_SetMaxSlopeRiserHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The tread depth triple mirrors the riser height triple. Each setter writes one value with no
  /// cross-check against the others.
  /// </summary>
  public double GetMinSlopeTreadDepth() {
    double ret = CyneNix.AECDbStairStyle_GetMinSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbStairStyle_SetMinSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOptSlopeTreadDepth() {
    double ret = CyneNix.AECDbStairStyle_GetOptSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOptSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbStairStyle_SetOptSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxSlopeTreadDepth() {
    double ret = CyneNix.AECDbStairStyle_GetMaxSlopeTreadDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxSlopeTreadDepth(double dDepth) {
    CyneNix.AECDbStairStyle_SetMaxSlopeTreadDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw IntPtr instead of a wrapper, so it can be called without an instance.
  /// The native string is returned unchanged unless an exception is pending.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStairStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to the inherited drawableType. It makes no native call and no
  /// pending-exception check of its own, so it returns whatever that member returns.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

} // namespace Teigha.Arc
