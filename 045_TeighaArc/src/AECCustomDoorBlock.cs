/*
 * Wraps a native custom door block, exposing its block position, a byte index and a depth-scaling
 * flag alongside the class-system and DXF members it overrides. Instances come from cast or
 * createObject, which wrap a native pointer and set its ownership according to whether a memory
 * transaction is open. Every native call is followed by a check for an exception the native side
 * recorded, which is then thrown in managed code. Dispose releases the native object only while
 * this wrapper owns it, then disposes the base.
 */
namespace Teigha.Arc {
  public class AECCustomDoorBlock : AECCustomOpeningBlock {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECCustomDoorBlock(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomDoorBlock_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECCustomDoorBlock obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is cleared before the native delete, so a repeated Dispose cannot delete the
    /// native object twice; the handle is zeroed either way and base.Dispose always runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCustomDoorBlock(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// With a memory transaction open, an owning wrapper is handed to the transaction and a second,
    /// non-owning wrapper over the same pointer is returned, so the transaction, not the returned
    /// wrapper, decides when the native object goes. With no transaction, the returned wrapper owns
    /// it. The pending-exception check runs only after these wrappers exist.
    /// </summary>
    public new static AECCustomDoorBlock cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECCustomDoorBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCustomDoorBlock ret = null;
      if (tr != null) {
        tr.AddObject((AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, true));
        ret = (AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, false);
      } else
        ret = (AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing the result leaves the
      // native descriptor in place.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomDoorBlock_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomDoorBlock_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is wrapped without ownership, and its managed type is chosen by
      // odrxCreateObjectInternal, not fixed here.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomDoorBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the same transaction-dependent ownership split as cast, applied to a newly created
    /// native object.
    /// </summary>
    public new static AECCustomDoorBlock createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECCustomDoorBlock_createObject();
      AECCustomDoorBlock ret = null;
      if (tr != null) {
        tr.AddObject((AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, true));
        ret = (AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, false);
      } else
        ret = (AECCustomDoorBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomDoorBlock), ptr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECCustomDoorBlock_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECCustomDoorBlock_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result arrives as an int and is cast to OdResult without any check.
      int ret = CyneNix.AECCustomDoorBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Nothing is returned, so a failure shows only through the pending-exception check that
      // follows.
      CyneNix.AECCustomDoorBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECCustomDoorBlock.BlockPosition GetBlockPosition() {
      // The native int is cast straight to BlockPosition, and C# accepts any int in that cast, so
      // a value with no named member would still be returned.
      AECCustomDoorBlock.BlockPosition ret = (AECCustomDoorBlock.BlockPosition)CyneNix.AECCustomDoorBlock_GetBlockPosition(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBlockPosition(AECCustomDoorBlock.BlockPosition ePosition) {
      // The enum goes to the native side as its int value, for example eGlassAll as 4.
      CyneNix.AECCustomDoorBlock_SetBlockPosition(swigCPtr, (int)ePosition);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public byte GetSingleIndex() {
      byte ret = CyneNix.AECCustomDoorBlock_GetSingleIndex(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index is a byte, so it holds 0 to 255, and no range check is made on the managed side.
    /// </summary>
    public void SetSingleIndex(byte iIndex) {
      CyneNix.AECCustomDoorBlock_SetSingleIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsScaleDepthToPanelThickness() {
      bool ret = CyneNix.AECCustomDoorBlock_IsScaleDepthToPanelThickness(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleDepthToPanelThickness(bool bScale) {
      CyneNix.AECCustomDoorBlock_SetIsScaleDepthToPanelThickness(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and taking a raw pointer, so it can name the native class before any wrapper for that
    /// pointer exists.
    /// </summary>
    protected static string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECCustomDoorBlock_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// After eFrameOutside at zero, each member is a distinct single bit: 1, 2, 4, 8 and 16.
    /// </summary>
    public enum BlockPosition {
      eFrameOutside = 0x0,
      eFrameInside = 0x1,
      eLeafAll = 0x2,
      eGlassAll = 0x4,
      eLeafSingleIndex = 0x8,
      eGlassSingleIndex = 0x10
    }
  }
}
