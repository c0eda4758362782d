namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed wrapper over a native column grid display object. It derives from the 2D layout grid
/// wrapper and keeps its own pointer to the derived native object.
/// </summary>
public class AECDrawColumnGrid : AECDrawLayoutGrid2d {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is given the pointer converted to its own type, since native base and derived
  /// addresses may differ. cMemoryOwn marks whether Dispose must delete.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawColumnGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawColumnGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawColumnGrid obj) {
    // A null wrapper yields a zero handle for native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawColumnGrid() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock(locker) {
              // The second check under the lock stops two threads, or Dispose and the finalizer,
              // from both deleting the native object.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  // Clearing ownership first means a repeated Dispose skips the delete.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDrawColumnGrid(swigCPtr);
              }
          }
        swigCMemOwn = false;
      }
      // Once the handle is zero, the next Dispose does nothing at this level.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base part is released after the derived pointer is gone.
    base.Dispose();
  }

  public new static AECDrawColumnGrid cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawColumnGrid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawColumnGrid ret = null;
    // With an active transaction, the transaction owns the native object and the returned wrapper
    // only borrows it. Without one, the caller owns it.
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    // Rethrows any error the native call left pending.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawColumnGrid_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawColumnGrid_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The queried object is wrapped without ownership, so disposing it does not delete it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawColumnGrid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDrawColumnGrid createObject() {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawColumnGrid_createObject();
    AECDrawColumnGrid ret = null;
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes both object ids unchanged to the native draw routine, with pGi as the drawing target.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawColumnGrid_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
