/*
 * Wraps a native ring-based profile object in a managed class. Each method passes the stored
 * native handle to a matching CyneNix entry point, then rethrows any exception the native side
 * left pending. Factories (cast, createObject, CreateStandard, Create) and the object-returning
 * getters share one ownership rule. Inside a current MemoryTransaction the transaction gets the
 * owning wrapper and the caller a non-owning one; otherwise the caller's wrapper owns the native
 * object. Init and InitFrom refill an existing profile, and the query methods read rings, area,
 * extents and centre of mass.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.FacetModeler;

public class AECGeProfile : AECImpObj {
  /// <summary>
  /// Handle to the native profile as this class sees it; the base receives the upcast pointer
  /// instead, so the two can differ. Dispose zeroes it, after which every method passes a zero
  /// pointer to the native call.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base is given the pointer
  /// converted by AECGeProfile_SWIGUpcast, while this class keeps the original cPtr for its own
  /// calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeProfile(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so optional arguments such as pSource in InitFrom can be passed as
  /// null without a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking the instance keeps two concurrent Dispose calls from both deleting. The ownership flag
  /// is cleared before the delete so a repeated Dispose skips it. The handle is zeroed even for
  /// non-owning wrappers, and base.Dispose runs in every case, including when the handle was
  /// already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj reaches the native cast as a zero handle through OdRxObject.getCPtr.
  /// </summary>
  public static new AECGeProfile cast(OdRxObject pObj) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_cast(OdRxObject.getCPtr(pObj));
    AECGeProfile result;
        // With a current transaction, two wrappers share retVal: the one handed to memoryTr owns
        // it, leaving its release to the transaction, and the returned one does not, so disposing
        // the result early leaves the native object alive. Without a transaction the caller's
        // wrapper owns it and deleting it is up to that wrapper's Dispose.
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    // The pending check runs after the wrapping, so in the transaction branch the owning wrapper
    // is already registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new OdRxClass desc() {
// Created with ownership false, so disposing the returned OdRxClass never deletes the native class
// descriptor; desc needs no instance, unlike isA.
OdRxClass retVal = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeProfile_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual OdRxClass isA() {
// Asks the native object for its own class through this instance's handle; the result is likewise
// not owned by its wrapper.
OdRxClass retVal = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeProfile_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped factory, so the wrapper type is chosen by the helper rather than fixed by
    // typeof; the returned object is not owned.
    OdRxObject retVal = Helpers.odrxCreateObjectInternal(CyneNix.AECGeProfile_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static new AECGeProfile createObject() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Makes a fresh native instance; ownership then follows the same transaction rule as cast.
    IntPtr retVal = CyneNix.AECGeProfile_createObject();
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public virtual ushort GetAECType() {
    ushort retVal = CyneNix.AECGeProfile_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void referenceModule() {
    CyneNix.AECGeProfile_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Besides any pending exception, the native status comes back as an OdResult value that the
  /// caller must check itself.
  /// </summary>
  public virtual OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    OdResult retVal = (OdResult)CyneNix.AECGeProfile_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns nothing, so a native failure shows up here only as a pending exception.
  /// </summary>
  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeProfile_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pairs with GetRingByIndex for reading rings one at a time; GetRings returns them together as
  /// one array.
  /// </summary>
  public uint GetRingCount() {
    uint retVal = CyneNix.AECGeProfile_GetRingCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The cast to AECGeRing throws InvalidCastException if the helper builds a wrapper of another
  /// type. Ownership of the result follows the transaction rule used by cast.
  /// </summary>
  public AECGeRing GetRingByIndex(uint iIndex) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_GetRingByIndex(swigCPtr, iIndex);
    AECGeRing result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeRing)Helpers.odrxCreateObjectInternal(retVal, true)));
            result = ((AECGeRing)Helpers.odrxCreateObjectInternal(retVal, false));
        }
        else
        {
            result = ((AECGeRing)Helpers.odrxCreateObjectInternal(retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The returned AECImpArray follows the same ownership split: the transaction or the caller's
  /// wrapper owns it.
  /// </summary>
  public AECImpArray GetRings() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_GetRings(swigCPtr);
    AECImpArray result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECImpArray)Helpers.odrxCreateObjectInternal(retVal, true)));
            result = ((AECImpArray)Helpers.odrxCreateObjectInternal(retVal, false));
        }
        else
        {
            result = ((AECImpArray)Helpers.odrxCreateObjectInternal(retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Results are written into the caller's cExtents through its native handle rather than returned,
  /// so the caller creates the extents object beforehand.
  /// </summary>
  public void GetExtents(OdGeExtents2d cExtents) {
    CyneNix.AECGeProfile_GetExtents(swigCPtr, OdGeExtents2d.getCPtr(cExtents));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetArea() {
    double retVal = CyneNix.AECGeProfile_GetArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public OdGePoint2d GetCenterOfMass() {
    // Constructed with ownership true, so the returned OdGePoint2d owns the native point memory it
    // wraps and deletes it on its own disposal.
    OdGePoint2d retVal = new OdGePoint2d(CyneNix.AECGeProfile_GetCenterOfMass(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Each CreateStandard overload calls its own native entry point; the shorter ones leave the
  /// omitted segment and loop types to the native side.
  /// </summary>
  public static AECGeProfile CreateStandard(OdRxClass pSegmentType, OdRxClass pLoopType) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_CreateStandard__SWIG_0(OdRxClass.getCPtr(pSegmentType), OdRxClass.getCPtr(pLoopType));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGeProfile CreateStandard(OdRxClass pSegmentType) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_CreateStandard__SWIG_1(OdRxClass.getCPtr(pSegmentType));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGeProfile CreateStandard() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_CreateStandard__SWIG_2();
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Builds a new profile from a 2D segment chain, optionally with a segment class; the Profile2D
  /// overloads below do the same from a Profile2D.
  /// </summary>
  public static AECGeProfile Create(OdGeSegmentChain2d rPolyline, OdRxClass pSegmentType) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_Create__SWIG_0(OdGeSegmentChain2d.getCPtr(rPolyline), OdRxClass.getCPtr(pSegmentType));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGeProfile Create(OdGeSegmentChain2d rPolyline) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_Create__SWIG_1(OdGeSegmentChain2d.getCPtr(rPolyline));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGeProfile Create(Profile2D rProfile, OdRxClass pSegmentType) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_Create__SWIG_2(Profile2D.getCPtr(rProfile), OdRxClass.getCPtr(pSegmentType));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGeProfile Create(Profile2D rProfile) {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_Create__SWIG_3(Profile2D.getCPtr(rProfile));
    AECGeProfile result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true)));
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, false));
        }
        else
        {
            result = ((AECGeProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeProfile), retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Reinitializes this existing instance in place, so unlike Create there is no new wrapper and no
  /// ownership decision.
  /// </summary>
  public void Init(OdGeSegmentChain2d rPolyline, OdRxClass pSegmentType) {
    CyneNix.AECGeProfile_Init__SWIG_0(swigCPtr, OdGeSegmentChain2d.getCPtr(rPolyline), OdRxClass.getCPtr(pSegmentType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init(OdGeSegmentChain2d rPolyline) {
    CyneNix.AECGeProfile_Init__SWIG_1(swigCPtr, OdGeSegmentChain2d.getCPtr(rPolyline));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init(Profile2D rProfile, OdRxClass pSegmentType) {
    CyneNix.AECGeProfile_Init__SWIG_2(swigCPtr, Profile2D.getCPtr(rProfile), OdRxClass.getCPtr(pSegmentType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init(Profile2D rProfile) {
    CyneNix.AECGeProfile_Init__SWIG_3(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pSource may be null, since getCPtr turns it into a zero handle; the two-argument overload
  /// leaves the segment type out of the native call.
  /// </summary>
  public void InitFrom(Profile2D rProfile, AECGeProfile pSource, OdRxClass pSegmentType) {
    CyneNix.AECGeProfile_InitFrom__SWIG_0(swigCPtr, Profile2D.getCPtr(rProfile), AECGeProfile.getCPtr(pSource), OdRxClass.getCPtr(pSegmentType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InitFrom(Profile2D rProfile, AECGeProfile pSource) {
    CyneNix.AECGeProfile_InitFrom__SWIG_1(swigCPtr, Profile2D.getCPtr(rProfile), AECGeProfile.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDefaultSegmentType(OdRxClass pSegmentType) {
    CyneNix.AECGeProfile_SetDefaultSegmentType(swigCPtr, OdRxClass.getCPtr(pSegmentType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDefaultRingType(OdRxClass pRingType) {
    CyneNix.AECGeProfile_SetDefaultRingType(swigCPtr, OdRxClass.getCPtr(pRingType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's rProfile through its native handle instead of returning a new object.
  /// </summary>
  public void GetRawProfile(Profile2D rProfile) {
    CyneNix.AECGeProfile_GetRawProfile(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned attribute follows the transaction ownership rule; SetAttribute below passes a
  /// null pAttr as a zero handle.
  /// </summary>
  public AECAttribute GetAttribute() {
    MemoryTransaction memoryTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECGeProfile_GetAttribute(swigCPtr);
    AECAttribute result;
        if(memoryTr != null)
        {
            memoryTr.AddObject(((AECAttribute)Helpers.odrxCreateObjectInternal(retVal, true)));
            result = ((AECAttribute)Helpers.odrxCreateObjectInternal(retVal, false));
        }
        else
        {
            result = ((AECAttribute)Helpers.odrxCreateObjectInternal(retVal, true));
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetAttribute(AECAttribute pAttr) {
    CyneNix.AECGeProfile_SetAttribute(swigCPtr, AECAttribute.getCPtr(pAttr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The managed wrapper keeps no copy of this flag; both IsCacheInvalid and SetCacheInvalid go
  /// straight to the native object each time.
  /// </summary>
  public bool IsCacheInvalid() {
    bool retVal = CyneNix.AECGeProfile_IsCacheInvalid(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetCacheInvalid(bool bInvalid) {
    CyneNix.AECGeProfile_SetCacheInvalid(swigCPtr, bInvalid);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Translate(OdGeVector2d v) {
    CyneNix.AECGeProfile_Translate(swigCPtr, OdGeVector2d.getCPtr(v).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and keyed by a raw pointer, so the native class name can be read before any wrapper for
  /// that pointer exists; new hides the base version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string retVal = CyneNix.AECGeProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

}

}
