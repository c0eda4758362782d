/*
 * Wraps a native grid-assembly draw object so managed code can query and draw its plan and model
 * cells and edges. Each method passes this object's native handle and its arguments to a matching
 * CyneNix entry point, then rethrows any exception the native side left pending. Factory methods
 * (cast, createObject and the display-component lookups) wrap the returned pointer and, when a
 * memory transaction is open, also register a wrapper with it. Dispose deletes the native object
 * at most once and then hands off to the base class.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawGridAssembly : AECDrawOpeningBase {
  /// <summary>
  /// Pointer to this class's own native object, kept apart from the upcast pointer given to the
  /// base constructor; Dispose sets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDrawGridAssembly obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed NullReferenceException being thrown.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Per-instance lock that lets only one thread delete the native object when Dispose and the
  /// finalizer race.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawGridAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawGridAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~AECDrawGridAssembly() {
    // The finalizer only runs Dispose; its delete step runs only while swigCMemOwn is still set.
    Dispose();
  }

  public override void Dispose() {
    // The check outside the lock skips locking for wrappers that are already cleared or never
    // owned the native object.
    if(swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because another thread may have deleted the object between
          // the first test and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before the delete call so a repeated Dispose cannot delete the same native
            // object twice; the flag is inherited, so base.Dispose also sees it cleared.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawGridAssembly(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes getCPtr and later calls pass a null pointer rather than a freed
      // one.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this class has released its pointer, so the base part is torn down last.
    base.Dispose();
  }

	public new static AECDrawGridAssembly cast( Teigha.Core.OdRxObject pObj ) {
    // The transaction is read before the native cast so the wrapper can be registered with it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawGridAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawGridAssembly obj = null;
    if (mt != null) {
      // With a transaction open, one wrapper made with true goes to the transaction and a second
      // one made with false over the same pointer is returned to the caller.
      mt.AddObject((AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // The pending-exception check comes after wrapping, so a failed cast still builds wrappers
    // before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	new public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false and never registered with a transaction.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawGridAssembly_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawGridAssembly_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxObject queryX( Teigha.Core.OdRxClass protocolClass ) {
	// The result is wrapped with false, unlike cast and createObject.
	Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawGridAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public static AECDrawGridAssembly createObject() {
    // Same transaction handling as cast, applied to a newly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawGridAssembly_createObject();
    AECDrawGridAssembly obj = null;
    if (mt != null) {
      mt.AddObject((AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDrawGridAssembly)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	public virtual Teigha.Core.OdGeInterval GetSillBase() {
    // The returned interval is wrapped with true and is not registered with any transaction.
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECDrawGridAssembly_GetSillBase(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override void UpdateFields() {
    CyneNix.AECDrawGridAssembly_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public override void UpdateModelCache() {
    CyneNix.AECDrawGridAssembly_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public bool IsSkippedModelCell( uint iCellIndex, Teigha.TD.OdDbObjectId idProps ) {
    // idProps goes through OdDbObjectId.getCPtr, so a null id reaches the native side as a null
    // pointer.
    bool ret = CyneNix.AECDrawGridAssembly_IsSkippedModelCell(swigCPtr, iCellIndex, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public bool IsSkippedPlanCell( uint iCellIndex, Teigha.TD.OdDbObjectId idProps ) {
    bool ret = CyneNix.AECDrawGridAssembly_IsSkippedPlanCell(swigCPtr, iCellIndex, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public bool IsSkippedModelEdge( uint iEdgeIndex, Teigha.TD.OdDbObjectId idProps ) {
    bool ret = CyneNix.AECDrawGridAssembly_IsSkippedModelEdge(swigCPtr, iEdgeIndex, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public bool IsSkippedPlanEdge( uint iEdgeIndex, Teigha.TD.OdDbObjectId idProps ) {
    bool ret = CyneNix.AECDrawGridAssembly_IsSkippedPlanEdge(swigCPtr, iEdgeIndex, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public AECDrawCache.PlanPosition GetPlanCellPosition( uint iCellIndex, double dCutPlane ) {
    // The native result is an int; the cast below does no range check, so a value outside
    // PlanPosition's named members is returned as is.
    int ret = CyneNix.AECDrawGridAssembly_GetPlanCellPosition(swigCPtr, iCellIndex, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDrawCache.PlanPosition)ret;
  }

	public AECDrawCache.PlanPosition GetPlanEdgePosition( uint iEdgeIndex, double dCutPlane ) {
    int ret = CyneNix.AECDrawGridAssembly_GetPlanEdgePosition(swigCPtr, iEdgeIndex, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDrawCache.PlanPosition)ret;
  }

	public virtual void GetPlanCell( uint iCellIndex, Profile2D cResult ) {
    // cResult is filled in by the native call, so the caller must pass an existing Profile2D; a
    // null one reaches the native side as a null pointer.
    CyneNix.AECDrawGridAssembly_GetPlanCell(swigCPtr, iCellIndex, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public virtual void GetPlanEdge( uint iEdgeIndex, Profile2D cResult ) {
    CyneNix.AECDrawGridAssembly_GetPlanEdge(swigCPtr, iEdgeIndex, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public virtual void DrawProfileWithInt( AECGiDraw pGi, double dCutPlane, SWIGTYPE_p_AECDefs__GridAssemblyComponentType eType, Profile2D cProfile ) {
    // eType is passed as a pointer through its getCPtr, not as a value.
    CyneNix.AECDrawGridAssembly_DrawProfileWithInt(swigCPtr, AECGiDraw.getCPtr(pGi), dCutPlane, SWIGTYPE_p_AECDefs__GridAssemblyComponentType.getCPtr(eType), Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public virtual void DrawHatchWithInt( AECGiDraw pGi, AECDispCompHatch pHatchEnt, ushort iMaterial, double dCutPlane, SWIGTYPE_p_AECDefs__GridAssemblyComponentType eType, Profile2D cProfile ) {
    CyneNix.AECDrawGridAssembly_DrawHatchWithInt(swigCPtr, AECGiDraw.getCPtr(pGi), AECDispCompHatch.getCPtr(pHatchEnt), iMaterial, dCutPlane, SWIGTYPE_p_AECDefs__GridAssemblyComponentType.getCPtr(eType), Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	public AECDispCompEnt FindModelDisplayComponent( Teigha.TD.OdDbObjectId idPropsModel, SWIGTYPE_p_AECDefs__GridAssemblyComponentType eType, string strName ) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is passed straight to the native call; the result is wrapped with the same
    // transaction handling as createObject.
    IntPtr ret = CyneNix.AECDrawGridAssembly_FindModelDisplayComponent(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropsModel), SWIGTYPE_p_AECDefs__GridAssemblyComponentType.getCPtr(eType), strName);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	public AECDispCompEnt FindPlanDisplayComponent( Teigha.TD.OdDbObjectId idPropsPlan, SWIGTYPE_p_AECDefs__GridAssemblyComponentType eType, string strName, bool bHatch ) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bHatch is the only difference from FindModelDisplayComponent; ownership of the result
    // follows the same transaction pattern.
    IntPtr ret = CyneNix.AECDrawGridAssembly_FindPlanDisplayComponent(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropsPlan), SWIGTYPE_p_AECDefs__GridAssemblyComponentType.getCPtr(eType), strName, bHatch);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	public override void ClearCache() {
    CyneNix.AECDrawGridAssembly_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
