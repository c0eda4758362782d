/*
 * Wraps a native layout-cell anchor held through a HandleRef, and passes most calls to matching
 * CyneNix functions, checking for a pending native exception after each one. cast and createObject
 * register an owning wrapper with the current MemoryTransaction when one exists and return a
 * non-owning one; with no transaction, the returned wrapper owns the object. Dispose deletes the
 * native object only while the ownership flag is set, then zeroes the handle and always calls the
 * base Dispose. The other members cover the size offset, the resize flag, repositioning and DXF
 * field filing.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbAnchorEntToLayoutCell : AECDbAnchorEntToLayoutNode {
  /// <summary>
  /// Hides the base handle; it stores the pointer as received, while the base keeps the upcast one.
  /// </summary>
  private new HandleRef swigCPtr;
  private new object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToLayoutCell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToLayoutCell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToLayoutCell obj) {
    // Null maps to an IntPtr.Zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn before the delete call means a second Dispose cannot reach the
        // delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToLayoutCell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so every Dispose call reaches the base
      // cleanup.
      base.Dispose(disposing);
    }
  }

  public new static AECDbAnchorEntToLayoutCell cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbAnchorEntToLayoutCell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorEntToLayoutCell ret = null;
    if(mtr != null) {
      // This wrapper, built with true, belongs to the transaction; the one returned on the next
      // line gets false over the same pointer.
      mtr.AddObject((AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, true));
      ret = (AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, false);
    } else {
      ret = (AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, true);
    }
    // Checked only after wrapping, so a pending error throws after the transaction has already
    // taken its wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutCell_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutCell_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No target type is given, so the helper chooses which wrapper type to build.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToLayoutCell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbAnchorEntToLayoutCell createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr SwigCPtr = CyneNix.AECDbAnchorEntToLayoutCell_createObject();
    AECDbAnchorEntToLayoutCell ret = null;
    if(mtr != null) {
      // Uses the same split as cast: the transaction holds the wrapper built with true, and the
      // caller gets one built with false.
      mtr.AddObject((AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, true));
      ret = (AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, false);
    } else {
      ret = (AECDbAnchorEntToLayoutCell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutCell), SwigCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToLayoutCell_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToLayoutCell_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult directly.
    int ret = CyneNix.AECDbAnchorEntToLayoutCell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToLayoutCell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSizeOffset() {
    double ret = CyneNix.AECDbAnchorEntToLayoutCell_GetSizeOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed through as given, with no range or sign check on the managed side.
  /// </summary>
  public void SetSizeOffset(double dOffset) {
    CyneNix.AECDbAnchorEntToLayoutCell_SetSizeOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsApplyResize() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutCell_IsApplyResize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no argument, so this call has no way to choose a true or false value.
  /// </summary>
  public void SetIsApplyResize() {
    CyneNix.AECDbAnchorEntToLayoutCell_SetIsApplyResize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    // bUpdateAnchor goes to the native side unchanged, and the int status is cast to OdResult.
    int ret = CyneNix.AECDbAnchorEntToLayoutCell_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Works from a raw pointer without a wrapper instance, so the class name can be found before
    // wrapping.
    string ret = CyneNix.AECDbAnchorEntToLayoutCell_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new and virtual, which starts a separate override chain; it returns drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
return drawableType();
}
}

}
