/*
 * Wraps a native dimension-group object so managed code can read its chains of references and
 * points, edit per-display-representation overrides, and attach or detach dimensioned objects.
 * Each method forwards its arguments to a matching CyneNix entry point using the native pointer
 * held in swigCPtr, then rethrows any exception that CyneNix.SWIGPendingException recorded during
 * the call. When a method returns a native object, it decides who owns it from the current
 * MemoryTransaction. With no transaction, the caller gets an owning wrapper. With one, an owning
 * wrapper goes to the transaction and the caller gets a non-owning one. Dispose releases the
 * native object only while swigCMemOwn is set.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbGeo, so the members it inherits act on the upcast base pointer, while the
/// members here use this class's own pointer.
/// </summary>
public class AECDbDimensionGroup : AECDbGeo {
  /// <summary>
  /// Native pointer for this type, wrapped in a HandleRef so the wrapper stays reachable during
  /// each native call; Dispose sets it back to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by CyneNix.AECDbDimensionGroup_SWIGUpcast, while this
  /// class keeps the unconverted cPtr, so the two can differ. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDimensionGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDimensionGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls take a null wrapper: for null it returns a HandleRef around IntPtr.Zero, so
  /// the native side sees a null pointer instead of the call failing on a null dereference.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDimensionGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads cannot both delete the same pointer. swigCMemOwn is
  /// cleared before the native delete and the handle is zeroed afterwards, so a second Dispose
  /// skips both steps. A non-owning wrapper only forgets its pointer. base.Dispose runs in every
  /// case so the base class can release its own state.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDimensionGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native call returns the pointer to convert, and the managed wrapper is built from it. With
  /// no MemoryTransaction, the caller's wrapper owns the native object. Otherwise a separate owning
  /// wrapper goes to mt and the returned wrapper is non-owning, so Dispose on the returned object
  /// never deletes what the transaction holds. The same three-way pattern repeats in every method
  /// below that checks mt.
  /// </summary>
  new public static AECDbDimensionGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDimensionGroup ret = null;
    if(mt == null)
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true);
    else {
      mt.AddObject(((AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true)));
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so it needs no instance. The class descriptor is wrapped with ownership false, so
  /// disposing the returned OdRxClass never deletes it.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native object itself through swigCPtr. The descriptor it returns is
  /// non-owning, just as in desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result goes through odrxCreateObjectInternal, which is not given a target type, and it is
  /// non-owning, so the caller never frees it through this wrapper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDimensionGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a fresh native object with no arguments and returns it under the same ownership split
  /// as cast. CreateAECObject is the variant that takes a block and a dimension style.
  /// </summary>
  public static AECDbDimensionGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_createObject();
    AECDbDimensionGroup ret = null;
    if(mt == null)
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true);
    else {
      mt.AddObject(((AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true)));
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as-is; this wrapper does not interpret it.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDimensionGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDimensionGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast straight to OdResult without a range check, so
  /// a code the enum does not name still comes back as that raw value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDimensionGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The filer is passed by its native pointer, so a null filer reaches the native side as a null
  /// pointer (see getCPtr).
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDimensionGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Chain indexes take uint in the chain getters below but ushort in the override methods, so a
  /// chain index above 65535 cannot be passed to the override methods.
  /// </summary>
  public uint GetChainCount() {
    uint ret = CyneNix.AECDbDimensionGroup_GetChainCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the number of references in the chain at iChainIndex. The wrapper does not check the
  /// index against GetChainCount.
  /// </summary>
  public uint GetReferenceFromChainCount(uint iChainIndex) {
    uint ret = CyneNix.AECDbDimensionGroup_GetReferenceFromChainCount(swigCPtr, iChainIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The AECSmartReference is built with ownership false, so disposing it never frees the native
  /// data. It must not be used after this group is disposed.
  /// </summary>
  public AECSmartReference GetReferenceFromChainByIndex(uint iChainIndex, uint iRefIndex) {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECDbDimensionGroup_GetReferenceFromChainByIndex(swigCPtr, iChainIndex, iRefIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Counts points per chain, separately from GetReferenceFromChainCount, so the two counts for one
  /// chain can differ.
  /// </summary>
  public uint GetPointFromChainCount(uint iChainIndex) {
    uint ret = CyneNix.AECDbDimensionGroup_GetPointFromChainCount(swigCPtr, iChainIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning like GetReferenceFromChainByIndex: the returned AECDimPoint does not free the
  /// native point.
  /// </summary>
  public AECDimPoint GetPointFromChainByIndex(uint iChainIndex, uint iPointIndex) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDbDimensionGroup_GetPointFromChainByIndex(swigCPtr, iChainIndex, iPointIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ptDim is passed by its native pointer only; the wrapper neither copies it nor takes ownership
  /// of it.
  /// </summary>
  public void AddNonAssociativePointToChain(uint iChainIndex, AECDimPoint ptDim) {
    CyneNix.AECDbDimensionGroup_AddNonAssociativePointToChain(swigCPtr, iChainIndex, AECDimPoint.getCPtr(ptDim));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsTextPositionFlipped() {
    bool ret = CyneNix.AECDbDimensionGroup_IsTextPositionFlipped(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag read by IsTextPositionFlipped straight to the native object, with no
  /// managed-side caching.
  /// </summary>
  public void SetTextPositionFlipped(bool bFlipped) {
    CyneNix.AECDbDimensionGroup_SetTextPositionFlipped(swigCPtr, bFlipped);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload that locates an override by a double position plus a point; the overload at 206 uses
  /// an OdGeInterval instead. Both pick a different native entry point, and the result follows the
  /// transaction ownership split described at cast.
  /// </summary>
  public AECDimensionOverrideDataVisibility LocateOverrideVisibility(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, double dPosition, AECDimPoint ptDim) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideVisibility__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, dPosition, AECDimPoint.getCPtr(ptDim));
    AECDimensionOverrideDataVisibility ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the extension-line offset override for one display representation, chain and point.
  /// SetExtLineOffset takes the same key followed by the new vector.
  /// </summary>
  public AECDimensionOverrideDataOffset GetExtLineOffset(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, AECDimPoint ptDim) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_GetExtLineOffset(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, AECDimPoint.getCPtr(ptDim));
    AECDimensionOverrideDataOffset ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The key is idDispRep, iChain and ptDim, in the same order GetExtLineOffset takes, with the
  /// vector last.
  /// </summary>
  public void SetExtLineOffset(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, AECDimPoint ptDim, Teigha.Core.OdGeVector3d vOffset) {
    CyneNix.AECDbDimensionGroup_SetExtLineOffset(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, AECDimPoint.getCPtr(ptDim), Teigha.Core.OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Here the vector comes first, ahead of the idDispRep, iChain and intPosition key, which is the
  /// reverse of SetExtLineOffset.
  /// </summary>
  public void SetTextOffset(Teigha.Core.OdGeVector3d v, Teigha.TD.OdDbObjectId idDispRep, ushort iChain, Teigha.Core.OdGeInterval intPosition) {
    CyneNix.AECDbDimensionGroup_SetTextOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(v), Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, Teigha.Core.OdGeInterval.getCPtr(intPosition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the Locate methods, this ignores any MemoryTransaction and always returns an owning
  /// OdGeVector3d, so the caller disposes it.
  /// </summary>
  public Teigha.Core.OdGeVector3d GetTextOffset(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, Teigha.Core.OdGeInterval intPosition) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDbDimensionGroup_GetTextOffset(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, Teigha.Core.OdGeInterval.getCPtr(intPosition)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Offset counterpart of the position-based LocateOverrideVisibility; the interval form is at
  /// 220.
  /// </summary>
  public AECDimensionOverrideDataOffset LocateOverrideOffset(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, double dPosition) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideOffset__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, dPosition);
    AECDimensionOverrideDataOffset ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Interval-keyed form of LocateOverrideVisibility; unlike the overload at 148, it takes no
  /// AECDimPoint.
  /// </summary>
  public AECDimensionOverrideDataVisibility LocateOverrideVisibility(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, Teigha.Core.OdGeInterval intPosition) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideVisibility__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, Teigha.Core.OdGeInterval.getCPtr(intPosition));
    AECDimensionOverrideDataVisibility ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Interval-keyed form of LocateOverrideOffset, calling native entry point __SWIG_1 where the
  /// position form calls __SWIG_0.
  /// </summary>
  public AECDimensionOverrideDataOffset LocateOverrideOffset(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, Teigha.Core.OdGeInterval intPosition) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideOffset__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, Teigha.Core.OdGeInterval.getCPtr(intPosition));
    AECDimensionOverrideDataOffset ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keyed by a point like GetExtLineOffset, but the result is wrapped as
  /// AECDimensionOverrideDataTargetExtLinePositions.
  /// </summary>
  public AECDimensionOverrideDataTargetExtLinePositions LocateOverrideKeyDimTargetComponents(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, AECDimPoint ptDim) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideKeyDimTargetComponents(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, AECDimPoint.getCPtr(ptDim));
    AECDimensionOverrideDataTargetExtLinePositions ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataTargetExtLinePositions)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataTargetExtLinePositions)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataTargetExtLinePositions)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Locates a text override by interval only; there is no position or point overload.
  /// </summary>
  public AECDimensionOverrideDataText LocateOverrideText(Teigha.TD.OdDbObjectId idDispRep, ushort iChain, Teigha.Core.OdGeInterval intPosition) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_LocateOverrideText(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), iChain, Teigha.Core.OdGeInterval.getCPtr(intPosition));
    AECDimensionOverrideDataText ret = null;
    if(mt == null)
      ret = (AECDimensionOverrideDataText)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    else {
      mt.AddObject(((AECDimensionOverrideDataText)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECDimensionOverrideDataText)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Even an OdDbObjectId result goes through the transaction ownership split, so with a
  /// transaction active the returned id is non-owning.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetOverrideContainer(Teigha.TD.OdDbObjectId idDispRep, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_GetOverrideContainer__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt == null)
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    else {
      mt.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the separate native entry point __SWIG_1 with no bCreateIfNotFound argument; what that
  /// entry point does when no container exists is decided natively.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetOverrideContainer(Teigha.TD.OdDbObjectId idDispRep) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_GetOverrideContainer__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    Teigha.TD.OdDbObjectId ret = null;
    if(mt == null)
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    else {
      mt.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same idDispRep key as GetOverrideContainer.
  /// </summary>
  public void RemoveOverrideContainer(Teigha.TD.OdDbObjectId idDispRep) {
    CyneNix.AECDbDimensionGroup_RemoveOverrideContainer(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory that takes a block id and a dimension-style id and returns the new group under
  /// the transaction ownership split.
  /// </summary>
  public static AECDbDimensionGroup CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idDimStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDimensionGroup_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idDimStyle));
    AECDbDimensionGroup ret = null;
    if(mt == null)
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true);
    else {
      mt.AddObject(((AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, true)));
      ret = (AECDbDimensionGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroup), cPtr, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both ids are passed as native pointers; the int result is cast to OdResult as in dxfInFields.
  /// </summary>
  public Teigha.Core.OdResult AttachDimObject(Teigha.TD.OdDbObjectId idObject, Teigha.TD.OdDbObjectId idPathToObject) {
    int ret = CyneNix.AECDbDimensionGroup_AttachDimObject__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), Teigha.TD.OdDbObjectId.getCPtr(idPathToObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Single-id form of AttachDimObject, calling native entry point __SWIG_1 without the path id.
  /// </summary>
  public Teigha.Core.OdResult AttachDimObject(Teigha.TD.OdDbObjectId idObject) {
    int ret = CyneNix.AECDbDimensionGroup_AttachDimObject__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Mirrors AttachDimObject with the same two ids, so a detach can name the same object and path
  /// used when attaching.
  /// </summary>
  public Teigha.Core.OdResult DetachDimObject(Teigha.TD.OdDbObjectId idObject, Teigha.TD.OdDbObjectId idPathToObject) {
    int ret = CyneNix.AECDbDimensionGroup_DetachDimObject__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), Teigha.TD.OdDbObjectId.getCPtr(idPathToObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Single-id form of DetachDimObject, matching the single-id AttachDimObject.
  /// </summary>
  public Teigha.Core.OdResult DetachDimObject(Teigha.TD.OdDbObjectId idObject) {
    int ret = CyneNix.AECDbDimensionGroup_DetachDimObject__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Works on a raw pointer rather than an instance, and new hides the base class's version of the
  /// same name.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDimensionGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ method forwards to the inherited member of the same base name, adding no logic of its
  /// own.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
    return material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  /// <summary>
  /// The cast routes the call through the OdGiDrawable view of this object, and new hides the
  /// inherited vb_drawableType.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
