/*
 * Wraps a native grid-assembly anchor held through a HandleRef, and hands most calls to matching
 * CyneNix entry points. Each call checks CyneNix.SWIGPendingException straight after the native
 * call returns, so a stored native error surfaces as a managed exception instead of a result. The
 * factory methods cast and createObject tie new wrappers to the current MemoryTransaction when one
 * exists, and Dispose gives back the native object only while this wrapper still holds the
 * ownership flag. The other members read or write the anchor's cell index, its flips on three axes
 * and its alignment, offset and edge adjustments, and they run repositioning and DXF field filing.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbAnchorEntToGridAssembly : AECDbAnchorToRef {
  /// <summary>
  /// Hides the base class handle with `new`, so this level keeps the pointer exactly as the
  /// constructor received it, and every CyneNix call in this class passes this handle.
  /// </summary>
  private new HandleRef swigCPtr;
  private new object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToGridAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToGridAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToGridAssembly obj) {
    // A null wrapper yields a HandleRef around IntPtr.Zero rather than a NullReferenceException,
    // so callers can pass null straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the check, delete and reset one step, so two threads disposing together
    // cannot both reach the delete call.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose that still saw a non-zero
          // handle could not delete the object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToGridAssembly(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this whole block, but the base Dispose
        // below still runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbAnchorEntToGridAssembly cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbAnchorEntToGridAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorEntToGridAssembly ret = null;
    if(mtr != null) {
      // With a transaction active, two wrappers are built over the same pointer: the one passed
      // with true goes to the transaction, and the one returned gets false, so only the
      // transaction's copy carries the true flag.
      mtr.AddObject((AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, true));
      ret = (AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, false);
    } else {
      // With no transaction, the returned wrapper itself is built with true.
      ret = (AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, true);
    }
    // The pending check comes after the wrappers are built, so when it throws, any wrapper already
    // handed to the transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false, so disposing it never triggers a native delete
    // through this path.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToGridAssembly_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToGridAssembly_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the other wrapping calls, this one passes no target type, so the helper picks the
    // wrapper type for the returned protocol object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToGridAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast: one owning wrapper is held by the transaction and a
  /// non-owning one is returned; without a transaction the returned wrapper owns.
  /// </summary>
  public static new AECDbAnchorEntToGridAssembly createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbAnchorEntToGridAssembly_createObject();
    AECDbAnchorEntToGridAssembly ret = null;
    if(mtr != null) {
      mtr.AddObject((AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, true));
      ret = (AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, false);
    } else {
      ret = (AECDbAnchorEntToGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToGridAssembly), SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToGridAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToGridAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast to OdResult without any range check.
    int ret = CyneNix.AECDbAnchorEntToGridAssembly_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToGridAssembly_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The cell index is an unsigned 16-bit value, so it lies between 0 and 65535.
  /// </summary>
  public ushort GetCellIndex() {
    ushort ret = CyneNix.AECDbAnchorEntToGridAssembly_GetCellIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCellIndex(ushort iCellIndex) {
    CyneNix.AECDbAnchorEntToGridAssembly_SetCellIndex(swigCPtr, iCellIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedX() {
    bool ret = CyneNix.AECDbAnchorEntToGridAssembly_IsFlippedX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFlippedY() {
    bool ret = CyneNix.AECDbAnchorEntToGridAssembly_IsFlippedY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsFlippedZ() {
    bool ret = CyneNix.AECDbAnchorEntToGridAssembly_IsFlippedZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each axis has its own flag and setter, so flipping X leaves the Y and Z flags as they were.
  /// </summary>
  public void SetFlippedX(bool bFlipped) {
    CyneNix.AECDbAnchorEntToGridAssembly_SetFlippedX(swigCPtr, bFlipped);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFlippedY(bool bFlipped) {
    CyneNix.AECDbAnchorEntToGridAssembly_SetFlippedY(swigCPtr, bFlipped);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFlippedZ(bool bFlipped) {
    CyneNix.AECDbAnchorEntToGridAssembly_SetFlippedZ(swigCPtr, bFlipped);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAllowVariationFromInfillPosition() {
    bool ret = CyneNix.AECDbAnchorEntToGridAssembly_IsAllowVariationFromInfillPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public GaAlignment GetAlignment() {
    GaAlignment ret = (GaAlignment)CyneNix.AECDbAnchorEntToGridAssembly_GetAlignment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetOffset() {
    double ret = CyneNix.AECDbAnchorEntToGridAssembly_GetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSizingAdjusted() {
    bool ret = CyneNix.AECDbAnchorEntToGridAssembly_IsSizingAdjusted(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetLeftAdjustment() {
    double ret = CyneNix.AECDbAnchorEntToGridAssembly_GetLeftAdjustment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetRightAdjustment() {
    double ret = CyneNix.AECDbAnchorEntToGridAssembly_GetRightAdjustment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetBottomAdjustment() {
    double ret = CyneNix.AECDbAnchorEntToGridAssembly_GetBottomAdjustment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTopAdjustment() {
    double ret = CyneNix.AECDbAnchorEntToGridAssembly_GetTopAdjustment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes bUpdateAnchor through unchanged and returns the native status as OdResult, as
  /// dxfInFields does.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorEntToGridAssembly_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Static, and it takes a raw pointer instead of an instance, so the real class name can be read
  /// before any wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToGridAssembly_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new and virtual, so it starts a fresh override chain for this type; it simply returns
  /// drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
return drawableType();
}
}

}
