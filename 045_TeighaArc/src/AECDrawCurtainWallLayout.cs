using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed wrapper over a native curtain wall layout display object, built on the grid assembly
/// wrapper.
/// </summary>
public class AECDrawCurtainWallLayout : AECDrawGridAssembly {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer, because base and derived native addresses may differ.
  /// cMemoryOwn tells Dispose whether this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawCurtainWallLayout(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawCurtainWallLayout_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawCurtainWallLayout obj) {
    // A null wrapper maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawCurtainWallLayout() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock(locker) {
              // Ownership is tested again under the lock so that only one caller deletes the
              // native object.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  // Cleared before the delete, so a second Dispose cannot free the object again.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDrawCurtainWallLayout(swigCPtr);
              }
          }
        swigCMemOwn = false;
      }
      // A zero handle turns any later Dispose into a no-op here.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base releases its part after this level has dropped its pointer.
    base.Dispose();
  }

  public new static AECDrawCurtainWallLayout cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawCurtainWallLayout_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawCurtainWallLayout ret = null;
    // Inside a transaction, the owning wrapper goes to the transaction and the caller receives a
    // non-owning one. Disposing the returned wrapper therefore leaves the native object alive
    // until the transaction ends.
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    // A native failure is stored as pending and surfaces here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Returned without ownership; the class descriptor is never deleted through this wrapper.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallLayout_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallLayout_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallLayout_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDrawCurtainWallLayout createObject() {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawCurtainWallLayout_createObject();
    AECDrawCurtainWallLayout ret = null;
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawCurtainWallLayout)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the representation and property ids to the native draw routine.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawCurtainWallLayout_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawCurtainWallLayout_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller supplies cResult, and the native side fills it with the plan profile of the cell at
  /// iCellIndex.
  /// </summary>
  public override void GetPlanCell(uint iCellIndex, Profile2D cResult) {
    CyneNix.AECDrawCurtainWallLayout_GetPlanCell(swigCPtr, iCellIndex, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's cResult with the plan profile of the edge at iEdgeIndex.
  /// </summary>
  public override void GetPlanEdge(uint iEdgeIndex, Profile2D cResult) {
    CyneNix.AECDrawCurtainWallLayout_GetPlanEdge(swigCPtr, iEdgeIndex, Profile2D.getCPtr(cResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
