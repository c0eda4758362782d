/*
 * Wraps a native wall plan display-properties object so managed code can read and change its
 * settings through the native pointer held in swigCPtr. Most methods pass that pointer, plus the
 * native pointers of any arguments, to a matching CyneNix function, then check
 * CyneNix.SWIGPendingException and rethrow any pending native error before returning. Methods that
 * return new wrapper objects consult the current MemoryTransaction. When one is open, the
 * transaction receives an owning wrapper and the caller gets a non-owning one over the same
 * pointer; otherwise the caller's wrapper owns it. Dispose deletes the native object only while
 * this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Extends AECDbDispPropsWall. The base class receives an upcast pointer, while this class keeps
/// its own handle to the same native object, so each level calls native code with a pointer of its
/// own type.
/// </summary>
public class AECDbDispPropsWallPlan : AECDbDispPropsWall {
  /// <summary>
  /// Native pointer for this exact type. It is replaced by a zero handle once disposed, after which
  /// any call made through it passes IntPtr.Zero to native code.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// cPtr is converted with AECDbDispPropsWallPlan_SWIGUpcast before it reaches the base
  /// constructor, while the unconverted cPtr is stored here. cMemoryOwn goes to the base, which
  /// supplies the swigCMemOwn flag that Dispose reads.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWallPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWallPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers hand this object to native calls. A null argument yields a HandleRef over
  /// IntPtr.Zero instead of throwing, so native code receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsWallPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on this keeps two concurrent Dispose calls from both reaching the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before delete_AECDbDispPropsWallPlan, so a later Dispose
        // sees false and cannot delete twice. A non-owning wrapper skips the delete and only drops
        // its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWallPlan(swigCPtr);
        }
        // Zeroing the handle, whether or not this wrapper owned the object, makes every later
        // Dispose skip this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, including repeated ones, so the base class's own cleanup
      // is reached even when the block above was skipped.
      base.Dispose(disposing);
    }
  }


  /// <summary>
  /// Asks native code to view pObj as this class and wraps the pointer it returns. pObj is sent
  /// through OdRxObject.getCPtr, so a null argument becomes a zero pointer.
  /// </summary>
  public static AECDbDispPropsWallPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsWallPlan ret = null;
    if (transaction != null) {
    // With a transaction open, an owning wrapper goes to the transaction and a second, non-owning
    // wrapper over the same cPtr is returned. Disposing the returned object therefore does not
    // delete the native one; the owning copy stays with the transaction.
    transaction.AddObject((AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, true));
        ret = (AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, false);
    }
    else {
    // With no transaction, the caller's wrapper owns cPtr, and its Dispose deletes the native
    // object.
    ret = (AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, true);
    }
    // Native errors are recorded as pending rather than thrown across the native boundary. This
    // check turns one into a managed exception after the wrappers above were already built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the type's class descriptor wrapped without ownership (false), so disposing the result
  /// leaves the native descriptor alone. No transaction is consulted here.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWallPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like desc, but resolved through this instance's pointer. The result is also non-owning and
  /// bypasses the transaction.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWallPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extension object is wrapped as a plain OdRxObject without ownership, so callers must cast
  /// it themselves and must not expect Dispose to free it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWallPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance and wraps it under the same transaction rule as cast. With an
  /// open MemoryTransaction the returned wrapper is non-owning and must not be relied on to free
  /// the object.
  /// </summary>
  public static AECDbDispPropsWallPlan createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_createObject();
    AECDbDispPropsWallPlan ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, true));
        ret = (AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, false);
    }
    else {
    ret = (AECDbDispPropsWallPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base type code with the value native code reports for this class, returned
  /// unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsWallPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so only a pending native error can make this throw.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsWallPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult without a range check. A code the
  /// enum does not name still passes through as a raw enum value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsWallPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to pFiler. Unlike dxfInFields it reports no status, so a failure
  /// shows up only as a pending native exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWallPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned OdDbObjectId follows the transaction rule: an owning copy goes to the transaction
  /// and a non-owning copy goes to the caller. bCreateIfNotFound is forwarded unchanged. The
  /// one-argument overload below calls a separate native entry point rather than supplying a
  /// default here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetAECDictionary, but keyed on an existing database object instead of a
  /// database. pObject is sent through OdDbObject.getCPtr.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lookup by database alone. The id is wrapped with the same transaction-dependent ownership as
  /// the dictionary lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed straight to the native lookup. No trimming, validation or caching happens on
  /// the managed side, so each call goes to native code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-based lookup keyed on an existing object rather than a database. The ownership rule is
  /// the same as for GetAECObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the object made by native code. Both overloads, and the Ext pair below, wrap
  /// the id the same way as the lookups, so inside a transaction the caller's id does not own its
  /// native data.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
    transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false); 
    }
    else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pair this with GetHatchCompByIndex to walk the hatch components. Neither method checks the
  /// index in managed code, so any uint reaches native code as is.
  /// </summary>
  public uint GetHatchCompCount() {
    uint ret = CyneNix.AECDbDispPropsWallPlan_GetHatchCompCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// odrxCreateObjectInternal builds the wrapper and the result is cast to AECDispCompHatch. A null
  /// result casts to null, while an object of another type would fail the cast with
  /// InvalidCastException.
  /// </summary>
  public AECDispCompHatch GetHatchCompByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetHatchCompByIndex(swigCPtr, iIndex);
    AECDispCompHatch ret = null;
    if (transaction != null) {
    // Ownership follows the same transaction rule as createObject.
    transaction.AddObject((AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetHatchCompByIndex but for a single fixed component, with the same cast and ownership
  /// rule.
  /// </summary>
  public AECDispCompHatch GetShrinkWrapHatchComp() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetShrinkWrapHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompHatch)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an AECDispCompEnt rather than a hatch component. Wrapping and ownership match the
  /// hatch getters.
  /// </summary>
  public AECDispCompEnt GetBelowCutplaneComp() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetBelowCutplaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as GetBelowCutplaneComp, through a separate native entry point.
  /// </summary>
  public AECDispCompEnt GetAboveCutplaneComp() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetAboveCutplaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as the other entity component getters.
  /// </summary>
  public AECDispCompEnt GetShrinkWrapComp() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetShrinkWrapComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base version so the native call targets this class's own entry point with this
  /// class's pointer.
  /// </summary>
  public override AECDispCompEnt GetShrinkWrapBodyComp() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsWallPlan_GetShrinkWrapBodyComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (transaction != null) {
    transaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain value pair with SetCutPlane. Nothing is cached here, so each read reflects the native
  /// object's current value.
  /// </summary>
  public double GetCutPlane() {
    double ret = CyneNix.AECDbDispPropsWallPlan_GetCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double is forwarded unchecked, so validation, if any, is left to the native side.
  /// </summary>
  public void SetCutPlane(double dCutPlane) {
    CyneNix.AECDbDispPropsWallPlan_SetCutPlane(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Number of per-component flag entries that GetMiterDrawForCompByIndex and
  /// SetMiterDrawForCompByIndex address.
  /// </summary>
  public uint GetMiterDrawForCompCount() {
    uint ret = CyneNix.AECDbDispPropsWallPlan_GetMiterDrawForCompCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetMiterDrawForCompByIndex(uint iIndex) {
    uint ret = CyneNix.AECDbDispPropsWallPlan_GetMiterDrawForCompByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the whole uint for that index. To change some flags while keeping the others, read
  /// the value, modify it, then write it back.
  /// </summary>
  public void SetMiterDrawForCompByIndex(uint iIndex, uint iFlags) {
    CyneNix.AECDbDispPropsWallPlan_SetMiterDrawForCompByIndex(swigCPtr, iIndex, iFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Number of stored plane heights. Re-read it after AddPlaneHeight or RemovePlaneHeight before
  /// indexing again, since the list is edited on the native side.
  /// </summary>
  public uint GetPlaneHeightCount() {
    uint ret = CyneNix.AECDbDispPropsWallPlan_GetPlaneHeightCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetPlaneHeightByIndex(uint iIndex) {
    double ret = CyneNix.AECDbDispPropsWallPlan_GetPlaneHeightByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overwrites one entry by index, with no managed bounds check.
  /// </summary>
  public void SetPlaneHeightByIndex(uint iIndex, double dCutPlane) {
    CyneNix.AECDbDispPropsWallPlan_SetPlaneHeightByIndex(swigCPtr, iIndex, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the new height straight to native code; the count should be fetched again afterwards.
  /// </summary>
  public void AddPlaneHeight(double value) {
    CyneNix.AECDbDispPropsWallPlan_AddPlaneHeight(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes by index rather than by value, so removing inside a loop over the indices needs care
  /// once the list changes.
  /// </summary>
  public void RemovePlaneHeight(uint iIndex) {
    CyneNix.AECDbDispPropsWallPlan_RemovePlaneHeight(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each Is/SetIs pair from here on reads and writes one boolean option directly on the native
  /// object. The managed side keeps no copy, so a setter's effect is visible to the next getter
  /// call.
  /// </summary>
  public bool IsDisplayInnerLineAbove() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsDisplayInnerLineAbove(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDisplayInnerLineAbove(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsDisplayInnerLineAbove(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDisplayInnerLineBelow() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsDisplayInnerLineBelow(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDisplayInnerLineBelow(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsDisplayInnerLineBelow(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsNotDisplayEndcaps() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsNotDisplayEndcaps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsNotDisplayEndcaps(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsNotDisplayEndcaps(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutDoorFrames() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsCutDoorFrames(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutDoorFrames(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsCutDoorFrames(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutWindowFrames() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsCutWindowFrames(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutWindowFrames(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsCutWindowFrames(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsComponentDrawOrderByPriority() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsComponentDrawOrderByPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsComponentDrawOrderByPriority(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsComponentDrawOrderByPriority(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsHideLinesAtCutPlane() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsHideLinesAtCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHideLinesAtCutPlane(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsHideLinesAtCutPlane(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsHideLinesAboveCutPlane() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsHideLinesAboveCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHideLinesAboveCutPlane(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsHideLinesAboveCutPlane(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDoTrueCut() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsDoTrueCut(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDoTrueCut(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsDoTrueCut(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsManualPlaneHeightsValid() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsManualPlaneHeightsValid(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsManualPlaneHeightsValid(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsManualPlaneHeightsValid(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutoChooseCutPlaneHeights() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsAutoChooseCutPlaneHeights(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutoChooseCutPlaneHeights(bool bOn) {
    CyneNix.AECDbDispPropsWallPlan_SetIsAutoChooseCutPlaneHeights(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverrideCutPlane() {
    bool ret = CyneNix.AECDbDispPropsWallPlan_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideCutPlane(bool bOverride) {
    CyneNix.AECDbDispPropsWallPlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base version and passes the database pointer to this class's native entry point
  /// instead of the base one.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsWallPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can report a native class name without needing a wrapper
  /// instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWallPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType through an OdGiDrawable-typed reference to this same object. The cast
  /// changes only the static type, so no new wrapper or native call setup happens here.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
