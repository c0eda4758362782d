/*
 * Wraps a native two-dimensional section object. It exposes the section's style, elevation line,
 * segment groups, hatch boundaries, shrinkwrap profile, saved traits components and display
 * components, along with DWG and DXF filing and regeneration. Each method passes the stored native
 * pointer to a CyneNix entry point and rethrows any exception the native side left pending. Unlike
 * the plain grip wrapper, this class deletes its own native object in Dispose when it owns it, and
 * its finalizer calls Dispose, so a wrapper that is never disposed still releases the object.
 * Methods that return native objects use one rule: under an active memory transaction the
 * transaction holds an owning wrapper and the caller gets a non-owning one; otherwise the caller
 * owns the result.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImp2dSection : AECImpGeo {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECImp2dSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImp2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImp2dSection obj) {
    // A null wrapper becomes a zero handle, so null can be passed on to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer is the fallback when Dispose is never called. Dispose suppresses finalization
  /// afterwards, so the finalizer does not run a second time after an explicit Dispose.
  /// </summary>
  ~AECImp2dSection() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means this layer was already disposed, so a repeated call skips straight to
    // suppressing finalization and calling the base.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // Ownership is checked again inside the lock because two threads, such as a caller and the
        // finalizer thread, can both pass the outer check. Only the first one through deletes the
        // native object. The flag is cleared before the delete, so a later or nested call sees it
        // as not owned.
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImp2dSection(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even when the wrapper never owned the object, which marks this
      // wrapper as disposed either way.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base Dispose runs last, after this layer's pointer has already been cleared.
    base.Dispose();
  }

  new public static AECImp2dSection cast(Teigha.Core.OdRxObject pObj) {
    // Same ownership rule as the other factories: with a transaction open, the transaction keeps
    // an owning wrapper and the caller gets a non-owning one over the same pointer.
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImp2dSection ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_obj = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImp2dSection_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_obj = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImp2dSection_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_obj = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImp2dSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  new public static AECImp2dSection createObject() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_createObject();
    AECImp2dSection ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      // With no transaction, the caller's wrapper owns the native object, and disposing or
      // finalizing it releases the object.
      ret_obj = ((AECImp2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override ushort GetAECType() {
    ushort ret_int = CyneNix.AECImp2dSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_int;
  }

  /// <summary>
  /// Declared with new, not override, so a call made through a base-typed reference runs the base
  /// version, not this one.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECImp2dSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status integer is cast to OdResult unchanged. Reading reports failure through
    // this value as well as through any pending exception.
    int ret_int = CyneNix.AECImp2dSection_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret_int;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    // Writing returns nothing, so a native failure can show up here only as a rethrown pending
    // exception.
    CyneNix.AECImp2dSection_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret_int = CyneNix.AECImp2dSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret_int;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImp2dSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbObjectId GetStyle() {
    // The returned id is wrapped with ownership set, so this wrapper is responsible for the native
    // id value it was given.
    Teigha.TD.OdDbObjectId ret_obj = new Teigha.TD.OdDbObjectId(CyneNix.AECImp2dSection_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    // Only the id's native handle is passed, so the native object stores its own copy or
    // reference, as the native side decides.
    CyneNix.AECImp2dSection_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetElevationLine() {
    Teigha.TD.OdDbObjectId ret_obj = new Teigha.TD.OdDbObjectId(CyneNix.AECImp2dSection_GetElevationLine(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public void SetElevationLine(Teigha.TD.OdDbObjectId idElevationLine) {
    CyneNix.AECImp2dSection_SetElevationLine(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idElevationLine));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetSegmentGroupCount() {
    // Read from the native object on every call; this wrapper caches no count.
    uint ret_int = CyneNix.AECImp2dSection_GetSegmentGroupCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_int;
  }

  public AEC2dSectionSegmentGroup GetSegmentGroupByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The index goes to native code unchecked; this wrapper applies no range check against
    // GetSegmentGroupCount.
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetSegmentGroupByIndex(swigCPtr, iIndex);
    AEC2dSectionSegmentGroup ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AEC2dSectionSegmentGroup GetSegmentGroupByMaterial(Teigha.TD.OdDbObjectId idMaterialDef) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The material id is passed by handle. Any result, including the case where no group matches,
    // is wrapped as returned.
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetSegmentGroupByMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaterialDef));
    AEC2dSectionSegmentGroup ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AEC2dSectionSegmentGroup GetShrinkwrapSegmentGroup() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetShrinkwrapSegmentGroup(swigCPtr);
    AEC2dSectionSegmentGroup ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public uint GetBoundaryCount() {
    uint ret_int = CyneNix.AECImp2dSection_GetBoundaryCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_int;
  }

  public AEC2dSectionHatchRegion GetBoundaryByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetBoundaryByIndex(swigCPtr, iIndex);
    AEC2dSectionHatchRegion ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AEC2dSectionHatchRegion)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AECGeProfile GetShrinkwrapProfile() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetShrinkwrapProfile(swigCPtr);
    AECGeProfile ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AECImpArray GetSavedTraitsCompArray(bool bCreate) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bCreate is passed through as given. The parameterless overload calls a separate native entry
    // point, so its behaviour is set natively, not by a default value here.
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetSavedTraitsCompArray__SWIG_0(swigCPtr, bCreate);
    AECImpArray ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AECImpArray GetSavedTraitsCompArray() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetSavedTraitsCompArray__SWIG_1(swigCPtr);
    AECImpArray ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public void ClearSavedTraitsCompArray(bool bDeleteContainer) {
    // bDeleteContainer is passed through; the parameterless overload below uses its own native
    // entry point rather than forwarding a default value.
    CyneNix.AECImp2dSection_ClearSavedTraitsCompArray__SWIG_0(swigCPtr, bDeleteContainer);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ClearSavedTraitsCompArray() {
    CyneNix.AECImp2dSection_ClearSavedTraitsCompArray__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDispCompEnt GetDisplayComponentForLinework(uint iLineworkDisplayComponentId) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The display component is looked up natively by the given linework id and wrapped under the
    // transaction rule.
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetDisplayComponentForLinework(swigCPtr, iLineworkDisplayComponentId);
    AECDispCompEnt ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public AECImpArray GetBoundaries() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the boundaries as one array object; individual boundaries are reached through
    // GetBoundaryByIndex, bounded by GetBoundaryCount.
    IntPtr ret_ptr = CyneNix.AECImp2dSection_GetBoundaries(swigCPtr);
    AECImpArray ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public void Regenerate() {
    CyneNix.AECImp2dSection_Regenerate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Regenerate2(SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t pNotMergedManualLinework) {
    // Only the native handle of the segment-group array is passed; nothing is copied on the
    // managed side.
    CyneNix.AECImp2dSection_Regenerate2(swigCPtr, SWIGTYPE_p_OdArrayT_OdSmartPtrT_AEC2dSectionSegmentGroup_t_t.getCPtr(pNotMergedManualLinework));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    // Overrides the base close hook and forwards it to the native object.
    CyneNix.AECImp2dSection_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool GetLocation(Teigha.Core.OdGePoint3d pt) {
    // The point's native handle is passed, so any location the native call writes lands in pt. The
    // returned bool is what the native call reports.
    bool ret_bool = CyneNix.AECImp2dSection_GetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_bool;
  }

}

}
