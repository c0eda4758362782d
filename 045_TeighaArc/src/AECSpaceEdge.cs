/*
 * Wraps a native space-edge object in a managed class. Each method passes the stored native handle
 * to a matching CyneNix entry point and, after the call, rethrows any exception left pending in
 * CyneNix.SWIGPendingException. Instances come from the IntPtr constructor, from createObject, or
 * from cast of an existing OdRxObject; the two factories choose wrapper ownership by whether a
 * MemoryManager transaction is current. The accessors read and write width, base height,
 * extensions, edge type, justification, floor and ceiling conditions and several boolean flags,
 * with enums crossing to native code as plain ints. Dispose releases the native object at most
 * once and then calls the base class.
 */
using Teigha.FacetModeler;
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECSpaceEdge : AECImpObj {
  /// <summary>
  /// Handle to this class's own view of the native object; the base class gets the upcast pointer
  /// separately in the constructor. It is reset to IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose, so an explicit Dispose and the finalizer cannot both
  /// run the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether this wrapper deletes the native object on Dispose. The base
  /// receives the pointer converted by CyneNix.AECSpaceEdge_SWIGUpcast together with the same flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceEdge(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into any native call here sends
  /// IntPtr.Zero instead of dereferencing null.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceEdge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose; because Dispose calls GC.SuppressFinalize, an object disposed
  /// explicitly does not run this again.
  /// </summary>
  ~AECSpaceEdge() { Dispose(); }

  public override void Dispose() {
    // Skipped when the handle is already zero, so a second call only reaches GC.SuppressFinalize
    // and base.Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The flag is checked again inside the lock because another thread may have deleted the
        // object between the outer test and taking the lock. Clearing it before the delete call
        // keeps a concurrent call from deleting twice.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSpaceEdge(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Non-owning wrappers drop their handle here too, so later calls on a disposed wrapper pass
      // IntPtr.Zero.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class holds its own upcast handle and ownership state and clears them itself.
    base.Dispose();
  }

  /// <summary>
  /// Converts the native object under pObj to this type through CyneNix.AECSpaceEdge_cast; a null
  /// pObj passes IntPtr.Zero.
  /// </summary>
  public static AECSpaceEdge cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSpaceEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpaceEdge ret = null;
    // With a current transaction, the owning wrapper (true) goes to mt.AddObject and the caller
    // gets a second, non-owning wrapper over the same pointer. Disposing the returned object
    // therefore leaves the native object to the transaction; with no transaction the returned
    // wrapper owns it.
    if (mt != null) {
        mt.AddObject((AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
        ret = (AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // An error raised inside the native call surfaces here as a managed exception; every other
    // method repeats this check after its call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the returned class descriptor does not delete the
  /// native one; isA and queryX do the same.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceEdge_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceEdge_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null protocolClass passes IntPtr.Zero, and the result wrapper is non-owning like the one
  /// from isA.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: under a transaction the transaction's wrapper owns the new
  /// native object, otherwise the returned wrapper does.
  /// </summary>
  public static AECSpaceEdge createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSpaceEdge_createObject();
    AECSpaceEdge ret = null;
    if (mt != null) {
        mt.AddObject((AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
        ret = (AECSpaceEdge)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSpaceEdge_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSpaceEdge_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the extended filer; the native status is cast to OdResult, while
  /// dwgOutFieldsEx returns no status at all.
  /// </summary>
  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSpaceEdge_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECSpaceEdge_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DXF counterpart of the filer pair above, with the same split: reading reports an OdResult,
  /// writing reports nothing.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSpaceEdge_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceEdge_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECSpaceEdge_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(double dWidth) {
    CyneNix.AECSpaceEdge_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBaseHeight() {
    double ret = CyneNix.AECSpaceEdge_GetBaseHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseHeight(double dBaseHeight) {
    CyneNix.AECSpaceEdge_SetBaseHeight(swigCPtr, dBaseHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLowerExtension() {
    double ret = CyneNix.AECSpaceEdge_GetLowerExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lower and upper extensions are separate values, each passed to native code exactly as given.
  /// </summary>
  public void SetLowerExtension(double dExtension) {
    CyneNix.AECSpaceEdge_SetLowerExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetUpperExtension() {
    double ret = CyneNix.AECSpaceEdge_GetUpperExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUpperExtension(double dExtension) {
    CyneNix.AECSpaceEdge_SetUpperExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to EdgeType, where 0 is eSolidForm and 1 is eAreaSeparation.
  /// Any other number becomes an unnamed EdgeType value instead of failing.
  /// </summary>
  public AECSpaceEdge.EdgeType GetType() {
    AECSpaceEdge.EdgeType ret = (AECSpaceEdge.EdgeType)CyneNix.AECSpaceEdge_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// (int)eType sends eSolidForm as 0 and eAreaSeparation as 1.
  /// </summary>
  public void SetType(AECSpaceEdge.EdgeType eType) {
    CyneNix.AECSpaceEdge_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, and seg is the only argument besides the edge handle, so the segment is read
  /// back from that object after the call.
  /// </summary>
  public void GetSegment(Segment2D seg) {
    CyneNix.AECSpaceEdge_GetSegment(swigCPtr, Segment2D.getCPtr(seg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload taking a wrapped pointer to a double whose native pointer is passed on; a null
  /// dOffset sends IntPtr.Zero.
  /// </summary>
  public AECSpaceEdge.Justification GetJustification(SWIGTYPE_p_double dOffset) {
    AECSpaceEdge.Justification ret = (AECSpaceEdge.Justification)CyneNix.AECSpaceEdge_GetJustification__SWIG_0(swigCPtr, SWIGTYPE_p_double.getCPtr(dOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that passes no offset pointer and calls a different native entry point.
  /// </summary>
  public AECSpaceEdge.Justification GetJustification() {
    AECSpaceEdge.Justification ret = (AECSpaceEdge.Justification)CyneNix.AECSpaceEdge_GetJustification__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sent as an int: eRight is 0, eCenter is 1 and eLeft is 2.
  /// </summary>
  public void SetJustification(AECSpaceEdge.Justification eJustification) {
    CyneNix.AECSpaceEdge_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSpaceEdge.FCCondition GetFloorCondition() {
    AECSpaceEdge.FCCondition ret = (AECSpaceEdge.FCCondition)CyneNix.AECSpaceEdge_GetFloorCondition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// FCCondition crosses as an int, with eWallStopsAtFC as 0 and eFCStopsAtWall as 1; the ceiling
  /// setter below uses the same enum.
  /// </summary>
  public void SetFloorCondition(AECSpaceEdge.FCCondition eCondition) {
    CyneNix.AECSpaceEdge_SetFloorCondition(swigCPtr, (int)eCondition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSpaceEdge.FCCondition GetCeilingCondition() {
    AECSpaceEdge.FCCondition ret = (AECSpaceEdge.FCCondition)CyneNix.AECSpaceEdge_GetCeilingCondition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCeilingCondition(AECSpaceEdge.FCCondition eCondition) {
    CyneNix.AECSpaceEdge_SetCeilingCondition(swigCPtr, (int)eCondition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutoDetermineFCFromSpaces() {
    bool ret = CyneNix.AECSpaceEdge_IsAutoDetermineFCFromSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutoDetermineFCFromSpaces(bool bAuto) {
    CyneNix.AECSpaceEdge_SetIsAutoDetermineFCFromSpaces(swigCPtr, bAuto);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutoDetermineCCFromSpaces() {
    bool ret = CyneNix.AECSpaceEdge_IsAutoDetermineCCFromSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutoDetermineCCFromSpaces(bool bAuto) {
    CyneNix.AECSpaceEdge_SetIsAutoDetermineCCFromSpaces(swigCPtr, bAuto);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each flag query reads one native boolean; the matching setters follow after IsDragged in the
  /// same order.
  /// </summary>
  public bool IsZeroLength() {
    bool ret = CyneNix.AECSpaceEdge_IsZeroLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMarked() {
    bool ret = CyneNix.AECSpaceEdge_IsMarked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNewEdge() {
    bool ret = CyneNix.AECSpaceEdge_IsNewEdge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMarkedLeft() {
    bool ret = CyneNix.AECSpaceEdge_IsMarkedLeft(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMarkedRight() {
    bool ret = CyneNix.AECSpaceEdge_IsMarkedRight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDragged() {
    bool ret = CyneNix.AECSpaceEdge_IsDragged(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing is cached in this wrapper, so a flag read reflects the native value at the moment of
  /// the call.
  /// </summary>
  public void SetZeroLength(bool bVal) {
    CyneNix.AECSpaceEdge_SetZeroLength(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMarked(bool bVal) {
    CyneNix.AECSpaceEdge_SetMarked(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetIsNewEdge(bool bVal) {
    CyneNix.AECSpaceEdge_SetIsNewEdge(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMarkedLeft(bool bVal) {
    CyneNix.AECSpaceEdge_SetMarkedLeft(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetMarkedRight(bool bVal) {
    CyneNix.AECSpaceEdge_SetMarkedRight(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDragged(bool bVal) {
    CyneNix.AECSpaceEdge_SetDragged(swigCPtr, bVal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index comes back unsigned, so no negative value can be returned through this call.
  /// </summary>
  public uint GetIndex() {
    uint ret = CyneNix.AECSpaceEdge_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetSegment, this returns nothing and passes only intWidth's native handle, so the width
  /// interval is read from intWidth afterwards.
  /// </summary>
  public void GetRealWidth(Teigha.Core.OdGeInterval intWidth) {
    CyneNix.AECSpaceEdge_GetRealWidth(swigCPtr, Teigha.Core.OdGeInterval.getCPtr(intWidth));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enum members have no explicit values, so they number from 0 in declaration order; reordering
  /// them would change what the int casts send to native code.
  /// </summary>
  public enum EdgeType {
    eSolidForm,
    eAreaSeparation
  }

  public enum FCCondition {
    eWallStopsAtFC,
    eFCStopsAtWall
  }

  /// <summary>
  /// Numbered 0, 1, 2 starting at eRight; the int casts in GetJustification and SetJustification
  /// depend on this order.
  /// </summary>
  public enum Justification {
    eRight,
    eCenter,
    eLeft
  }

}

}
