/*
 * Wraps an unmanaged layout-grid object behind a HandleRef and exposes its settings and contents
 * to managed code. Each member passes swigCPtr, and any arguments, to one matching CyneNix
 * function, then rethrows any exception that CyneNix has queued. Dimensions, bay sizes, offsets
 * and spacing types are stored per axis through paired getters and setters. Nodes and cells are
 * read by index or as whole arrays. Objects handed back by the native side are wrapped under one
 * rule for the current MemoryTransaction, which decides whether the caller or the transaction owns
 * the wrapper.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECGeGridUV : AECImpObj {
  /// <summary>
  /// Holds the pointer to this class's part of the unmanaged object, passed as the first argument
  /// of every instance call here; it is set to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base receives the pointer converted by AECGeGridUV_SWIGUpcast, while this class keeps the
  /// pointer exactly as given, so each level calls CyneNix with the pointer for its own type;
  /// cMemoryOwn decides whether Dispose deletes the unmanaged object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeGridUV(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridUV_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeGridUV obj) {
    // A null wrapper becomes a zero handle rather than a NullReferenceException, so a null
    // argument reaches the native side as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the unmanaged object only when the handle is non-zero and this wrapper owns it, then
  /// always hands off to the base, even on a repeat call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose on this object or
          // on the base cannot delete the same pointer again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeGridUV(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block; an instance call made
        // after this point passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general OdRxObject into this type on the native side and wraps the pointer that
  /// comes back.
  /// </summary>
  public new static AECGeGridUV cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeGridUV retVal = null;
    // With a transaction open, two wrappers are built over the same pointer: the owning one is
    // given to the transaction, which then controls its release, and the caller gets a non-owning
    // one that must not be used after the transaction ends; with no transaction, the caller's
    // wrapper owns the pointer.
    if (mt != null) { mt.AddObject((AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, true)); retVal = (AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, false); }
    else { retVal = (AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, true); }; 
    // Exceptions raised during the CyneNix call are only queued, and this check throws them after
    // the call returns; here that happens after the wrappers above are already built and
    // registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper (false), so disposing it never deletes
  /// the descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass retVal = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUV_desc(), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Virtual, so on an AECGeGridUVRadial it reports the radial class through that type's override.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retVal = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUV_isA(swigCPtr), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Looks up an extension object for protocolClass; the result is wrapped as non-owning and typed
  /// only as OdRxObject, so the caller must cast it.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeGridUV_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creates a new unmanaged instance, and the wrapper follows the same transaction rule as cast.
  /// </summary>
  public static new AECGeGridUV createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_createObject();
    AECGeGridUV retVal = null;
    if (mt != null) { mt.AddObject((AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, true)); retVal = (AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, false); }
    else { retVal = (AECGeGridUV) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUV), tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the native type code; overridden by AECGeGridUVRadial.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort retVal = CyneNix.AECGeGridUV_GetAECType(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void referenceModule() {
    CyneNix.AECGeGridUV_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult without checking, so a code that OdResult does not
  /// name still comes back as that raw number.
  /// </summary>
  public new virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retVal = CyneNix.AECGeGridUV_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retVal;
  }

  /// <summary>
  /// Writes this object's fields to the filer; nothing is returned, so only a queued exception
  /// reports failure.
  /// </summary>
  public new virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeGridUV_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the bay-size and offset accessors below pass values straight through; no range or
  /// sign check happens on the managed side.
  /// </summary>
  public double GetXDimension() {
    double retVal = CyneNix.AECGeGridUV_GetXDimension(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetXDimension(double dDimension) {
    CyneNix.AECGeGridUV_SetXDimension(swigCPtr, dDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetYDimension() {
    double retVal = CyneNix.AECGeGridUV_GetYDimension(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetYDimension(double dDimension) {
    CyneNix.AECGeGridUV_SetYDimension(swigCPtr, dDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetXBaySize() {
    double retVal = CyneNix.AECGeGridUV_GetXBaySize(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetXBaySize(double dSize) {
    CyneNix.AECGeGridUV_SetXBaySize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetYBaySize() {
    double retVal = CyneNix.AECGeGridUV_GetYBaySize(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetYBaySize(double dSize) {
    CyneNix.AECGeGridUV_SetYBaySize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetXStartOffset() {
    double retVal = CyneNix.AECGeGridUV_GetXStartOffset(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetXStartOffset(double dOffset) {
    CyneNix.AECGeGridUV_SetXStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetXEndOffset() {
    double retVal = CyneNix.AECGeGridUV_GetXEndOffset(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetXEndOffset(double dOffset) {
    CyneNix.AECGeGridUV_SetXEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetYStartOffset() {
    double retVal = CyneNix.AECGeGridUV_GetYStartOffset(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetYStartOffset(double dOffset) {
    CyneNix.AECGeGridUV_SetYStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetYEndOffset() {
    double retVal = CyneNix.AECGeGridUV_GetYEndOffset(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetYEndOffset(double dOffset) {
    CyneNix.AECGeGridUV_SetYEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casting the int to SpacingType does not check it, so a value outside the enum comes back as an
  /// unnamed SpacingType.
  /// </summary>
  public SpacingType GetXSpacingType() {
    int retVal = CyneNix.AECGeGridUV_GetXSpacingType(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SpacingType)retVal;
  }

  public void SetXSpacingType(SpacingType eType) {
    // The enum is sent as its underlying int.
    CyneNix.AECGeGridUV_SetXSpacingType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SpacingType GetYSpacingType() {
    int retVal = CyneNix.AECGeGridUV_GetYSpacingType(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SpacingType)retVal;
  }

  public void SetYSpacingType(SpacingType eType) {
    CyneNix.AECGeGridUV_SetYSpacingType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both this and GetNextIndexInc read a uint from the native side; only the native function
  /// decides whether a call changes the stored value.
  /// </summary>
  public uint GetNextIndex() {
    uint retVal = CyneNix.AECGeGridUV_GetNextIndex(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public uint GetNextIndexInc() {
    uint retVal = CyneNix.AECGeGridUV_GetNextIndexInc(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public uint GetNodeCount() {
    uint retVal = CyneNix.AECGeGridUV_GetNodeCount(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The index goes to the native side unchecked here, so bounds depend on the native code; use
  /// GetNodeCount for the range; the wrapper follows the transaction rule used by cast.
  /// </summary>
  public AECLayoutGrid2dNode GetNodeByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_GetNodeByIndex(swigCPtr, iIndex);
    AECLayoutGrid2dNode retVal = null;
    if (mt != null) { mt.AddObject((AECLayoutGrid2dNode) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true)); retVal = (AECLayoutGrid2dNode) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, false); }
    else { retVal = (AECLayoutGrid2dNode) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns all nodes as one AECImpArray wrapper under the same ownership rule.
  /// </summary>
  public AECImpArray GetNodes() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_GetNodes(swigCPtr);
    AECImpArray retVal = null;
    if (mt != null) { mt.AddObject((AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true)); retVal = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, false); }
    else { retVal = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public uint GetCellCount() {
    uint retVal = CyneNix.AECGeGridUV_GetCellCount(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Same pattern as GetNodeByIndex, with GetCellCount for the range.
  /// </summary>
  public AECLayoutGrid2dCell GetCellByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_GetCellByIndex(swigCPtr, iIndex);
    AECLayoutGrid2dCell retVal = null;
    if (mt != null) { mt.AddObject((AECLayoutGrid2dCell) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true)); retVal = (AECLayoutGrid2dCell) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, false); }
    else { retVal = (AECLayoutGrid2dCell) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public AECImpArray GetCells() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUV_GetCells(swigCPtr);
    AECImpArray retVal = null;
    if (mt != null) { mt.AddObject((AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true)); retVal = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, false); }
    else { retVal = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns nothing, so any result must arrive through the OdGeInterval passed in; the caller must
  /// supply an existing instance.
  /// </summary>
  public void GetRealXDimension(Teigha.Core.OdGeInterval intDimension) {
    CyneNix.AECGeGridUV_GetRealXDimension(swigCPtr, Teigha.Core.OdGeInterval.getCPtr(intDimension));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Likewise any positions must arrive through the vector passed in; pass a vector the caller
  /// owns.
  /// </summary>
  public void GetRealXPositions(Teigha.Core.StdVectorDouble aPos) {
    CyneNix.AECGeGridUV_GetRealXPositions(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aPos));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetRealYDimension(Teigha.Core.OdGeInterval intDimension) {
    CyneNix.AECGeGridUV_GetRealYDimension(swigCPtr, Teigha.Core.OdGeInterval.getCPtr(intDimension));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetRealYPositions(Teigha.Core.StdVectorDouble aPos) {
    CyneNix.AECGeGridUV_GetRealYPositions(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aPos));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetXCellCount() {
    uint retVal = CyneNix.AECGeGridUV_GetXCellCount(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Cell counts are unsigned, so a negative count cannot be passed.
  /// </summary>
  public void SetXCellCount(uint iCount) {
    CyneNix.AECGeGridUV_SetXCellCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetYCellCount() {
    uint retVal = CyneNix.AECGeGridUV_GetYCellCount(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public void SetYCellCount(uint iCount) {
    CyneNix.AECGeGridUV_SetYCellCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Grid lines are named by their coordinate on the axis, not by an index.
  /// </summary>
  public virtual void AddXGridLine(double dLocation) {
    CyneNix.AECGeGridUV_AddXGridLine(swigCPtr, dLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the current location and the new one, so the first value has to match an existing line
  /// as the native side compares it.
  /// </summary>
  public virtual void ModeXGridLine(double dLocation, double dNewLocation) {
    CyneNix.AECGeGridUV_ModeXGridLine(swigCPtr, dLocation, dNewLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveXGridLine(double dLocation) {
    CyneNix.AECGeGridUV_RemoveXGridLine(swigCPtr, dLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void AddYGridLine(double dLocation) {
    CyneNix.AECGeGridUV_AddYGridLine(swigCPtr, dLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void ModeYGridLine(double dLocation, double dNewLocation) {
    CyneNix.AECGeGridUV_ModeYGridLine(swigCPtr, dLocation, dNewLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void RemoveYGridLine(double dLocation) {
    CyneNix.AECGeGridUV_RemoveYGridLine(swigCPtr, dLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the pointer; any work it does happens on the native side.
  /// </summary>
  public virtual void Regenerate() {
    CyneNix.AECGeGridUV_Regenerate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer instead of a wrapper, so it can name the native class of a
  /// pointer before any wrapper exists; it hides the base version rather than overriding it.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string retVal = CyneNix.AECGeGridUV_getRealClassName(ptr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }
}
}
