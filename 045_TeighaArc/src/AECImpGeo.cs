/*
 * Wraps a native geometric AEC object and exposes its coordinate system, anchor id, geometry
 * version string, resizing to a 2D contour and scaling. Each call after construction passes this
 * wrapper's typed handle to a CyneNix entry point, checks for a pending native exception and
 * rethrows it on the managed side. Objects come from createObject or cast. When a memory
 * transaction is active, the transaction holds the owning wrapper and the caller gets a non-owning
 * one. Dispose frees the native object once under a per-instance lock and then continues into
 * AECImpEnt's Dispose.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {
    
    using System;
    using System.Runtime.InteropServices;

    public class AECImpGeo : Teigha.Arc.AECImpEnt {
    /// <summary>
    /// Handle typed as this class, used by every native call below; the base keeps the upcast
    /// pointer passed to its constructor.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Guards the native delete so concurrent Dispose calls cannot free the object twice.
    /// </summary>
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpGeo(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpGeo_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECImpGeo obj) {
      // Maps a null wrapper to a zero handle, which lets callers pass null arguments through to
      // native code.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AECImpGeo() {
      Dispose();
    }

    public override void Dispose() {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            // Second test under the lock catches a delete done by another thread after the outer
            // check; ownership is cleared before deleting so a repeated Dispose is a no-op.
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECImpGeo(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // After this, later Dispose calls do nothing at this level but still run the base Dispose.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Base disposal runs even when this level had nothing to free, so the base handle is always
      // released in turn.
      base.Dispose();
    }

    new public static AECImpGeo cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr retCppPtr = CyneNix.AECImpGeo_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpGeo ret = null;
      // In a transaction, two wrappers share one native pointer: the owning one registered with
      // the transaction frees it, and the returned one does not.
      if (mt != null) {
        mt.AddObject(ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true));
        ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, false);
      }
      else
        ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    new public static Teigha.Core.OdRxClass desc() {
      // Descriptor wrapper does not own the native class object.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGeo_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGeo_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Non-owning wrapper; the protocol class reaches native code as a zero handle when null.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpGeo_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    new public static AECImpGeo createObject() {
      global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr retCppPtr = CyneNix.AECImpGeo_createObject();
      AECImpGeo ret = null;
      // Same ownership rule as cast: with a transaction the caller's wrapper is non-owning,
      // without one it owns the new object.
      if (mt != null) {
        mt.AddObject(ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true));
        ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, false);
      }
      else
        ret = (AECImpGeo)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECImpGeo_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpGeo_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      // Native status code is returned as an int and cast straight to OdResult.
      int ret = CyneNix.AECImpGeo_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpGeo_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECImpGeo_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpGeo_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_AECECS GetECS() {
      // The ECS is wrapped without ownership, so the result refers to native memory that this
      // wrapper never frees.
      SWIGTYPE_p_AECECS ret = new SWIGTYPE_p_AECECS(CyneNix.AECImpGeo_GetECS(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetECS(SWIGTYPE_p_AECECS mTransform) {
      CyneNix.AECImpGeo_SetECS(swigCPtr, SWIGTYPE_p_AECECS.getCPtr(mTransform));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetAnchor() {
      // The anchor id is wrapped with ownership, so disposing it releases its native memory.
      Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpGeo_GetAnchor(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAnchor(Teigha.TD.OdDbObjectId idAnchor) {
      CyneNix.AECImpGeo_SetAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idAnchor));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void SubClose() {
      CyneNix.AECImpGeo_SubClose(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual Teigha.Core.OdResult Resize(Contour2D CellContour) {
      // Virtual, so subclasses can replace how the object adapts to the given contour; the native
      // status comes back as OdResult.
      int ret = CyneNix.AECImpGeo_Resize(swigCPtr, Contour2D.getCPtr(CellContour));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public virtual Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
      // The native status code is cast to OdResult and returned unchanged.
      int ret = CyneNix.AECImpGeo_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public string GetGeometryVersion() {
      // The string is converted from the native return value by the interop layer.
      string ret = CyneNix.AECImpGeo_GetGeometryVersion(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGeometryVersion(string geomVer) {
      CyneNix.AECImpGeo_SetGeometryVersion(swigCPtr, geomVer);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
