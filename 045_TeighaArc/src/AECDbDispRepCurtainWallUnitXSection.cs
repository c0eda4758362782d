/*
 * Wraps one native AECDbDispRepCurtainWallUnitXSection object, deriving from
 * AECDbDispRepCurtainWallUnit. Each method hands the stored HandleRef to a matching CyneNix entry
 * point. After each native call, any error the native side recorded is rethrown through
 * CyneNix.SWIGPendingException. When a MemoryTransaction is open, the cast and createObject
 * factories let it own the native object; otherwise the caller does. Dispose deletes the native
 * object only if this wrapper owns it, then clears the handle and passes on to the base class.
 */
using System;

namespace Teigha.Arc {
  public class AECDbDispRepCurtainWallUnitXSection : AECDbDispRepCurtainWallUnit {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispRepCurtainWallUnitXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnitXSection_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepCurtainWallUnitXSection obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock keeps concurrent calls from deleting twice. Clearing swigCMemOwn first and zeroing
    /// the handle after means later calls skip the delete, while base.Dispose runs on every call.
    /// </summary>
    protected override void Dispose(bool disposing) {lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnitXSection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }}

    public static AECDbDispRepCurtainWallUnitXSection cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallUnitXSection ret = null;
      // When a transaction is active, it takes the owning wrapper and the caller receives a
      // non-owning one, so the native object lives until the transaction ends. With no
      // transaction, the returned wrapper owns the object and must be disposed.
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, true) as AECDbDispRepCurtainWallUnitXSection);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, false) as AECDbDispRepCurtainWallUnitXSection;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, true) as AECDbDispRepCurtainWallUnitXSection;
      }
      // The check follows wrapper creation, so a recorded native error is thrown here instead of
      // returning the wrapper.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The descriptor wrapper does not own the native class description, so disposing it deletes
    /// nothing.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitXSection_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Asks the native instance for its class through swigCPtr, unlike the static desc; the result
    /// is not owned.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitXSection_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Built with the untyped odrxCreateObjectInternal and ownership false, so the returned object
    /// never deletes the native one.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnitXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and assigns ownership by the same transaction rule as cast.
    /// </summary>
    public static AECDbDispRepCurtainWallUnitXSection createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallUnitXSection_createObject();
      AECDbDispRepCurtainWallUnitXSection ret = null;
      if (mt != null) {
        mt.AddObject(Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, true) as AECDbDispRepCurtainWallUnitXSection);
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, false) as AECDbDispRepCurtainWallUnitXSection;
      } else {
        ret = Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitXSection), cPtr, true) as AECDbDispRepCurtainWallUnitXSection;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepCurtainWallUnitXSection_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepCurtainWallUnitXSection_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The status is a plain int cast to OdResult, so codes without a named enum value are kept as
    /// they are.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepCurtainWallUnitXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepCurtainWallUnitXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer and needs no instance; new hides the base class's static method of the
    /// same name.
    /// </summary>
    protected static new string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECDbDispRepCurtainWallUnitXSection_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Virtual wrapper over the inherited drawableType, so subclasses can override it.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
}

}
