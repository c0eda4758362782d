namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed wrapper over a native curtain wall unit display object, built on the grid assembly
/// wrapper.
/// </summary>
public class AECDrawCurtainWallUnit : AECDrawGridAssembly {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base takes the pointer converted to its own type, since native addresses can differ
  /// between base and derived. cMemoryOwn decides whether Dispose deletes.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawCurtainWallUnit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawCurtainWallUnit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawCurtainWallUnit obj) {
    // A null wrapper gives a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawCurtainWallUnit() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock(locker) {
              // Rechecked under the lock so that concurrent callers delete the native object at
              // most once.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  // Ownership is dropped before the delete, so a repeated Dispose skips it.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDrawCurtainWallUnit(swigCPtr);
              }
          }
        swigCMemOwn = false;
      }
      // Later Dispose calls see a zero handle and do nothing at this level.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base part is released after this level.
    base.Dispose();
  }

  public new static AECDrawCurtainWallUnit cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawCurtainWallUnit_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawCurtainWallUnit ret = null;
    // An active transaction takes the owning wrapper, and the caller gets a borrowing one. With no
    // transaction, the caller owns the native object.
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    // Rethrows a native error left pending by the call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallUnit_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallUnit_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawCurtainWallUnit_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDrawCurtainWallUnit createObject() {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawCurtainWallUnit_createObject();
    AECDrawCurtainWallUnit ret = null;
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands both object ids unchanged to the native draw routine.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawCurtainWallUnit_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
