/*
 * Exposes a native AECStairCustomTreadDef to managed code. Through it, callers can create or cast
 * one, read and write its fields through a DXF filer, and get or set a landing flag, a baseline
 * offset, a rotation angle, left and right offsets, and an AECGeProfile. The wrapper keeps a
 * derived-type handle while the AECImpObj base keeps an upcast handle. Every member forwards the
 * handle to a CyneNix function and then rethrows any exception the native side left pending. New
 * wrappers are split between the current memory transaction and the caller so that only one of
 * them deletes the native object.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStairCustomTreadDef : AECImpObj {
    /// <summary>
    /// Pointer to the native object as this type; the base gets the upcast value from the
    /// constructor.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// When cMemoryOwn is true, this wrapper's Dispose deletes the native tread definition.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStairCustomTreadDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCustomTreadDef_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStairCustomTreadDef obj) {
      // A null argument yields a zero handle, passed on to native code as a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Ownership is cleared before the delete and the handle reset after it. A second Dispose or
      // a non-owning wrapper therefore deletes nothing, while base.Dispose always runs.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECStairCustomTreadDef(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Hides the base class's cast so the result is typed as this class. The native cast may return
    /// a zero pointer for an object of another class.
    /// </summary>
    static public new AECStairCustomTreadDef cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomTreadDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStairCustomTreadDef ret = null;
      // Under an active transaction the owning wrapper goes to the transaction and the caller
      // receives a non-owning one. Otherwise the caller's wrapper owns the native object.
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, true) as AECStairCustomTreadDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, false) as AECStairCustomTreadDef;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, true) as AECStairCustomTreadDef;
      }
      // A native error recorded during the call is rethrown here, after the wrappers were already
      // created.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static public Teigha.Core.OdRxClass desc() {
      // The descriptor wrapper does not own the native class object.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCustomTreadDef_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared virtual, so subclasses of this class can override it.
    /// </summary>
    virtual public Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCustomTreadDef_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    virtual public Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Returns an untyped, non-owning wrapper for whatever the native side supplies.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCustomTreadDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static public AECStairCustomTreadDef createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomTreadDef_createObject();
      AECStairCustomTreadDef ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, true) as AECStairCustomTreadDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, false) as AECStairCustomTreadDef;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomTreadDef), cPtr, true) as AECStairCustomTreadDef;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    virtual public ushort GetAECType() {
      ushort ret = CyneNix.AECStairCustomTreadDef_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStairCustomTreadDef_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    virtual public Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native int result is reinterpreted as OdResult without validation.
      int ret = CyneNix.AECStairCustomTreadDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    virtual public void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStairCustomTreadDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsLanding() {
      bool ret = CyneNix.AECStairCustomTreadDef_IsLanding(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsLanding(bool bLanding) {
      // Only the native flag is written; any effect on the other fields happens on the native
      // side.
      CyneNix.AECStairCustomTreadDef_SetIsLanding(swigCPtr, bLanding);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetBaselineOffset() {
      double ret = CyneNix.AECStairCustomTreadDef_GetBaselineOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBaselineOffset(double dOffset) {
      // The value is passed unchanged. No range or sign check is made here, and the same holds for
      // the angle and the left and right offsets below.
      CyneNix.AECStairCustomTreadDef_SetBaselineOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetRotationAngle() {
      double ret = CyneNix.AECStairCustomTreadDef_GetRotationAngle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetRotationAngle(double dAngle) {
      CyneNix.AECStairCustomTreadDef_SetRotationAngle(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetLeftOffset() {
      double ret = CyneNix.AECStairCustomTreadDef_GetLeftOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLeftOffset(double dOffset) {
      CyneNix.AECStairCustomTreadDef_SetLeftOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetRightOffset() {
      double ret = CyneNix.AECStairCustomTreadDef_GetRightOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetRightOffset(double dOffset) {
      CyneNix.AECStairCustomTreadDef_SetRightOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The profile wrapper's type is chosen by the helper and then converted with as. A wrapper of
    /// any other type yields null both for the caller and for the transaction. Ownership goes to
    /// the transaction when one exists, otherwise to the caller.
    /// </summary>
    public AECGeProfile GetProfile() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomTreadDef_GetProfile(swigCPtr);
      AECGeProfile ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeProfile);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGeProfile;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeProfile;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static protected string getRealClassName(IntPtr ptr) {
      // Looks up the native class name for a raw pointer, so it works before any wrapper exists.
      string ret = CyneNix.AECStairCustomTreadDef_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
