/*
 * Wraps a native custom opening block so each method forwards the stored handle to a CyneNix entry
 * point and then rethrows any exception the native side left pending. The constructor gives the
 * base class the upcast pointer and keeps its own handle to the original pointer, so inherited and
 * local members reach one native object through two pointers. Whether a returned wrapper owns
 * native memory depends on the current MemoryTransaction. Dispose frees native memory only while
 * this wrapper still owns it. The other members are get/set pairs for the block id, mirror flags,
 * scale-to-fit flags, insertion offset and display option.
 */
namespace Teigha.Arc {

  /**
    <summary>Represents a representation of custom opening defined by block. The opening component can be an indenpendent part in wall or part of a roof slab</summary>
    <group>Arch_Classes</group>
  */
  public class AECCustomOpeningBlock : AECDispCompEnt {
    /// <exclude/>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <exclude/>
    private object locker = new object();

    /// <summary>
    /// Takes a raw native pointer plus an ownership flag. The base receives the pointer converted
    /// by AECCustomOpeningBlock_SWIGUpcast, while swigCPtr keeps the unconverted pointer that every
    /// call in this class passes back to CyneNix.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    /*CTOR1*/public AECCustomOpeningBlock(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomOpeningBlock_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper yields a HandleRef around IntPtr.Zero instead of throwing, so native calls
    /// receive a zero pointer for a missing argument.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECCustomOpeningBlock obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under lock(this) so two threads disposing the same wrapper cannot both reach the delete
    /// call.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          // The flag is cleared before the delete, so a second Dispose, or the base class's own
          // cleanup, will not free the same native object again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCustomOpeningBlock(swigCPtr);
          }
          // The handle is zeroed even when this wrapper never owned the memory, so later calls see
          // a zero pointer rather than a stale address.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        // Called on every path, including an already-zeroed handle, so the base class always
        // releases its own upcast pointer state.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns an AECCustomOpeningBlock wrapper for the native result of casting pObj. The
    /// ownership of that wrapper depends on whether a MemoryTransaction is current.
    /// </summary>
    public static AECCustomOpeningBlock cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomOpeningBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCustomOpeningBlock retObj = null;
      // With an active transaction, the transaction holds the owning wrapper, and the caller gets
      // a second, non-owning wrapper over the same pointer. The native object therefore lives
      // until the transaction ends, not until the caller disposes its copy.
      if (mt != null) {
        mt.AddObject(retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, true));
        retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, false);
      } else {
        // Without a transaction, the caller's wrapper owns the native object, and disposing it
        // deletes the object.
        retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, true);
      }

      // The native side records failures instead of throwing across the boundary. The check runs
      // after the wrapper is built, so a failed call still leaves an owning wrapper registered
      // with the transaction.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    /// <summary>
    /// The class descriptor is wrapped as non-owning, so disposing the returned OdRxClass never
    /// deletes the shared descriptor.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomOpeningBlock_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this reads the runtime class of this particular native instance through
    /// swigCPtr. It is also returned without ownership.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomOpeningBlock_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the non-Universal helper, so the wrapper type is chosen from the native object rather
    /// than fixed by a typeof argument.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomOpeningBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and applies the same transaction ownership split as cast.
    /// </summary>
    public static AECCustomOpeningBlock createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomOpeningBlock_createObject();
      AECCustomOpeningBlock retObj = null;
      if (mt != null) {
        mt.AddObject(retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, true));
        retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, false);
      } else {
        retObj = (AECCustomOpeningBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpeningBlock), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECCustomOpeningBlock_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECCustomOpeningBlock_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Converts the native int result straight to OdResult, so the enum's numeric values must match
    /// the native result codes.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECCustomOpeningBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECCustomOpeningBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned object id follows the same rule as cast. Inside a transaction the transaction
    /// keeps the owning copy and the caller receives a non-owning one.
    /// </summary>
    public Teigha.TD.OdDbObjectId GetBlock() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECCustomOpeningBlock_GetBlock(swigCPtr);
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
      CyneNix.AECCustomOpeningBlock_SetBlock(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each mirror getter and setter reads or writes one native flag per axis directly. No value is
    /// cached on the managed side.
    /// </summary>
    public bool IsMirrorX() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsMirrorX(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsMirrorX(bool bMirror) {
      CyneNix.AECCustomOpeningBlock_SetIsMirrorX(swigCPtr, bMirror);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsMirrorY() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsMirrorY(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsMirrorY(bool bMirror) {
      CyneNix.AECCustomOpeningBlock_SetIsMirrorY(swigCPtr, bMirror);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsMirrorZ() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsMirrorZ(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsMirrorZ(bool bMirror) {
      CyneNix.AECCustomOpeningBlock_SetIsMirrorZ(swigCPtr, bMirror);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The scale-to-fit flags for width, height, depth and XY-ratio lock are independent native
    /// booleans, and each one is set separately.
    /// </summary>
    public bool IsScaleToFitWidth() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsScaleToFitWidth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleToFitWidth(bool bScale) {
      CyneNix.AECCustomOpeningBlock_SetIsScaleToFitWidth(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsScaleToFitHeight() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsScaleToFitHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleToFitHeight(bool bScale) {
      CyneNix.AECCustomOpeningBlock_SetIsScaleToFitHeight(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsScaleToFitDepth() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsScaleToFitDepth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleToFitDepth(bool bScale) {
      CyneNix.AECCustomOpeningBlock_SetIsScaleToFitDepth(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsScaleToFitLockXYRatio() {
      bool ret = CyneNix.AECCustomOpeningBlock_IsScaleToFitLockXYRatio(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsScaleToFitLockXYRatio(bool bScale) {
      CyneNix.AECCustomOpeningBlock_SetIsScaleToFitLockXYRatio(swigCPtr, bScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The vector is wrapped with ownership false, unlike the owning point and offset wrappers
    /// returned by AECCustomRailingBlock.
    /// </summary>
    public Teigha.Core.OdGeVector3d GetInsertionOffset() {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECCustomOpeningBlock_GetInsertionOffset(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetInsertionOffset(Teigha.Core.OdGeVector3d vOffset) {
      CyneNix.AECCustomOpeningBlock_SetInsertionOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vOffset));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <exclude/>
    public enum Display {
      /// <summary>
      /// The members take the default numbering, eAlways = 0 through eWhenBelowCutPlane = 3. This
      /// numbering is what SetDisplayOption sends and what GetDisplayOption casts back.
      /// </summary>
      eAlways,
      eWhenIntersectingCutPlane,
      eWhenAboveCutPlane,
      eWhenBelowCutPlane,
    }

    /// <summary>
    /// A C# enum cast does not check its range, so a native value of 7 would come back as an
    /// undefined Display value rather than raising an error.
    /// </summary>
    public AECCustomOpeningBlock.Display GetDisplayOption() {
      AECCustomOpeningBlock.Display ret = (AECCustomOpeningBlock.Display)CyneNix.AECCustomOpeningBlock_GetDisplayOption(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDisplayOption(AECCustomOpeningBlock.Display displayOption) {
      CyneNix.AECCustomOpeningBlock_SetDisplayOption(swigCPtr, (int)displayOption);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns nothing. Both vectors are handed to the native call by handle, so any result is
    /// visible only through the vector objects the caller passes in.
    /// </summary>
    public void GetOffsetFromOrigin(Teigha.Core.OdGeVector3d vEntityDimension, Teigha.Core.OdGeVector3d vOffset) {
      CyneNix.AECCustomOpeningBlock_GetOffsetFromOrigin(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vEntityDimension), Teigha.Core.OdGeVector3d.getCPtr(vOffset));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <exclude/>
    /*SWIGPROTECTED*/protected static string getRealClassName(System.IntPtr ptr) {
      // Static and takes a raw pointer, so it can name the native class before any wrapper
      // instance exists.
      string ret = CyneNix.AECCustomOpeningBlock_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}
