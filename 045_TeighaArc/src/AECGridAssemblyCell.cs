/*
 * Wraps a native grid-assembly cell object so that managed code can use it: a managed
 * AECGridAssemblyCell holds a native pointer, and every method forwards that pointer, plus the
 * native pointers of its arguments, to a matching CyneNix entry point. After each native call the
 * wrapper checks CyneNix.SWIGPendingException and rethrows any error the native side recorded, so
 * failures surface as managed exceptions. Methods that return new wrappers (cast, createObject,
 * GetInfillStyle, the profile getters) pick an ownership rule from the current MemoryTransaction.
 * Dispose releases the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGridAssemblyCell : AECLayoutCell {
  /// <summary>
  /// Native pointer for this class's own view of the object; the base class gets the upcast pointer
  /// instead, so the two may differ.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGridAssemblyCell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGridAssemblyCell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGridAssemblyCell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();
  /// <summary>
  /// Holds the lock on this instance so that two threads cannot both pass the ownership check and
  /// delete the same native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed, so repeated Dispose calls skip
      // straight to the base class.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so even a re-entrant call cannot free the
          // object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECGridAssemblyCell(swigCPtr);
        }
        // Zeroing the handle makes any later call on this wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was freed here, so the base class can release its own handle
      // too.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any runtime object to this class on the native side. With a transaction open, an
  /// owning wrapper is registered with the transaction and a non-owning one is returned, so the
  /// object is freed when the transaction ends rather than when the returned wrapper is disposed.
  /// Without a transaction, the returned wrapper owns it.
  /// </summary>
  public static new AECGridAssemblyCell cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGridAssemblyCell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGridAssemblyCell ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, true) as AECGridAssemblyCell);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, false) as AECGridAssemblyCell;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, true) as AECGridAssemblyCell;
    }
    // Checked after the wrappers are built, so an error from the native cast still throws and the
    // built wrapper is simply not returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned wrapper never
    // deletes it.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGridAssemblyCell_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of this specific native object, which can be a subclass; desc
    // returns the fixed descriptor for this class.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGridAssemblyCell_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped factory picks the wrapper type from the native object itself, and the result is
    // not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGridAssemblyCell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction ownership rule as cast: with a transaction open, the caller gets a
  /// non-owning wrapper and the transaction holds the owning one.
  /// </summary>
  public new static AECGridAssemblyCell createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGridAssemblyCell_createObject();
    AECGridAssemblyCell ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, true) as AECGridAssemblyCell);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, false) as AECGridAssemblyCell;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGridAssemblyCell), ptr, true) as AECGridAssemblyCell;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECGridAssemblyCell_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGridAssemblyCell_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast straight to OdResult, so any value the enum
    // lacks still comes through as a number.
    int ret = CyneNix.AECGridAssemblyCell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGridAssemblyCell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller's vector is passed by its native pointer, so whatever the native side writes lands
  /// in that same object; pass an existing vector.
  /// </summary>
  public void GetCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGridAssemblyCell_GetCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGridAssemblyCell_SetCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public UInt16 GetCellAssignmentIndex() {
    UInt16 ret = CyneNix.AECGridAssemblyCell_GetCellAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCellAssignmentIndex(UInt16 iCellAssignmentIndex) {
    CyneNix.AECGridAssemblyCell_SetCellAssignmentIndex(swigCPtr, iCellAssignmentIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool result and the out value both come from one native call.
  /// </summary>
  public bool GetInfillIndex(out UInt16 iIndex) {
    bool ret = CyneNix.AECGridAssemblyCell_GetInfillIndex(swigCPtr, out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInfillIndex(UInt16 iIndex) {
    CyneNix.AECGridAssemblyCell_SetInfillIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id follows the transaction rule: with a transaction open, the transaction owns
  /// the native id and the returned copy does not.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetInfillStyle() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGridAssemblyCell_GetInfillStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInfillStyle(Teigha.TD.OdDbObjectId hpidInfillStyle) {
    CyneNix.AECGridAssemblyCell_SetInfillStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(hpidInfillStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsConsumed() {
    bool ret = CyneNix.AECGridAssemblyCell_IsConsumed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsConsumed(bool bOn) {
    CyneNix.AECGridAssemblyCell_SetIsConsumed(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRectangular() {
    bool ret = CyneNix.AECGridAssemblyCell_IsRectangular(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRectangular(bool bOn) {
    CyneNix.AECGridAssemblyCell_SetIsRectangular(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSplitted() {
    bool ret = CyneNix.AECGridAssemblyCell_IsSplitted(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSplitted(bool bOn) {
    CyneNix.AECGridAssemblyCell_SetIsSplitted(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutStartMiter() {
    bool ret = CyneNix.AECGridAssemblyCell_IsCutStartMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutStartMiter(bool bOn) {
    CyneNix.AECGridAssemblyCell_SetIsCutStartMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutEndMiter() {
    bool ret = CyneNix.AECGridAssemblyCell_IsCutEndMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutEndMiter(bool bOn) {
    CyneNix.AECGridAssemblyCell_SetIsCutEndMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both points go in by native pointer, so the native side writes the bounds into the caller's
  /// objects; neither point may be null.
  /// </summary>
  public void GetMinMaxPoints(Teigha.Core.OdGePoint2d ptLower, Teigha.Core.OdGePoint2d ptUpper) {
    CyneNix.AECGridAssemblyCell_GetMinMaxPoints(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptLower), Teigha.Core.OdGePoint2d.getCPtr(ptUpper));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMinMaxPoints(Teigha.Core.OdGePoint2d ptLower, Teigha.Core.OdGePoint2d ptUpper) {
    CyneNix.AECGridAssemblyCell_SetMinMaxPoints(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptLower), Teigha.Core.OdGePoint2d.getCPtr(ptUpper));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same in-place pattern as GetMinMaxPoints, for the separate interior bounds.
  /// </summary>
  public void GetInteriorMinMaxPoints(Teigha.Core.OdGePoint2d ptLower, Teigha.Core.OdGePoint2d ptUpper) {
    CyneNix.AECGridAssemblyCell_GetInteriorMinMaxPoints(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptLower), Teigha.Core.OdGePoint2d.getCPtr(ptUpper));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetInteriorMinMaxPoints(Teigha.Core.OdGePoint2d ptLower, Teigha.Core.OdGePoint2d ptUpper) {
    CyneNix.AECGridAssemblyCell_SetInteriorMinMaxPoints(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptLower), Teigha.Core.OdGePoint2d.getCPtr(ptUpper));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Built with the untyped factory and then narrowed with as, so the result is null if the native
  /// object's wrapper type is not AECGeProfile. In the transaction case the registered owner would
  /// then also be null.
  /// </summary>
  public AECGeProfile GetInteriorProfile() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGridAssemblyCell_GetInteriorProfile(swigCPtr);
    AECGeProfile ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECGeProfile);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECGeProfile;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECGeProfile;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and ownership rule as GetInteriorProfile, but it calls the native
  /// NewInteriorProfile entry point.
  /// </summary>
  public AECGeProfile NewInteriorProfile() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGridAssemblyCell_NewInteriorProfile(swigCPtr);
    AECGeProfile ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECGeProfile);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECGeProfile;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECGeProfile;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveInteriorProfile() {
    CyneNix.AECGridAssemblyCell_RemoveInteriorProfile(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version so that the lookup uses this class's native entry point for the given
  /// raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGridAssemblyCell_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
