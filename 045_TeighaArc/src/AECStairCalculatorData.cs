/*
 * Exposes a native stair calculator record as get and set pairs for heights, lengths, thicknesses,
 * floor depths and offsets, a side clearance, a riser count, a calculator type and two display
 * flags. Each accessor calls CyneNix on the handle in swigCPtr and then rethrows any exception the
 * native side left pending, so nothing is cached or range-checked in managed code. The managed
 * side requires no call order between the setters. Objects come from cast or createObject, where
 * the current MemoryTransaction decides which wrapper owns the native object, and Dispose deletes
 * it only through the owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECStairCalculatorData : Teigha.Arc.AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// swigCPtr keeps the pointer as given, while the base class gets the one returned by
  /// AECStairCalculatorData_SWIGUpcast, and cMemoryOwn decides whether this wrapper may delete the
  /// native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECStairCalculatorData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCalculatorData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairCalculatorData obj) {
    // Null gives a zero handle, which is what the native calls receive for a missing object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before the delete means a second Dispose skips the delete, and
        // zeroing the handle makes later use see an empty pointer; base.Dispose runs in every
        // case.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStairCalculatorData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECStairCalculatorData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairCalculatorData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairCalculatorData pReturnType = null;
    // With a transaction, the owning wrapper is kept by the transaction and the caller gets a
    // non-owning wrapper over the same pointer, so the caller must not rely on its Dispose to free
    // the object. Without one, the returned wrapper owns the object.
    if(mt != null)
    {
                mt.AddObject((Teigha.Arc.AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, true));
                pReturnType = (AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, false);
    }
    else
                pReturnType = (AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return pReturnType;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Descriptor wrappers here and in isA are non-owning, so disposing them leaves the native
    // class descriptor untouched.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCalculatorData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCalculatorData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The object returned for protocolClass is wrapped without ownership and typed only as
    // OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCalculatorData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECStairCalculatorData createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairCalculatorData_createObject();
    AECStairCalculatorData pReturnType = null;
    if(mt != null)
    {
                mt.AddObject((Teigha.Arc.AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, true));
                pReturnType = (AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, false);
    }
    else
                pReturnType = (AECStairCalculatorData) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorData), ret, true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return pReturnType;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairCalculatorData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECStairCalculatorData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult without checking, so read failures show up in the
    // returned value, not as an exception.
    int ret = CyneNix.AECStairCalculatorData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairCalculatorData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetHeight() {
    double ret = CyneNix.AECStairCalculatorData_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The double crosses by value and nothing here limits it, so zero, negative or NaN values reach
  /// the native setter unchanged, as with every double setter below.
  /// </summary>
  public new void SetHeight(double dHeight) {
    CyneNix.AECStairCalculatorData_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared with new, this hides object.GetType only for calls on an AECStairCalculatorData
  /// reference; through an object reference the same call returns a System.Type. The native int is
  /// cast to StairCalculatorType without a range check.
  /// </summary>
  public new StairCalculatorType GetType() {
    StairCalculatorType ret = (StairCalculatorType)CyneNix.AECStairCalculatorData_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetType(StairCalculatorType eType) {
    // (int)eType sends the underlying value, so an unnamed value cast into StairCalculatorType is
    // forwarded as well.
    CyneNix.AECStairCalculatorData_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetLength() {
    double ret = CyneNix.AECStairCalculatorData_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetLength(double dLength) {
    CyneNix.AECStairCalculatorData_SetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetRiser() {
    double ret = CyneNix.AECStairCalculatorData_GetRiser(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetRiser(double dRiser) {
    CyneNix.AECStairCalculatorData_SetRiser(swigCPtr, dRiser);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetTread() {
    double ret = CyneNix.AECStairCalculatorData_GetTread(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetTread(double dTread) {
    CyneNix.AECStairCalculatorData_SetTread(swigCPtr, dTread);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read and written like the other doubles; this class keeps no link between it and the height,
  /// riser or tread values, and on the managed side each setter changes only the value it names.
  /// </summary>
  public new double GetCalcValue() {
    double ret = CyneNix.AECStairCalculatorData_GetCalcValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetCalcValue(double dValue) {
    CyneNix.AECStairCalculatorData_SetCalcValue(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetNosingLength() {
    double ret = CyneNix.AECStairCalculatorData_GetNosingLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nosing length and the three thickness values below are separate fields with their own setters,
  /// and none adjusts another here.
  /// </summary>
  public new void SetNosingLength(double dNosingLength) {
    CyneNix.AECStairCalculatorData_SetNosingLength(swigCPtr, dNosingLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetTreadThickness() {
    double ret = CyneNix.AECStairCalculatorData_GetTreadThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetTreadThickness(double dThickness) {
    CyneNix.AECStairCalculatorData_SetTreadThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetRiserThickness() {
    double ret = CyneNix.AECStairCalculatorData_GetRiserThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetRiserThickness(double dThickness) {
    CyneNix.AECStairCalculatorData_SetRiserThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetLandingThickness() {
    double ret = CyneNix.AECStairCalculatorData_GetLandingThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetLandingThickness(double dThickness) {
    CyneNix.AECStairCalculatorData_SetLandingThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is unsigned, so a negative count cannot be expressed; an int of -1 cast unchecked to
  /// uint becomes 4294967295 and is passed on as that value.
  /// </summary>
  public new uint GetRiserCount() {
    uint ret = CyneNix.AECStairCalculatorData_GetRiserCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetRiserCount(uint iCount) {
    CyneNix.AECStairCalculatorData_SetRiserCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetFloorTopDepth() {
    double ret = CyneNix.AECStairCalculatorData_GetFloorTopDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Top and bottom depth and the two offsets that follow are four independent values; setting one
  /// does not change another on the managed side.
  /// </summary>
  public new void SetFloorTopDepth(double dDepth) {
    CyneNix.AECStairCalculatorData_SetFloorTopDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetFloorBottomDepth() {
    double ret = CyneNix.AECStairCalculatorData_GetFloorBottomDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetFloorBottomDepth(double dDepth) {
    CyneNix.AECStairCalculatorData_SetFloorBottomDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetFloorTopOffset() {
    double ret = CyneNix.AECStairCalculatorData_GetFloorTopOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetFloorTopOffset(double dOffset) {
    CyneNix.AECStairCalculatorData_SetFloorTopOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetFloorBottomOffset() {
    double ret = CyneNix.AECStairCalculatorData_GetFloorBottomOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetFloorBottomOffset(double dOffset) {
    CyneNix.AECStairCalculatorData_SetFloorBottomOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetSideClearance() {
    double ret = CyneNix.AECStairCalculatorData_GetSideClearance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Side clearance and headroom height are plain doubles forwarded without conversion or
  /// validation.
  /// </summary>
  public new void SetSideClearance(double dClearance) {
    CyneNix.AECStairCalculatorData_SetSideClearance(swigCPtr, dClearance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new double GetHeadroomHeight() {
    double ret = CyneNix.AECStairCalculatorData_GetHeadroomHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetHeadroomHeight(double dHeight) {
    CyneNix.AECStairCalculatorData_SetHeadroomHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new bool IsDisplayRisers() {
    // Risers and treads each have their own display flag, read through the Is methods and written
    // through the SetIs methods, and the two flags are independent here.
    bool ret = CyneNix.AECStairCalculatorData_IsDisplayRisers(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetIsDisplayRisers(bool bDisplay) {
    CyneNix.AECStairCalculatorData_SetIsDisplayRisers(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new bool IsDisplayTreads() {
    bool ret = CyneNix.AECStairCalculatorData_IsDisplayTreads(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void SetIsDisplayTreads(bool bDisplay) {
    CyneNix.AECStairCalculatorData_SetIsDisplayTreads(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, so the native class name can be read before any wrapper
    // exists for that pointer.
    string ret = CyneNix.AECStairCalculatorData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
