/*
 * Provides roof helpers as static calls into CyneNix. One computes a boundary profile from
 * entities under a root block and a transform matrix. Another builds a single-slope roof object
 * from entities, a slope and an overhang. The class is also an IDisposable wrapper of its own
 * unmanaged instance, created by the public parameterless constructor and deleted through Dispose
 * or the finalizer when owned.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECRoofTools : IDisposable {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECRoofTools(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECRoofTools obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false but still deletes the pointer if this wrapper still owns it.
  /// </summary>
  ~AECRoofTools() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer is suppressed, since the handle is already zeroed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
        // Ownership is cleared before the delete, so Dispose followed by a finalizer run cannot
        // delete twice.
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECRoofTools(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The bool is the CyneNix result. The boundary itself can only come back through rBoundary,
  /// which the caller supplies.
  /// </summary>
  public static bool GetBoundary(Teigha.TD.OdDbObjectId idRootBlock, Teigha.TD.StdVectorOdDbObjectId aEntities, Teigha.Core.OdGeMatrix3d mOCS, Teigha.FacetModeler.Profile2D rBoundary) {
    bool ret = CyneNix.AECRoofTools_GetBoundary(Teigha.TD.OdDbObjectId.getCPtr(idRootBlock), Teigha.TD.StdVectorOdDbObjectId.getCPtr(aEntities), Teigha.Core.OdGeMatrix3d.getCPtr(mOCS), Teigha.FacetModeler.Profile2D.getCPtr(rBoundary));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbRoof BuildSingleSlope(Teigha.TD.OdDbObjectId idRootBlock, Teigha.TD.StdVectorOdDbObjectId aEntities, double dSlope, double dOverhang) {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRoofTools_BuildSingleSlope(Teigha.TD.OdDbObjectId.getCPtr(idRootBlock), Teigha.TD.StdVectorOdDbObjectId.getCPtr(aEntities), dSlope, dOverhang); 
    AECDbRoof ret = null;
    // The new roof follows the ownership split: the transaction gets the owning wrapper and the
    // caller a non-owning one; without a transaction, the caller's wrapper owns it.
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECDbRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), cPtr, true));
      ret = (AECDbRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), cPtr, false);
    } else {
      ret = (AECDbRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoof), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new unmanaged instance owned by this wrapper. The pending check runs only after the
  /// chained constructor has stored the pointer.
  /// </summary>
  public AECRoofTools() : this(CyneNix.new_AECRoofTools(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();
}

}
