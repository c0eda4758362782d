/*
 * Managed wrapper over a native sphere mass element, whose only shape value is its radius. The
 * wrapper keeps the native pointer and forwards each call to CyneNix. After each call it surfaces
 * any pending native exception as a managed throw. Ownership of the native object rests either
 * with the caller's wrapper or with the current memory transaction, and Dispose releases it at
 * most once.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECImpMassElemSphere : AECImpMassElem {
    /// <summary>
    /// Derived-type native pointer, cleared to zero by Dispose; the upcast pointer lives in the
    /// base.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Guards only this instance's release of the native sphere.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpMassElemSphere(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemSphere_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpMassElemSphere obj) {
      // Lets callers pass a null sphere to native code as a zero pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpMassElemSphere() {
      // The finalizer reuses Dispose; explicit disposal suppresses it, so the release path
      // normally runs once.
      Dispose();
    }

    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper made without ownership skips the delete and only forgets the pointer.
        if (swigCMemOwn) {
          lock(locker) {
            // Both conditions are checked again inside the lock, so two racing Dispose calls
            // cannot both reach the native delete.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemSphere(swigCPtr);
          }
          }
          swigCMemOwn = false;
        }
        // From here on, any member call on this wrapper sends a null pointer to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public static AECImpMassElemSphere cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemSphere_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpMassElemSphere ret = null;
      // With a transaction, the owning wrapper is handed to it and the caller gets a non-owning
      // view of the same object. Without one, the caller's wrapper is the owner and must be
      // disposed to free the native sphere.
      if (mtran != null) {
        mtran.AddObject((AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
      // The descriptor wrapper is created without ownership of the native class object.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemSphere_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemSphere_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemSphere_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECImpMassElemSphere createObject() {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemSphere_createObject();
      AECImpMassElemSphere ret = null;
      if (mtran != null) {
        // Two wrappers share one pointer here, and only the one added to the transaction is built
        // as an owner.
        mtran.AddObject((AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemSphere)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      // Checked after the wrappers exist, so a native failure still leaves the transaction's
      // wrapper registered.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpMassElemSphere_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpMassElemSphere_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      // The native int status is cast straight to OdResult, with no mapping in between.
      int ret = CyneNix.AECImpMassElemSphere_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpMassElemSphere_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECImpMassElemSphere_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpMassElemSphere_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override AECDbMassElem.Type GetType() {
      // The native type code is cast directly to AECDbMassElem.Type, so any value the native side
      // returns passes through unchecked.
      int ret = CyneNix.AECImpMassElemSphere_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (AECDbMassElem.Type)ret;
    }

    public override double GetRadius() {
      double ret = CyneNix.AECImpMassElemSphere_GetRadius(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void SetRadius(double dRadius) {
      // The radius is forwarded unchanged; zero or negative values are not rejected here.
      CyneNix.AECImpMassElemSphere_SetRadius(swigCPtr, dRadius);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
      // The scale object's pointer is passed to native code, and the outcome comes back as an
      // OdResult status.
      int ret = CyneNix.AECImpMassElemSphere_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

  }

}
