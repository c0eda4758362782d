/*
 * Wraps a native marker style so managed code can create it, cast to it and read or change its
 * marker settings. Each accessor passes swigCPtr to the matching CyneNix function, then rethrows
 * any exception held in CyneNix.SWIGPendingException, so errors surface only after the native call
 * returns. Enum settings cross the boundary as plain ints, so each enum's numeric values must line
 * up with what the native side reads. createObject and cast decide ownership from the current
 * memory transaction, and Dispose deletes the native object only while this wrapper owns it.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/**
  <summary>
  .NET wrapper class for AECCDbMarkerStyle.
  </summary>
  <group dotnet_ignore="true"/>
*/
public class AECCDbMarkerStyle : AECCDbStyle {
  /// <summary>
  /// Native pointer typed for this class, kept apart from the upcast pointer the base class holds.
  /// Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serializes the owner-flag check and the native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer from AECCDbMarkerStyle_SWIGUpcast, while this class stores
  /// the pointer as passed. cMemoryOwn marks whether this wrapper must delete it.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECCDbMarkerStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbMarkerStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbMarkerStyle obj) {
    // A null argument yields a zero handle, so the native side sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose. Since swigCMemOwn is cleared on the first pass, a later
  /// finalization does not delete again.
  /// </summary>
  ~AECCDbMarkerStyle() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
    if (swigCMemOwn) {
      lock(locker) {
        // Checked again inside the lock, and the flag is cleared before delete_AECCDbMarkerStyle,
        // so concurrent or repeated calls cannot both reach the delete.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCDbMarkerStyle(swigCPtr);
        }
      }
      swigCMemOwn = false;
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class disposes its own upcast handle after this level is cleared.
    base.Dispose();
  }
  public static new AECCDbMarkerStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECCDbMarkerStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbMarkerStyle ret = null;
    // When a memory transaction is open, it receives an owning wrapper and the caller receives a
    // non-owning wrapper over the same pointer. Otherwise the returned wrapper owns the native
    // object.
    if (mt != null) {
      mt.AddObject((AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Native code stores errors instead of throwing across the boundary. They are rethrown here
    // once the wrapper exists.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
      // Wrapped with ownership false, so disposing the descriptor wrapper leaves the native class
      // descriptor alone.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbMarkerStyle_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbMarkerStyle_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is returned as a plain OdRxObject, not cast to protocolClass's type, and is
      // wrapped without ownership.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbMarkerStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Uses the same transaction-based ownership split as cast, applied to a freshly created native
  /// object.
  /// </summary>
  public new static AECCDbMarkerStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECCDbMarkerStyle_createObject();
    AECCDbMarkerStyle ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECCDbMarkerStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbMarkerStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECCDbMarkerStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status code is cast to OdResult and returned, not thrown. Only pending native
    // exceptions raise.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbMarkerStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbMarkerStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public MarkerMode GetMarkerMode() {
    // Example: a native value of 2 becomes eAutoCADBlock, following the enum's default numbering
    // declared at the end of this class.
    MarkerMode ret = (MarkerMode)CyneNix.AECCDbMarkerStyle_GetMarkerMode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMarkerMode(MarkerMode eMode) {
    // eVerticalLine is sent as 3. Nothing on the managed side rejects an int outside the declared
    // members.
    CyneNix.AECCDbMarkerStyle_SetMarkerMode(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public PointSymbol GetSymbol() {
    PointSymbol ret = (PointSymbol)CyneNix.AECCDbMarkerStyle_GetSymbol(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSymbol(PointSymbol iMode) {
    CyneNix.AECCDbMarkerStyle_SetSymbol(swigCPtr, (int)iMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSquared() {
    bool ret = CyneNix.AECCDbMarkerStyle_IsSquared(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSquared(bool bSquared) {
    CyneNix.AECCDbMarkerStyle_SetIsSquared(swigCPtr, bSquared);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRounded() {
    bool ret = CyneNix.AECCDbMarkerStyle_IsRounded(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRounded(bool bRounded) {
    CyneNix.AECCDbMarkerStyle_SetIsRounded(swigCPtr, bRounded);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotationAngle() {
    // Passed through unchanged. No unit conversion or range check happens on the managed side.
    double ret = CyneNix.AECCDbMarkerStyle_GetRotationAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotationAngle(double dAngle) {
    CyneNix.AECCDbMarkerStyle_SetRotationAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSize() {
    double ret = CyneNix.AECCDbMarkerStyle_GetSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSize(double dSize) {
    // No range check here, so a zero or negative size reaches the native setter as given.
    CyneNix.AECCDbMarkerStyle_SetSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ScalingMethod GetScalingMethod() {
    ScalingMethod ret = (ScalingMethod)CyneNix.AECCDbMarkerStyle_GetScalingMethod(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScalingMethod(ScalingMethod eSizeType) {
    CyneNix.AECCDbMarkerStyle_SetScalingMethod(swigCPtr, (int)eSizeType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeScale3d GetFixedScale() {
    // Wrapped with cMemoryOwn false, so disposing the returned OdGeScale3d does not delete the
    // native scale.
    Teigha.Core.OdGeScale3d ret = new Teigha.Core.OdGeScale3d(CyneNix.AECCDbMarkerStyle_GetFixedScale(swigCPtr), false); ;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFixedScale(Teigha.Core.OdGeScale3d sScale) {
    CyneNix.AECCDbMarkerStyle_SetFixedScale(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OrientationReference GetOrientationReference() {
    OrientationReference ret = (OrientationReference)CyneNix.AECCDbMarkerStyle_GetOrientationReference(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrientationReference(OrientationReference iOrientRef) {
    CyneNix.AECCDbMarkerStyle_SetOrientationReference(swigCPtr, (int)iOrientRef);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetBlock() {
    // The block is exposed both as this uint and as an object id through GetBlockId. The two pairs
    // call separate native functions.
    uint ret = CyneNix.AECCDbMarkerStyle_GetBlock(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlock(uint iBlock) {
    CyneNix.AECCDbMarkerStyle_SetBlock(swigCPtr, iBlock);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetBlockId() {
    // The id wrapper is created with ownership true, unlike the non-owning wrappers returned by
    // desc, isA and GetFixedScale.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbMarkerStyle_GetBlockId(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlockId(Teigha.TD.OdDbObjectId idBlock) {
    CyneNix.AECCDbMarkerStyle_SetBlockId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members take the default values 0 to 3 in declaration order, and those ints are what
  /// SetMarkerMode sends. Reordering or inserting members changes what each value means to the
  /// native side.
  /// </summary>
  public enum MarkerMode {
    eAutoCADPoint,
    eCustomMarker,
    eAutoCADBlock,
    eVerticalLine,
  }
}
}
