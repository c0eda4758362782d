/*
 * Wraps a native curtain-wall layout plan display object so .NET code can create it, cast to it,
 * query its class descriptor and stream its DXF fields. The constructor hands the base class the
 * upcast pointer and keeps the original pointer in swigCPtr for this type's own native calls.
 * Ownership chosen at creation decides whether Dispose deletes the native object. Each native call
 * is followed by a pending-exception check, so native errors surface as .NET exceptions.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepCurtainWallLayoutPlan50 : AECDbDispRepCurtainWallLayoutPlan {
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayoutPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayoutPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayoutPlan50 obj) {
    // A null wrapper yields a zero handle instead of throwing, so native calls can take a null
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is cleared before the delete and the handle is zeroed after it, so repeated
    // Dispose calls never delete twice. base.Dispose is still called each time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayoutPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepCurtainWallLayoutPlan50 cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // When pObj is null, getCPtr supplies a zero handle to the native cast.
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallLayoutPlan50 ret_val = null;
      // When a memory transaction is active, it receives an owning wrapper and the caller gets a
      // non-owning one, so the native object is released when the transaction ends. Otherwise the
      // caller's wrapper owns it.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan50);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, false) as AECDbDispRepCurtainWallLayoutPlan50;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan50;
      // Native errors are rethrown only here, after the wrappers have already been built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public static new Teigha.Core.OdRxClass desc() {
      IntPtr ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_desc();
      // The descriptor is wrapped without ownership, so disposing it leaves the native class
      // descriptor intact.
      Teigha.Core.OdRxClass result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ret, false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public override Teigha.Core.OdRxClass isA() {
    // This queries the instance through swigCPtr rather than the type, as the static desc does.
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // The untyped factory is used because the extension object may be of any OdRxObject subtype,
    // and the wrapper does not own it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayoutPlan50 createObject() {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_createObject();
      AECDbDispRepCurtainWallLayoutPlan50 ret_val = null;
      // Ownership follows cast: the transaction holds the owning wrapper when present, otherwise
      // the returned wrapper owns the new object.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan50);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, false) as AECDbDispRepCurtainWallLayoutPlan50;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutPlan50), cPtr, true) as AECDbDispRepCurtainWallLayoutPlan50;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status is cast straight to OdResult, and C# does not check that the value is a
    // defined enum member.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayoutPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
      // This works from a raw pointer with no wrapper instance, since the method is static.
      string ret = CyneNix.AECDbDispRepCurtainWallLayoutPlan50_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType through a virtual member that hides the inherited one of the same
    // name.
    return drawableType();
  }

}

}
