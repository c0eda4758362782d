/*
 * Wraps a native polygon object that derives directly from the AECDrawCache wrapper. Its one
 * behavioural override, DispPropsDraw, forwards drawing with the representation and properties ids
 * to the native side. cast and createObject give an owning wrapper to the current
 * MemoryTransaction when one exists and return a non-owning one; otherwise the caller gets
 * ownership. Dispose deletes the native object only while owned, then chains to AECDrawCache.
 */
namespace Teigha.Arc { 
using global::System;
using global::System.Runtime.InteropServices;

using Teigha.Core;

public class AECDrawPolygon : AECDrawCache {
  /// <summary>
  /// Handle to the native polygon, passed to every CyneNix call in this class.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer converted by AECDrawPolygon_SWIGUpcast, while this field keeps cPtr
  /// unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawPolygon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawPolygon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawPolygon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawPolygon() {
    Dispose();
  }

  /// <summary>
  /// Safe to call repeatedly: once the handle is zero, only finalization suppression and the base
  /// call run.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Repeats the outer test under the lock, and clears ownership before deleting so a
          // second caller sees it gone.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawPolygon(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Reached on every call, so a wrapper whose handle is already zero still suppresses
    // finalization and reaches the base.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawPolygon cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawPolygon_cast(OdRxObject.getCPtr(pObj));
    AECDrawPolygon ret = null;
    // Each branch wraps the same cPtr. The transaction branch makes two wrappers, and only the one
    // the transaction holds owns the native object.
    if (mtr != null) {
      mtr.AddObject((AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawPolygon_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternal(CyneNix.AECDrawPolygon_isA(swigCPtr), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whatever the native queryX returns is wrapped without ownership.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawPolygon_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawPolygon createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawPolygon_createObject();
    AECDrawPolygon ret = null;
    if (mtr != null) {
      mtr.AddObject((AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDrawPolygon)Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The draw itself runs natively; any error it raises surfaces as the pending exception thrown on
  /// the next line.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawPolygon_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
