/*
 * Wraps a native shell storage object, a graphics storage that reports vertex, edge and face
 * counts and face data with its size. It also gives per-index edge tags, face tags and edge
 * visibility, each paired with a Has query. Each method passes its handle to a matching CyneNix
 * function and rethrows any error the native side left pending. Unlike the trim-plane wrapper,
 * isA, queryX, GetAECType and the DXF methods override the base versions, so calls through an
 * AECGraphicsStorage reference reach this class's native functions.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStorageShell : AECGraphicsStorage {
    /// <summary>
    /// Typed handle for this class's native functions, while the base constructor receives the
    /// upcast pointer instead.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStorageShell(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStorageShell_SWIGUpcast(cPtr), cMemoryOwn) {
     
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStorageShell obj) {
      // A null wrapper gives a zero handle, so native functions receive a null pointer and no
      // managed exception is thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this)
      {
        // Clearing the ownership flag before the delete and zeroing the handle after it means a
        // repeated Dispose goes straight to the base call, so the native shell is deleted at most
        // once.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECStorageShell(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public new static AECStorageShell cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStorageShell_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStorageShell ret = null;
      // Under an open transaction, an owning wrapper is registered with the transaction and a
      // non-owning one is returned, so the caller must not expect disposing the result to free the
      // native object. With no transaction, the returned wrapper owns it.
      if (memTr != null)
      {
        memTr.AddObject((AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, true));
        ret = (AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, false);
      }
      else
      {
        ret = (AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static Teigha.Core.OdRxClass desc() {
      // Class descriptors come back as non-owning wrappers, so disposing the result leaves the
      // native descriptor in place.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageShell_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStorageShell_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is built with odrxCreateObjectInternal rather than the typed helper, so callers
      // get a plain OdRxObject to cast. The wrapper does not own the native object.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStorageShell_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static AECStorageShell createObject() {
      Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStorageShell_createObject();
      AECStorageShell ret = null;
      if (memTr != null)
      {
        memTr.AddObject((AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, true));
        ret = (AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, false);
      }
      else
      {
        ret = (AECStorageShell)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStorageShell), cPtr, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECStorageShell_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStorageShell_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status comes back as an int and is cast to OdResult without a range check.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECStorageShell_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStorageShell_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetVertexCount() {
      uint ret = CyneNix.AECStorageShell_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetEdgeCount() {
      uint ret = CyneNix.AECStorageShell_GetEdgeCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetFaceCount() {
      uint ret = CyneNix.AECStorageShell_GetFaceCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The int result and the size written to iSize come from the same native call. Because iSize
    /// is an out parameter, the caller's variable is already set even when a pending error is then
    /// thrown.
    /// </summary>
    public int GetFaceData(out uint iSize) {
      int ret = CyneNix.AECStorageShell_GetFaceData(swigCPtr, out iSize);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool HasEdgeTags() {
      bool ret = CyneNix.AECStorageShell_HasEdgeTags(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index is passed to native code unchanged, and the managed side checks neither
    /// HasEdgeTags nor any bound first. The same holds for GetFaceTagByIndex and
    /// GetEdgeVisibilityByIndex.
    /// </summary>
    public int GetEdgeTagByIndex(uint iIndex) {
      int ret = CyneNix.AECStorageShell_GetEdgeTagByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool HasFaceTags() {
      bool ret = CyneNix.AECStorageShell_HasFaceTags(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetFaceTagByIndex(uint iIndex) {
      int ret = CyneNix.AECStorageShell_GetFaceTagByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool HasEdgeVisibility() {
      bool ret = CyneNix.AECStorageShell_HasEdgeVisibility(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public Teigha.Core.OdGiVisibility GetEdgeVisibilityByIndex(uint iIndex) {
      // Visibility arrives as an int and is cast to OdGiVisibility without a check.
      int ret = CyneNix.AECStorageShell_GetEdgeVisibilityByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdGiVisibility)ret;
    }

    protected new static string getRealClassName(IntPtr ptr)
    {
        string ret = CyneNix.AECStorageShell_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

  }

}
