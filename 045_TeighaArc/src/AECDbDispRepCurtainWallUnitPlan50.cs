/*
 * Wraps one native AECDbDispRepCurtainWallUnitPlan50 object behind a HandleRef, and every method
 * passes that handle to the matching CyneNix entry point. Each native call is followed by a check
 * of CyneNix.SWIGPendingException, which rethrows an error recorded on the native side. The cast
 * and createObject factories use the current MemoryTransaction to decide whether the caller or the
 * transaction owns the native object. Dispose deletes the native object only when this wrapper
 * owns it. The base constructor receives an upcast pointer while this class keeps the original
 * one.
 */
using System;

namespace Teigha.Arc {
  public class AECDbDispRepCurtainWallUnitPlan50 : AECDbDispRepCurtainWallUnitPlan {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispRepCurtainWallUnitPlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnitPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepCurtainWallUnitPlan50 obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Under the instance lock, ownership is dropped before the delete and the handle is zeroed
    /// after it, so repeated calls delete at most once; base.Dispose is called whether or not the
    /// handle was already zero.
    /// </summary>
    protected override void Dispose(bool disposing) {lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnitPlan50(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }}

    public static AECDbDispRepCurtainWallUnitPlan50 cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallUnitPlan50 ret = null;
      // An open transaction gets the owning wrapper and the caller gets a non-owning one over the
      // same pointer, so disposing the returned object leaves the native object alive until the
      // transaction ends. Otherwise the returned wrapper owns it.
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, true) as AECDbDispRepCurtainWallUnitPlan50);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, false) as AECDbDispRepCurtainWallUnitPlan50;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, true) as AECDbDispRepCurtainWallUnitPlan50;
      }
      // Because this check follows the wrapping, a native failure is thrown from here and nothing
      // is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wrapped with ownership false, so the returned descriptor never deletes its native
    /// counterpart.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan50_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Queries the class through this instance's handle rather than statically; the wrapper is not
    /// owned.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan50_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The untyped helper is used and ownership is false, so disposing the result leaves the native
    /// object alone.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnitPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same ownership choice as cast, applied to a freshly created native instance.
    /// </summary>
    public static AECDbDispRepCurtainWallUnitPlan50 createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitPlan50_createObject();
      AECDbDispRepCurtainWallUnitPlan50 ret = null;
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, true) as AECDbDispRepCurtainWallUnitPlan50);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, false) as AECDbDispRepCurtainWallUnitPlan50;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan50), cPtr, true) as AECDbDispRepCurtainWallUnitPlan50;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepCurtainWallUnitPlan50_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepCurtainWallUnitPlan50_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The int from native code is cast directly to OdResult, so values the enum does not name pass
    /// through as they are.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepCurtainWallUnitPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepCurtainWallUnitPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Works from a raw pointer without a wrapper instance; new hides the base class's static
    /// method.
    /// </summary>
    protected static new string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECDbDispRepCurtainWallUnitPlan50_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to the inherited drawableType, giving subclasses a virtual point to override.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
}

}
