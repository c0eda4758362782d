/*
 * Wraps a native display-theme rule that adds a property-set definition id and a
 * property-definition index to the base rule's fields. It overrides the base's virtual calls (isA,
 * queryX, GetAECType, DXF input and output, IsAppliedTo) so they reach this rule's native entry
 * points. It follows the same pattern as its base: a separate handle for its own pointer, a
 * pending-exception check after each native call, and wrapper ownership that depends on whether a
 * memory transaction is open. Disposal deletes the native object through this class's delete call,
 * then lets the base clear its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDisplayThemeScheduleDataRule : AECDisplayThemeRuleBase {
  /// <summary>
  /// Holds the pointer typed for this class. The base stores the upcast pointer in its own private
  /// field of the same name.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDisplayThemeScheduleDataRule(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDisplayThemeScheduleDataRule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDisplayThemeScheduleDataRule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared swigCMemOwn flag first means AECDisplayThemeRuleBase.Dispose, called
        // below, sees false and skips delete_AECDisplayThemeRuleBase. The native object is
        // therefore freed once, through the most-derived delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDisplayThemeScheduleDataRule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose still runs, so it zeroes its own handle and continues up the chain.
      base.Dispose(disposing);
    }
  }

  public static new AECDisplayThemeScheduleDataRule cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the caller gets a non-owning wrapper and the owning one goes to the
    // transaction. Otherwise the returned wrapper owns the native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDisplayThemeScheduleDataRule_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDisplayThemeScheduleDataRule ret = (mt != null) ? (AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, true));
    else
      ret = (AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDisplayThemeScheduleDataRule_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base isA, so a call through an AECDisplayThemeRuleBase reference returns this
  /// class's descriptor, wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDisplayThemeScheduleDataRule_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDisplayThemeScheduleDataRule_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDisplayThemeScheduleDataRule createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDisplayThemeScheduleDataRule_createObject();
    AECDisplayThemeScheduleDataRule ret = (mt != null) ? (AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, false) : null;
    if (mt != null)
      mt.AddObject((AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, true));
    else
      ret = (AECDisplayThemeScheduleDataRule)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeScheduleDataRule), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDisplayThemeScheduleDataRule_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDisplayThemeScheduleDataRule_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// As in the base, the native int status is cast to OdResult unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDisplayThemeScheduleDataRule_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDisplayThemeScheduleDataRule_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    // The object id is wrapped like the other returned wrappers: non-owning for the caller when a
    // transaction is open, with an owning copy over the same pointer handed to the transaction.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDisplayThemeScheduleDataRule_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : null;
    if (mt != null)
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    // Only the id's native pointer, obtained through OdDbObjectId.getCPtr, is passed across.
    CyneNix.AECDisplayThemeScheduleDataRule_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPropertyDefIndex() {
    // The index is unsigned, so it can never be negative, but its upper range is not checked on
    // the managed side.
    uint ret = CyneNix.AECDisplayThemeScheduleDataRule_GetPropertyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertyDefIndex(uint iIndex) {
    CyneNix.AECDisplayThemeScheduleDataRule_SetPropertyDefIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool IsAppliedTo(Teigha.TD.OdDbObjectId idEntity) {
    // Because this overrides the base virtual, IsAppliedTo called through a base reference also
    // reaches this native test.
    bool ret = CyneNix.AECDisplayThemeScheduleDataRule_IsAppliedTo(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Hides the base getRealClassName, so the static type used at the call site decides which
    // native lookup runs.
    string ret = CyneNix.AECDisplayThemeScheduleDataRule_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
