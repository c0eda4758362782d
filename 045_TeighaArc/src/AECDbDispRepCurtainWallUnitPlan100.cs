/*
 * Wraps one native AECDbDispRepCurtainWallUnitPlan100 object behind a HandleRef and forwards each
 * call to a matching CyneNix entry point along with that handle. After every native call the code
 * checks CyneNix.SWIGPendingException and rethrows any error the native side recorded, so native
 * failures surface as managed exceptions. The cast and createObject factories consult the current
 * MemoryTransaction to decide which wrapper owns the native object. Dispose deletes the native
 * object only when this wrapper owns it. The base constructor receives an upcast pointer while
 * this class keeps the original one, so each level holds a handle of its own type.
 */
using System;

namespace Teigha.Arc {
  public class AECDbDispRepCurtainWallUnitPlan100 : AECDbDispRepCurtainWallUnitPlan {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispRepCurtainWallUnitPlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnitPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepCurtainWallUnitPlan100 obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks the instance so two Dispose calls cannot both delete. Ownership is cleared before the
    /// delete and the handle is zeroed afterwards, so a second call skips the block; base.Dispose
    /// still runs every time.
    /// </summary>
    protected override void Dispose(bool disposing) {lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnitPlan100(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }}

    public static AECDbDispRepCurtainWallUnitPlan100 cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallUnitPlan100 ret = null;
      // With an open transaction, an owning wrapper is registered with it and a separate
      // non-owning wrapper is returned, so the native object is released with the transaction.
      // With no transaction, the caller gets the owning wrapper and must dispose it.
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, true) as AECDbDispRepCurtainWallUnitPlan100);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, false) as AECDbDispRepCurtainWallUnitPlan100;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, true) as AECDbDispRepCurtainWallUnitPlan100;
      }
      // The check runs after wrapping, so a recorded native failure is thrown here and the wrapper
      // built above is not returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The class descriptor is wrapped with ownership false, so disposing the returned object never
    /// deletes the native description.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan100_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the static desc, this asks the native instance through swigCPtr; the result is
    /// likewise not owned.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitPlan100_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the untyped odrxCreateObjectInternal, so no managed type is named here, and the wrapper
    /// does not own the native object.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnitPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance; ownership follows the same transaction rule as cast.
    /// </summary>
    public static AECDbDispRepCurtainWallUnitPlan100 createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitPlan100_createObject();
      AECDbDispRepCurtainWallUnitPlan100 ret = null;
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, true) as AECDbDispRepCurtainWallUnitPlan100);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, false) as AECDbDispRepCurtainWallUnitPlan100;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitPlan100), cPtr, true) as AECDbDispRepCurtainWallUnitPlan100;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepCurtainWallUnitPlan100_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepCurtainWallUnitPlan100_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int status is cast straight to OdResult, so a code outside the enum's named
    /// values passes through unchanged.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepCurtainWallUnitPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepCurtainWallUnitPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and taking a raw pointer, so it needs no wrapper instance; new hides the base class's
    /// version.
    /// </summary>
    protected static new string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECDbDispRepCurtainWallUnitPlan100_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Exposes the inherited drawableType through a virtual method that subclasses can override.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
}

}
