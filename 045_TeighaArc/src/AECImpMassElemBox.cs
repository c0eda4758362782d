/*
 * A managed wrapper over a native box-shaped mass element. Its width, depth and height each have a
 * getter and setter forwarded to CyneNix with the stored handle. Each call is followed by a check
 * that rethrows any exception left pending by native code. New or cast instances go through the
 * memory transaction when one is current, which receives its own wrapper of the same pointer.
 * Dispose deletes the native object at most once, under a lock, and only while swigCMemOwn is set;
 * the finalizer funnels into the same path.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class AECImpMassElemBox : AECImpMassElem {
  /// <summary>
  /// The unconverted native pointer used for calls specific to this class. It is zeroed once
  /// Dispose releases it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the ownership check and delete in Dispose for this one instance.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer after CyneNix.AECImpMassElemBox_SWIGUpcast, and the
  /// original cPtr is stored here, so the two hold separate handles.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemBox(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemBox_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle rather than an exception, so null reaches native code as
  /// a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemBox obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose only for wrappers never disposed explicitly, because Dispose suppresses
  /// finalization.
  /// </summary>
  ~AECImpMassElemBox() {
    Dispose();
  }

  public override void Dispose() {
    // Cheap checks first, then the same condition again inside the lock. If two threads enter
    // together, only the one that still sees the flag set calls delete_AECImpMassElemBox.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is dropped before the delete so that no later path can delete the same
            // pointer again.
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemBox(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // A zero handle marks the wrapper as released; a second Dispose skips straight to the base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Disposal finishes in the base class, which keeps its own handle.
    base.Dispose();
  }

  public static new AECImpMassElemBox cast(Teigha.Core.OdRxObject pObj) {
    // With a current transaction, the wrapper built with true is added to it and a separate
    // wrapper built with false is returned on the same cPtr. Without one, the wrapper built with
    // true is returned directly.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBox_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemBox ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The pending-exception check comes after wrapping, so a wrapper may already sit in the
    // transaction when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// desc needs no instance; isA below queries swigCPtr for the instance's class. Both return
  /// wrappers built with false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBox_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBox_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBox_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction handling as cast, applied to the pointer from
  /// CyneNix.AECImpMassElemBox_createObject.
  /// </summary>
  public static AECImpMassElemBox createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBox_createObject();
    AECImpMassElemBox ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBox)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemBox_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemBox_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpMassElemBox_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemBox_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// OdResult comes from an unchecked int cast, so a native code outside the enum is kept as its
  /// raw number.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemBox_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemBox_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This GetType overrides the base's member of that name and gives the mass-element kind, not a
  /// System.Type.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemBox_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemBox_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemBox_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemBox_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter forwards its double unchanged; no range is enforced on the managed side.
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemBox_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemBox_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemBox_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult as in the filer methods.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemBox_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
