/*
 * Managed wrapper over a native right-triangle mass element, held as a raw pointer and driven
 * through CyneNix calls. Each member forwards to its CyneNix counterpart and then rethrows any
 * exception the native side left pending. createObject and cast decide who owns the native object.
 * When a memory transaction is current, a wrapper registered with the transaction owns it.
 * Otherwise the returned wrapper owns it. Dispose frees the native object only while this wrapper
 * still owns it, then calls the base Dispose.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECImpMassElemRightTriangle : AECImpMassElem {
    /// <summary>
    /// Pointer to the native object as this derived type; the base receives the upcast pointer
    /// separately through the constructor.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// One lock per instance, so it serializes Dispose calls on this wrapper only, not on other
    /// wrappers that share the same native pointer.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpMassElemRightTriangle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemRightTriangle_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpMassElemRightTriangle obj) {
      // A null wrapper maps to a zero handle, so native calls get a null pointer instead of
      // failing here on obj.swigCPtr.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpMassElemRightTriangle() {
      // Dispose tolerates repeat calls: after the first, the handle is zero and ownership is
      // false, so nothing is deleted twice.
      Dispose();
    }

    public override void Dispose() {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one, such as the one cast returns inside a
        // transaction, just drops its pointer.
        if (swigCMemOwn) {
          lock(locker) {
            // Tested again under the lock because another call may have cleared the handle or
            // ownership after the outer checks.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a Dispose that gets the lock
            // afterwards finds nothing to free.
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemRightTriangle(swigCPtr);
          }
          }
          swigCMemOwn = false;
        }
        // A zero handle makes later member calls pass a null pointer and makes further Dispose
        // calls skip the release block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, owned or not; by the time base.Dispose runs, the shared ownership flag
      // is already false.
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public static AECImpMassElemRightTriangle cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemRightTriangle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpMassElemRightTriangle ret = null;
      // In a transaction, an owning wrapper goes to the transaction and a second, non-owning
      // wrapper over the same pointer is returned. Disposing the returned object therefore never
      // deletes the native one.
      if (mtran != null) {
        mtran.AddObject((AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      // This check runs only after wrapping, so a failed native cast has already produced
      // wrappers, and inside a transaction one has already been registered.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRightTriangle_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRightTriangle_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemRightTriangle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same ownership split as cast, but the pointer comes from a new native object rather than
    /// from converting an existing one.
    /// </summary>
    public static AECImpMassElemRightTriangle createObject() {
      Teigha.Core.MemoryTransaction mtran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECImpMassElemRightTriangle_createObject();
      AECImpMassElemRightTriangle ret = null;
      if (mtran != null) {
        mtran.AddObject((AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else {
        ret = (AECImpMassElemRightTriangle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpMassElemRightTriangle_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpMassElemRightTriangle_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      int ret = CyneNix.AECImpMassElemRightTriangle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpMassElemRightTriangle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECImpMassElemRightTriangle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpMassElemRightTriangle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override AECDbMassElem.Type GetType() {
      int ret = CyneNix.AECImpMassElemRightTriangle_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (AECDbMassElem.Type)ret;
    }

    public override double GetWidth() {
      double ret = CyneNix.AECImpMassElemRightTriangle_GetWidth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override double GetDepth() {
      double ret = CyneNix.AECImpMassElemRightTriangle_GetDepth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override double GetHeight() {
      double ret = CyneNix.AECImpMassElemRightTriangle_GetHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Values reach the native object as given; this layer checks neither sign nor range.
    /// </summary>
    public override void SetWidth(double dWidth) {
      CyneNix.AECImpMassElemRightTriangle_SetWidth(swigCPtr, dWidth);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void SetDepth(double dDepth) {
      CyneNix.AECImpMassElemRightTriangle_SetDepth(swigCPtr, dDepth);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void SetHeight(double dHeight) {
      CyneNix.AECImpMassElemRightTriangle_SetHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
      int ret = CyneNix.AECImpMassElemRightTriangle_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }
  }
}
