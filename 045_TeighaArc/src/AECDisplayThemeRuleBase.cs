/*
 * Wraps a native display-theme rule so managed code can create, cast, query and edit it. Every
 * call goes through CyneNix and is followed by a check that rethrows any exception the native side
 * left pending. Each wrapper keeps its own handle to the native pointer and passes an upcast
 * pointer to its base. Dispose frees the native object only when this wrapper owns it. The methods
 * that return new wrappers (cast, createObject, GetSubRuleByIndex, GetSubRules) choose ownership
 * from the current memory transaction: when one is open, the caller gets a non-owning wrapper and
 * the transaction receives the owning one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDisplayThemeRuleBase : AECImpObj {
  /// <summary>
  /// Handle to the native pointer as this class sees it, kept apart from the base class's handle,
  /// which holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDisplayThemeRuleBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDisplayThemeRuleBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDisplayThemeRuleBase obj) {
    // A null wrapper maps to a zero handle instead of throwing, so passing null into a native call
    // sends a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so two threads disposing the same wrapper cannot both reach the
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete. Because swigCMemOwn is inherited and shared with
        // the base classes, the base Dispose later sees false and skips its own delete, so the
        // object is freed once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDisplayThemeRuleBase(swigCPtr);
        }
        // Zeroing the handle turns a second Dispose into a no-op at this level, whether or not
        // this wrapper owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Members carry the native codes and 2 has no member. GetType casts whatever code comes back, so
  /// an unlisted code still yields a DataType value without error.
  /// </summary>
  public enum DataType {
    eUInt32 = 1,
    eString = 3,
    eDouble = 4
  }

  public enum Condition {
    /// <summary>
    /// The later members count up from 1, so eNotEqualTo is 2 and eGreaterThanOrEqualTo is 6.
    /// </summary>
    eEqualTo = 1,
    eNotEqualTo,
    eLessThan,
    eLessThanOrEqualTo,
    eGreaterThan,
    eGreaterThanOrEqualTo
  }

  public enum Operator {
    eAnd = 0,
    eOr = 1
  }

  public static new AECDisplayThemeRuleBase cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the returned wrapper does not own the native object, and an owning
    // wrapper over the same pointer is added to the transaction. With no transaction, the returned
    // wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDisplayThemeRuleBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDisplayThemeRuleBase ret = (mt != null) ? (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, true));
    else
      ret = (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, true);
    // The pending-exception check runs after the wrappers are built, so a native failure surfaces
    // as a managed exception thrown from here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the result never deletes the
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDisplayThemeRuleBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDisplayThemeRuleBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc and isA, the wrapper type here is chosen by odrxCreateObjectInternal rather than
    // a fixed typeof, and the result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDisplayThemeRuleBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDisplayThemeRuleBase createObject() {
    // Uses the same ownership split as cast: an open transaction receives the owning wrapper for
    // the newly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDisplayThemeRuleBase_createObject();
    AECDisplayThemeRuleBase ret = (mt != null) ? (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, true));
    else
      ret = (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeRuleBase), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDisplayThemeRuleBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDisplayThemeRuleBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult without checking that it
    // names a defined member.
    int ret = CyneNix.AECDisplayThemeRuleBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDisplayThemeRuleBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This declaration hides object.GetType for calls made through this type, so getting the runtime
  /// Type needs a cast to object first.
  /// </summary>
  public AECDisplayThemeRuleBase.DataType GetType() {
    int ret = CyneNix.AECDisplayThemeRuleBase_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDisplayThemeRuleBase.DataType)ret;
  }

  public void SetType(AECDisplayThemeRuleBase.DataType eType) {
    CyneNix.AECDisplayThemeRuleBase_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDisplayThemeRuleBase.Condition GetCondition() {
    int ret = CyneNix.AECDisplayThemeRuleBase_GetCondition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDisplayThemeRuleBase.Condition)ret;
  }

  public void SetCondition(AECDisplayThemeRuleBase.Condition eCondition) {
    CyneNix.AECDisplayThemeRuleBase_SetCondition(swigCPtr, (int)eCondition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDisplayThemeRuleBase.Operator GetOperator() {
    int ret = CyneNix.AECDisplayThemeRuleBase_GetOperator(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDisplayThemeRuleBase.Operator)ret;
  }

  public void SetOperator(AECDisplayThemeRuleBase.Operator eOperator) {
    CyneNix.AECDisplayThemeRuleBase_SetOperator(swigCPtr, (int)eOperator);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariant GetValue() {
    // Passing false means this wrapper never deletes the native variant it points at.
    AECVariant ret = new AECVariant(CyneNix.AECDisplayThemeRuleBase_GetValue(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValue(AECVariant vValue) {
    // Only the native pointer of vValue is passed, and this object keeps no reference to the
    // managed variant.
    CyneNix.AECDisplayThemeRuleBase_SetValue(swigCPtr, AECVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetSubRuleCount() {
    uint ret = CyneNix.AECDisplayThemeRuleBase_GetSubRuleCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDisplayThemeRuleBase GetSubRuleByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The result type comes from odrxCreateObjectInternal and is then cast, so a sub-rule whose
    // wrapper is not an AECDisplayThemeRuleBase raises InvalidCastException. Ownership follows the
    // same transaction rule as cast.
    IntPtr cPtr = CyneNix.AECDisplayThemeRuleBase_GetSubRuleByIndex(swigCPtr, iIndex);
    AECDisplayThemeRuleBase ret = (mt != null) ? (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    else
      ret = (AECDisplayThemeRuleBase)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetSubRules() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the sub-rule collection as an AECImpArray, using the same transaction-based
    // ownership and cast as GetSubRuleByIndex.
    IntPtr cPtr = CyneNix.AECDisplayThemeRuleBase_GetSubRules(swigCPtr);
    AECImpArray ret = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool IsAppliedTo(Teigha.TD.OdDbObjectId idEntity) {
    // Virtual, so a derived rule such as AECDisplayThemeScheduleDataRule routes this test to its
    // own native entry point even when called through a base reference.
    bool ret = CyneNix.AECDisplayThemeRuleBase_IsAppliedTo(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Static and hidden with new at each level, and takes a raw pointer rather than a wrapper.
    string ret = CyneNix.AECDisplayThemeRuleBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
