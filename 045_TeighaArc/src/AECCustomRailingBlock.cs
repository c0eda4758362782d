/*
 * Wraps a native custom railing block. Every method forwards the stored handle to a CyneNix entry
 * point and rethrows any exception left pending by the native side. The constructor passes the
 * upcast pointer to AECCustomRailingRepresentation and keeps the original pointer locally for this
 * class's calls. The cast, createObject and GetBlock calls choose wrapper ownership from the
 * current MemoryTransaction. Dispose deletes native memory only while ownership is held. The
 * remaining members get and set the block id, insertion point, mirror, slope, shear, origin and
 * height-fit flags, and compute an insertion offset from component extents.
 */
namespace Teigha.Arc {

  /**
    <summary>Represents a representation of custom railing top or bottom component defined by block.</summary>
    <group>Arch_Classes</group>
  */
  public class AECCustomRailingBlock : AECCustomRailingRepresentation {
    /// <exclude/>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <exclude/>
    private object locker = new object();

    /// <summary>
    /// Base members reach the native object through the pointer converted by
    /// AECCustomRailingBlock_SWIGUpcast. Members of this class use the unconverted cPtr kept in
    /// swigCPtr.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    /*CTOR1*/public AECCustomRailingBlock(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomRailingBlock_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECCustomRailingBlock obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks on the instance, and clears swigCMemOwn before deleting, so repeated or concurrent
    /// Dispose calls free the native object at most once. The base Dispose runs on every path.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCustomRailingBlock(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// When a MemoryTransaction is current, an owning wrapper is added to it and a non-owning one
    /// is returned, so the transaction controls when the native object is freed. Otherwise the
    /// caller's wrapper owns it.
    /// </summary>
    public static AECCustomRailingBlock cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomRailingBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCustomRailingBlock retObj = null;
      if (mt != null) {
        mt.AddObject(retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, true));
        retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, false);
      } else {
        retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    /// <summary>
    /// Both desc and isA return class descriptors as non-owning wrappers, so disposing them leaves
    /// the descriptors intact. queryX builds its result with the non-Universal helper and also does
    /// not take ownership.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomRailingBlock_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomRailingBlock_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomRailingBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A new native object is created and wrapped under the same transaction rule as cast. The
    /// pending-exception check comes only after the wrapper has been registered.
    /// </summary>
    public static AECCustomRailingBlock createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomRailingBlock_createObject();
      AECCustomRailingBlock retObj = null;
      if (mt != null) {
        mt.AddObject(retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, true));
        retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, false);
      } else {
        retObj = (AECCustomRailingBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingBlock), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECCustomRailingBlock_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECCustomRailingBlock_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The int returned by the native reader is cast directly to OdResult.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECCustomRailingBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECCustomRailingBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Only height fitting and Z mirroring exist here, unlike the three-axis options on
    /// AECCustomOpeningBlock.
    /// </summary>
    public bool IsScaleToFitHeight() {
      bool ret = CyneNix.AECCustomRailingBlock_IsScaleToFitHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleToFitHeight(bool bScale) {
      CyneNix.AECCustomRailingBlock_SetIsScaleToFitHeight(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsMirrorZ() {
      bool ret = CyneNix.AECCustomRailingBlock_IsMirrorZ(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsMirrorZ(bool bMirror) {
      CyneNix.AECCustomRailingBlock_SetIsMirrorZ(swigCPtr, bMirror);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The slope-alignment, shear and use-origin flags are each a separate native boolean, and each
    /// getter reads its flag back without managed caching.
    /// </summary>
    public bool IsAlignSlope() {
      bool ret = CyneNix.AECCustomRailingBlock_IsAlignSlope(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsAlignSlope(bool bAlign) {
      CyneNix.AECCustomRailingBlock_SetIsAlignSlope(swigCPtr, bAlign);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsShear() {
      bool ret = CyneNix.AECCustomRailingBlock_IsShear(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The parameter keeps the name bShare, and its value is passed unchanged to the native shear
    /// flag.
    /// </summary>
    public void SetIsShear(bool bShare) {
      CyneNix.AECCustomRailingBlock_SetIsShear(swigCPtr, bShare);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsUseOrigin() {
      bool ret = CyneNix.AECCustomRailingBlock_IsUseOrigin(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsUseOrigin(bool bUse) {
      CyneNix.AECCustomRailingBlock_SetIsUseOrigin(swigCPtr, bUse);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Inside a transaction the transaction keeps the owning object id and the caller receives a
    /// non-owning copy. Outside one, the caller's copy owns the native id.
    /// </summary>
    public Teigha.TD.OdDbObjectId GetBlock() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomRailingBlock_GetBlock(swigCPtr);
      Teigha.TD.OdDbObjectId retObj = null;
      if (mt != null) {
        mt.AddObject(retObj = new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retObj = new Teigha.TD.OdDbObjectId(ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    public void SetBlock(Teigha.TD.OdDbObjectId idBlock) {
      CyneNix.AECCustomRailingBlock_SetBlock(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The point is wrapped with ownership true, so the caller's OdGePoint3d is responsible for the
    /// native value it receives.
    /// </summary>
    public Teigha.Core.OdGePoint3d GetInsertionPoint() {
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECCustomRailingBlock_GetInsertionPoint(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetInsertionPoint(Teigha.Core.OdGePoint3d ptPoint) {
      CyneNix.AECCustomRailingBlock_SetInsertionPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptPoint));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike the parameterless opening-block version, this offset is computed from the
    /// extComponent extents passed in. The result is wrapped as owned by the caller.
    /// </summary>
    public Teigha.Core.OdGeVector3d GetInsertionOffset(Teigha.Core.OdGeExtents3d extComponent) {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECCustomRailingBlock_GetInsertionOffset(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extComponent)), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <exclude/>
    /*SWIGPROTECTED*/protected static string getRealClassName(System.IntPtr ptr) {
      // Takes a raw pointer rather than an instance, so the native class name can be read before a
      // wrapper is built.
      string ret = CyneNix.AECCustomRailingBlock_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}
