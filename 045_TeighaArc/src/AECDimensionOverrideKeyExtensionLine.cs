/*
 * Wraps a native dimension override key that holds an indexed list of AECDimPoint values. It is a
 * sibling of the target key, deriving from AECDimensionOverrideKeyLogical. GetPointCount and
 * SetPointCount handle the list size, and GetPointAt and SetPointAt handle entries by uint index.
 * The factories give ownership to an active MemoryTransaction or otherwise to the returned
 * wrapper, and Dispose deletes only when this wrapper owns the object. Each native call is
 * followed by a check that rethrows a pending native exception.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
public class AECDimensionOverrideKeyExtensionLine : AECDimensionOverrideKeyLogical {
  /// <summary>
  /// This class's raw handle; the base receives the pointer from
  /// AECDimensionOverrideKeyExtensionLine_SWIGUpcast instead.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the inherited swigCMemOwn, which Dispose checks before deleting.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeyExtensionLine(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeyExtensionLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDimensionOverrideKeyExtensionLine obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the flag before the delete means that a second Dispose, and the base's Dispose
        // that follows, see no ownership and do not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideKeyExtensionLine(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Reached whether or not this level's handle was still set.
      base.Dispose(disposing);
    }
  }

  public static AECDimensionOverrideKeyExtensionLine cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyExtensionLine_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine ret = null;
    // Inside a transaction, the transaction keeps the owning wrapper and the caller's wrapper is
    // built with false. Outside one, the caller's wrapper owns the native object.
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static global::Teigha.Core.OdRxClass desc() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyExtensionLine_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports this object's runtime class from the native side, while desc is the static descriptor
  /// of this type.
  /// </summary>
  public override global::Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyExtensionLine_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership via odrxCreateObjectInternal.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeyExtensionLine_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native key and uses the same transaction ownership rule as cast.
  /// </summary>
  public static AECDimensionOverrideKeyExtensionLine createObject() {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyExtensionLine_createObject();
     global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine ret = null;
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyExtensionLine;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeyExtensionLine_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeyExtensionLine_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast to OdResult unchecked.
    int ret = CyneNix.AECDimensionOverrideKeyExtensionLine_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeyExtensionLine_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPointCount() {
    // The count is read from the native object on every call; this wrapper keeps no cached copy.
    uint ret = CyneNix.AECDimensionOverrideKeyExtensionLine_GetPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointCount(uint iSize) {
    // Because the parameter is uint, a negative count needs an explicit cast, and (uint)-1 would
    // arrive as 4294967295.
    CyneNix.AECDimensionOverrideKeyExtensionLine_SetPointCount(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDimPoint GetPointAt(uint iIndex) {
    // Nothing in this wrapper checks iIndex against GetPointCount. The returned AECDimPoint is
    // built with ownership false.
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDimensionOverrideKeyExtensionLine_GetPointAt(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointAt(uint iIndex, AECDimPoint ptDim) {
    // The point is passed by handle from AECDimPoint.getCPtr. Nothing in this wrapper checks
    // iIndex against GetPointCount.
    CyneNix.AECDimensionOverrideKeyExtensionLine_SetPointAt(swigCPtr, iIndex, AECDimPoint.getCPtr(ptDim));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared with new, so it hides the base version. It takes a raw pointer instead of this
  /// wrapper's handle.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeyExtensionLine_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
