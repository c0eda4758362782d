/*
 * Wraps a native curtain-wall layout plan display object so .NET code can create it, cast to it,
 * ask for its class and read or write its DXF fields. Each instance keeps its own native pointer
 * in swigCPtr, while the base class is given the upcast pointer. Dispose deletes the native object
 * only when this wrapper owns it. After every native call a pending-exception check rethrows any
 * error raised on the native side.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepCurtainWallLayoutPlan100 : AECDbDispRepCurtainWallLayoutPlan {
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayoutPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayoutPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayoutPlan100 obj) {
    // A null wrapper maps to a zero handle, so callers can pass null on to native code without a
    // separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing swigCMemOwn before the delete and zeroing the handle afterwards make a second
    // Dispose skip the native delete. base.Dispose still runs on every call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayoutPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepCurtainWallLayoutPlan100 cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // A null pObj becomes a zero handle through getCPtr before the native cast.
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallLayoutPlan100 ret_val = null;
      // With an active memory transaction, an owning wrapper is handed to the transaction and a
      // non-owning one is returned, so the transaction frees the native object. Without a
      // transaction, the returned wrapper owns it and frees it on Dispose.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan100);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, false) as AECDbDispRepCurtainWallLayoutPlan100;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan100;
      // The check runs after the wrappers are built, so a native error still throws even though
      // wrappers already exist.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public static new Teigha.Core.OdRxClass desc() {
      IntPtr ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_desc();
      // The class descriptor is wrapped without ownership, so disposing the result never deletes
      // the native descriptor.
      Teigha.Core.OdRxClass result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ret, false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike the static desc, this asks the native object itself through swigCPtr.
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // The untyped factory is used because the returned extension may be any OdRxObject subtype,
    // and the result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayoutPlan100 createObject() {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_createObject();
      AECDbDispRepCurtainWallLayoutPlan100 ret_val = null;
      // This follows the same ownership split as cast: the transaction owns the object when one is
      // active, otherwise the caller's wrapper does.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan100);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, false) as AECDbDispRepCurtainWallLayoutPlan100;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan100), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan100;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult without validation, so values
    // outside the enum pass through unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
      // This is static and takes a raw pointer, so it needs no wrapper instance.
      string ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan100_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType, giving a virtual entry point that hides the inherited member of
    // the same name.
    return drawableType();
  }

}

}
