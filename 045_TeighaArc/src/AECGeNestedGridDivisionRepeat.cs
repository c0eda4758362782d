/*
 * Wraps a native repeating nested-grid division so managed code can create it, cast to it, read
 * and write its cell settings, and compute cell counts and dimensions. Each method passes the
 * wrapper's native handle to a matching CyneNix entry point, then checks for an exception the
 * native side left pending and rethrows it before returning. The factory methods `cast` and
 * `createObject` decide who owns the native object by checking whether a memory transaction is
 * active. `Dispose` frees the native object only while this wrapper still holds ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionRepeat : AECGeNestedGridDivision {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionRepeat(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionRepeat_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionRepeat obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // `NullReferenceException` being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call, so a second `Dispose` skips the delete even
        // if it runs before the handle is zeroed.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionRepeat(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so later calls see a
        // released wrapper. `base.Dispose` runs in every case so the base class can release its
        // own state.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// The native cast yields a pointer, which may be zero, typed as this class.
  /// </summary>
  public static new AECGeNestedGridDivisionRepeat cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret = CyneNix.AECGeNestedGridDivisionRepeat_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNestedGridDivisionRepeat result = null;
    // With an active transaction, two wrappers share the same pointer. The owning one is handed to
    // the transaction, which releases it when the transaction ends. The caller gets a non-owning
    // wrapper, so disposing it does not free the object early.
    if(mt != null){
      AECGeNestedGridDivisionRepeat tmp = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, true);
      mt.AddObject(tmp);
      result = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, false);
    }
    else
      result = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, true);
    // The check runs after the wrapper is built, so if a native error is pending, the wrapper is
    // dropped and the exception propagates instead.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership (`false`), so disposing the returned
    // object leaves the native descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionRepeat_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Like `desc`, but it asks the native instance for its runtime class, which can be a more
    // derived class than this wrapper's type.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionRepeat_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // This uses the non-generic helper, so the returned wrapper's type comes from the native
    // object rather than a fixed type. It is not owned by the caller.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionRepeat_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeNestedGridDivisionRepeat createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	// Ownership follows the same transaction rule as `cast`: the transaction owns the object when
	// one is active; otherwise the returned wrapper does.
	IntPtr ret = CyneNix.AECGeNestedGridDivisionRepeat_createObject();
    AECGeNestedGridDivisionRepeat result = null;
    if(mt != null){
      AECGeNestedGridDivisionRepeat tmp = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, true);
      mt.AddObject(tmp);
      result = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, false);
    }
    else
      result = (AECGeNestedGridDivisionRepeat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionRepeat), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionRepeat_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionRepeat_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native integer result is cast straight to `OdResult`, so any status code the native side
    // returns passes through unchanged.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNestedGridDivisionRepeat_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionRepeat_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetCellDimension() {
    double ret = CyneNix.AECGeNestedGridDivisionRepeat_GetCellDimension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes to native code as is; no range check happens on the managed side.
  /// </summary>
  public void SetCellDimension(double dCellDimension) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetCellDimension(swigCPtr, dCellDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool AutoAdjustCells() {
    bool ret = CyneNix.AECGeNestedGridDivisionRepeat_AutoAdjustCells(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoAdjustCells(bool bOn) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetAutoAdjustCells(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool AdjustStartCells() {
    bool ret = CyneNix.AECGeNestedGridDivisionRepeat_AdjustStartCells(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdjustStartCells(bool bOn) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetAdjustStartCells(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool AdjustEndCells() {
    bool ret = CyneNix.AECGeNestedGridDivisionRepeat_AdjustEndCells(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdjustEndCells(bool bOn) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetAdjustEndCells(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool AdjustMiddleCells() {
    bool ret = CyneNix.AECGeNestedGridDivisionRepeat_AdjustMiddleCells(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdjustMiddleCells(bool bOn) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetAdjustMiddleCells(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast to the enum. A value other than 0 or 1 still converts without error
  /// and yields an unnamed `AdjustmentType`.
  /// </summary>
  public AECGeNestedGridDivisionRepeat.AdjustmentType GetAdjustmentType() {
    AECGeNestedGridDivisionRepeat.AdjustmentType ret = (AECGeNestedGridDivisionRepeat.AdjustmentType)CyneNix.AECGeNestedGridDivisionRepeat_GetAdjustmentType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAdjustmentType(AECGeNestedGridDivisionRepeat.AdjustmentType eAdjustmentType) {
    // The enum is sent as its underlying integer: `eGrow` is 0 and `eShrink` is 1.
    CyneNix.AECGeNestedGridDivisionRepeat_SetAdjustmentType(swigCPtr, (int)eAdjustmentType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMaintAtLstHalfCellDim() {
    bool ret = CyneNix.AECGeNestedGridDivisionRepeat_IsMaintAtLstHalfCellDim(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMaintAtLstHalfCellDim(bool bOn) {
    CyneNix.AECGeNestedGridDivisionRepeat_SetIsMaintAtLstHalfCellDim(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All three distances are passed unchanged, and the native count comes back as a `ushort`.
  /// </summary>
  public override ushort GetCellCount(double dDistUnderBaseline, double dDistAboveBaseHeight, double dGridDim) {
    ushort ret = CyneNix.AECGeNestedGridDivisionRepeat_GetCellCount(swigCPtr, dDistUnderBaseline, dDistAboveBaseHeight, dGridDim);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void GetCellsDims(double dGridDim, Teigha.Core.StdVectorDouble aOffsets) {
    // `aOffsets` is passed by its native handle, so the native call works on the same vector
    // object the caller supplied.
    CyneNix.AECGeNestedGridDivisionRepeat_GetCellsDims(swigCPtr, dGridDim, Teigha.Core.StdVectorDouble.getCPtr(aOffsets));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This hides the base version so lookups on a raw pointer reach this class's native entry point.
  /// It works on a bare pointer, without needing a wrapper instance.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionRepeat_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The enum values are numbered implicitly from 0, and their order must match the integers the
  /// native side uses.
  /// </summary>
  public enum AdjustmentType {
    eGrow,
    eShrink
  }

}

}
