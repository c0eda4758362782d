/*
 * Wraps a native pyramid mass element in a managed class. Each instance holds a handle to the
 * native object. Its methods pass that handle to matching CyneNix entry points and then rethrow
 * any exception the native side left pending. Instances come from createObject or cast, which ask
 * the memory manager for a current transaction to decide who owns the native memory. The width,
 * depth and height accessors, scaling and DWG/DXF field filing all act through the handle that
 * Dispose later zeroes.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemPyramid : AECImpMassElem {
  /// <summary>
  /// Pointer to the native object as this class's own type. It is kept apart from the base class's
  /// pointer, which the constructor converts through the upcast entry point before handing it on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock taken by Dispose, so the finalizer and an explicit call cannot both delete
  /// the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the upcast pointer together with the ownership flag, while this class
  /// keeps the raw pointer for its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemPyramid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemPyramid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemPyramid obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpMassElemPyramid() {
    // The finalizer reuses Dispose, which frees the native object only if this wrapper still owns
    // it.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked inside the lock because another caller may have released the object between
          // the outer test and taking the lock. Ownership is cleared before the delete, so a
          // repeated call finds nothing to free.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemPyramid(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, later Dispose calls skip straight to suppressing finalization and
      // the base release.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpMassElemPyramid cast(Teigha.Core.OdRxObject pObj) {
    var memTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemPyramid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemPyramid ret = null;
    // While a transaction is open, an owning wrapper goes to the transaction and the caller gets a
    // non-owning one, so the transaction decides when the native object is released. With no
    // transaction, the caller's wrapper owns it.
    if(memTrans != null) {
      memTrans.AddObject((AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // The pending check runs after wrapping, so under a transaction the owning wrapper is already
    // registered when the native error is rethrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The false flag marks the returned wrapper as not owning the native class description.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemPyramid_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemPyramid_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is typed only as OdRxObject, so callers cast it to the protocol they asked for.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemPyramid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECImpMassElemPyramid createObject() {
    var memTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemPyramid_createObject();
    AECImpMassElemPyramid ret = null;
    // Uses the same ownership split as cast: the transaction holds the owning wrapper when one is
    // open.
    if(memTrans != null) {
      memTrans.AddObject((AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECImpMassElemPyramid)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemPyramid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECImpMassElemPyramid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status is cast straight to OdResult. A failing status is returned, not thrown;
    // only a pending native exception throws.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemPyramid_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemPyramid_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemPyramid_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemPyramid_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    AECDbMassElem.Type ret = (AECDbMassElem.Type)CyneNix.AECImpMassElemPyramid_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemPyramid_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemPyramid_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemPyramid_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Width, depth and height values go to the native object as given, with no managed range check.
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemPyramid_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemPyramid_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemPyramid_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scaling reports its outcome as an OdResult status rather than through an exception.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassElemPyramid_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
