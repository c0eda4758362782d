/*
 * Wraps a native AEC2dSectionHatchRegion object. The object holds an index, ApplyTo and Purpose
 * settings, two shrinkwrap flags, a boundary profile and a set of material ids. Each accessor
 * forwards the stored handle to a CyneNix call, converts enums to and from int, and rethrows any
 * exception the native side left pending. cast, createObject, GetBoundary and GetMaterialByIndex
 * share one ownership rule: a current MemoryTransaction holds the owning wrapper and the caller
 * gets a non-owning one, otherwise the caller owns the result. Dispose frees the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AEC2dSectionHatchRegion : AECImpObj {
  /// <summary>
  /// Pointer to this class's view of the native object. The base class holds the upcast pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AEC2dSectionHatchRegion(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AEC2dSectionHatchRegion_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AEC2dSectionHatchRegion obj) {
    // A null wrapper maps to a zero handle instead of throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deletion, so repeated Dispose calls delete the native
          // object at most once.
          swigCMemOwn = false;
          CyneNix.delete_AEC2dSectionHatchRegion(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, and base.Dispose always runs
        // afterwards.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The transaction gets the owning wrapper when one is current, and the caller gets a non-owning
  /// view. Without a transaction, the returned wrapper owns the native object.
  /// </summary>
  public static AEC2dSectionHatchRegion cast(OdRxObject pObj) {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr swigRetPtr = CyneNix.AEC2dSectionHatchRegion_cast(OdRxObject.getCPtr(pObj));
    AEC2dSectionHatchRegion swigRet = null;
    if(swigMemTran != null) {
      swigMemTran.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, true) as AEC2dSectionHatchRegion);
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, false) as AEC2dSectionHatchRegion;
    } else {
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, true) as AEC2dSectionHatchRegion;
    }
    // Native failures are checked only after wrapping, so a pending exception is thrown after any
    // transaction registration.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped without ownership.
    OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AEC2dSectionHatchRegion_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public virtual OdRxClass isA() {
    OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AEC2dSectionHatchRegion_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // The result type is chosen by odrxCreateObjectInternal and the result is not owned, so
    // disposing it leaves the native object alone.
    OdRxObject retObj = Helpers.odrxCreateObjectInternal(CyneNix.AEC2dSectionHatchRegion_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Creates a new native region with the same transaction ownership rule as cast.
  /// </summary>
  public new static AEC2dSectionHatchRegion createObject() {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr swigRetPtr = CyneNix.AEC2dSectionHatchRegion_createObject();
    AEC2dSectionHatchRegion swigRet = null;
    if(swigMemTran != null) {
      swigMemTran.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, true) as AEC2dSectionHatchRegion);
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, false) as AEC2dSectionHatchRegion;
    } else {
      swigRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionHatchRegion), swigRetPtr, true) as AEC2dSectionHatchRegion;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AEC2dSectionHatchRegion_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AEC2dSectionHatchRegion_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status int is cast straight to OdResult.
    int ret = CyneNix.AEC2dSectionHatchRegion_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AEC2dSectionHatchRegion_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    // GetIndex and SetIndex pass the uint through unchanged. Any limits on the value are applied
    // natively.
    uint ret = CyneNix.AEC2dSectionHatchRegion_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AEC2dSectionHatchRegion_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AEC2dSectionHatchRegion.ApplyTo GetApplyTo() {
    // The native int is cast to ApplyTo without a range check. A value such as 5 would come back
    // as an unnamed enum value.
    int ret = CyneNix.AEC2dSectionHatchRegion_GetApplyTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AEC2dSectionHatchRegion.ApplyTo)ret;
  }

  public void SetApplyTo(AEC2dSectionHatchRegion.ApplyTo eApplyTo) {
    // The enum is passed as its underlying int, for example eAllLinework as 7.
    CyneNix.AEC2dSectionHatchRegion_SetApplyTo(swigCPtr, (int)eApplyTo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AEC2dSectionHatchRegion.Purpose GetPurpose() {
    int ret = CyneNix.AEC2dSectionHatchRegion_GetPurpose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AEC2dSectionHatchRegion.Purpose)ret;
  }

  public void SetPurpose(AEC2dSectionHatchRegion.Purpose ePurpose) {
    CyneNix.AEC2dSectionHatchRegion_SetPurpose(swigCPtr, (int)ePurpose);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the region's boundary profile.
  /// </summary>
  public AECGeProfile GetBoundary() {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr swigRetPtr = CyneNix.AEC2dSectionHatchRegion_GetBoundary(swigCPtr);
    AECGeProfile swigRet = null;
    if(swigMemTran != null) {
      // odrxCreateObjectInternal picks the wrapper type. The as cast yields null if that wrapper
      // is not an AECGeProfile.
      swigMemTran.AddObject(Helpers.odrxCreateObjectInternal(swigRetPtr, true) as AECGeProfile);
      swigRet = Helpers.odrxCreateObjectInternal(swigRetPtr, false) as AECGeProfile;
    } else {
      swigRet = Helpers.odrxCreateObjectInternal(swigRetPtr, true) as AECGeProfile;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public bool IsAppliedToSectionShrinkwrapLinework() {
    // IsAppliedToSectionShrinkwrapLinework and IsAppliedToSectionShrinkwrapHatching are separate
    // flags, each with its own getter and setter.
    bool ret = CyneNix.AEC2dSectionHatchRegion_IsAppliedToSectionShrinkwrapLinework(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAppliedToSectionShrinkwrapLinework(bool bApplied) {
    CyneNix.AEC2dSectionHatchRegion_SetIsAppliedToSectionShrinkwrapLinework(swigCPtr, bApplied);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAppliedToSectionShrinkwrapHatching() {
    bool ret = CyneNix.AEC2dSectionHatchRegion_IsAppliedToSectionShrinkwrapHatching(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAppliedToSectionShrinkwrapHatching(bool bApplied) {
    CyneNix.AEC2dSectionHatchRegion_SetIsAppliedToSectionShrinkwrapHatching(swigCPtr, bApplied);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetMaterialCount() {
    // Number of material ids currently held by the region.
    uint ret = CyneNix.AEC2dSectionHatchRegion_GetMaterialCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetMaterialByIndex(uint iIndex) {
    MemoryTransaction swigMemTran = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native id is wrapped in a new OdDbObjectId under the same transaction ownership rule, so
    // with a transaction the caller's id is non-owning.
    global::System.IntPtr swigRetPtr = CyneNix.AEC2dSectionHatchRegion_GetMaterialByIndex(swigCPtr, iIndex);
    OdDbObjectId swigRet = null;
    if(swigMemTran != null) {
      swigMemTran.AddObject(new OdDbObjectId(swigRetPtr, true));
      swigRet = new OdDbObjectId(swigRetPtr, false);
    } else {
      swigRet = new OdDbObjectId(swigRetPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRet;
  }

  public void AddMaterial(OdDbObjectId idMaterial) {
    // AddMaterial, RemoveMaterial and IsAppliedTo pass the id's handle, so a null id becomes a
    // zero handle through getCPtr.
    CyneNix.AEC2dSectionHatchRegion_AddMaterial(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveMaterial(OdDbObjectId idMaterial) {
    CyneNix.AEC2dSectionHatchRegion_RemoveMaterial(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAppliedTo(OdDbObjectId idMaterial) {
    bool ret = CyneNix.AEC2dSectionHatchRegion_IsAppliedTo(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected new static string getRealClassName(global::System.IntPtr ptr) {
    // Static and takes a raw pointer, so it can be called without a wrapper for that object.
    string ret = CyneNix.AEC2dSectionHatchRegion_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The values combine as bits: eSurfaceAndSectionHatch is 1|2 = 3, and eAllLinework is 1|2|4 = 7.
  /// </summary>
  public enum ApplyTo {
    eSurfaceHatchOnly = 1,
    eSectionHatchOnly = 2,
    eSurfaceAndSectionHatch = 3,
    eEdgeLineworkOnly = 4,
    eAllLinework = 7
  }

  /// <summary>
  /// Stored natively as the int 0 or 1.
  /// </summary>
  public enum Purpose {
    eLimit = 0,
    eErase = 1
  }
}

}
