/*
 * Extends the target override key with a target style reference and a DimensionRule choice, and
 * wraps the same native object through its own HandleRef. Each call forwards to a CyneNix entry
 * point and then rethrows any pending native exception. Inside a MemoryTransaction, cast and
 * createObject hand the owning wrapper to the transaction and give the caller a non-owning one.
 * Dispose runs this level first and then continues up the inherited chain. The inherited setTarget
 * and target remain available alongside setTargetStyle and setDimensionRule.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
public class AECDimensionOverrideKeyDimTargetComponents : AECDimensionOverrideKeyDimTarget {
  /// <summary>
  /// A third handle in the chain: this class keeps the raw pointer, its base receives the pointer
  /// upcast by this type, and that base upcasts it again for its own base.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Ownership passes down to the single inherited swigCMemOwn, so one flag decides deletion for
  /// every level of the chain.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeyDimTargetComponents(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeyDimTargetComponents_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDimensionOverrideKeyDimTargetComponents obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owning wrapper: this level sets swigCMemOwn to false and deletes the object, then
  /// zeroes its handle. AECDimensionOverrideKeyDimTarget.Dispose then finds the flag false, skips
  /// its own delete, and only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideKeyDimTargetComponents(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDimensionOverrideKeyDimTargetComponents cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyDimTargetComponents_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents ret = null;
    // Same split as in the parent: the transaction receives the owning wrapper, and the returned
    // wrapper is built with false.
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the descriptor for this class, not for AECDimensionOverrideKeyDimTarget, because it
  /// hides the parent's static desc.
  /// </summary>
  public static global::Teigha.Core.OdRxClass desc() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyDimTargetComponents_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the parent's isA, so an object of this class held through a parent reference still
  /// reports this class's descriptor.
  /// </summary>
  public override global::Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyDimTargetComponents_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeyDimTargetComponents_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDimensionOverrideKeyDimTargetComponents createObject() {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyDimTargetComponents_createObject();
     global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents ret = null;
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTargetComponents;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the parent's code with the value from this type's own native entry point.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeyDimTargetComponents_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeyDimTargetComponents_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces the parent's managed override. The int result is cast to OdResult with no range
  /// check.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideKeyDimTargetComponents_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeyDimTargetComponents_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the style reference by handle; targetStyle reads it back.
  /// </summary>
  public void setTargetStyle(AECSmartReference targetStyleId) {
    CyneNix.AECDimensionOverrideKeyDimTargetComponents_setTargetStyle(swigCPtr, AECSmartReference.getCPtr(targetStyleId));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setDimensionRule(DimensionRule dimrule) {
    // The enum is sent as its int value; for example, kComponentsByStyle arrives on the native
    // side as 4.
    CyneNix.AECDimensionOverrideKeyDimTargetComponents_setDimensionRule(swigCPtr, (int)dimrule);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference targetStyle() {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECDimensionOverrideKeyDimTargetComponents_targetStyle(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public DimensionRule dimensionRule() {
    // The native int is cast back without a range check, so a returned 9 yields an unnamed
    // DimensionRule instead of an error.
    DimensionRule ret = (DimensionRule)CyneNix.AECDimensionOverrideKeyDimTargetComponents_dimensionRule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides the parent's static version, and it takes a raw pointer.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeyDimTargetComponents_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the inherited target(), not targetStyle().
  /// </summary>
  public AECSmartReference vb_target() {
    return target();
  }

  /// <summary>
  /// Alias that returns dimensionRule().
  /// </summary>
  public DimensionRule vb_dimensionRule() {
    return dimensionRule();
  }

  /// <summary>
  /// Each member's number is what crosses to the native side, so renumbering a member changes the
  /// rule that is stored and read back.
  /// </summary>
  public enum DimensionRule {
    /// <summary>
    /// As the zero member, this is what default(DimensionRule) gives.
    /// </summary>
    kNone = 0,
    kExtentsOverall = 1,
    kExtentsCenter = 2,
    kComponentsAll = 3,
    kComponentsByStyle = 4,
    kStructComponentsByStyle = 5
  }

}

}
