/*
 * Wraps a native custom member block object for managed callers. Each public method forwards to a
 * CyneNix entry point through the stored handle, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast. When a MemoryTransaction is current, the
 * transaction gets an owning wrapper and the caller gets a non-owning one, so native lifetime
 * follows the transaction. Without a transaction the returned wrapper owns the object and Dispose
 * frees it. The getters and setters read and write placement settings such as mirroring, offsets,
 * spacing, fit, display condition and operation type, with enum values crossing the boundary as
 * ints.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECCustomMemberBlock : AECDispCompEnt {
  /// <summary>
  /// Pointer to the native object typed as this class. The base constructor receives the upcast
  /// pointer instead, so members declared here use this one. Dispose sets it back to zero.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();
  /// <summary>
  /// The native pointer goes through the upcast call before it reaches the base constructor, and
  /// both levels get the same ownership flag. Callers normally get instances through createObject
  /// or cast rather than calling this directly.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCustomMemberBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomMemberBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native function taking this argument receives a
  /// null pointer and nothing fails on the managed side.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomMemberBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The teardown runs under lock(this), so two threads disposing at once cannot both pass the zero
  /// check and delete twice. Clearing the ownership flag before the delete, and zeroing the handle
  /// after it, makes a second Dispose do nothing at this level. base.Dispose still runs on every
  /// call, with the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCustomMemberBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECCustomMemberBlock cast(OdRxObject pObj) {
  
  
    // Whether a transaction is current decides who owns the native object; see the branch below.
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECCustomMemberBlock_cast(OdRxObject.getCPtr(pObj));
  
  
    AECCustomMemberBlock ret;
    // With a transaction, two wrappers share cPtr. The owning one goes to the transaction and the
    // caller gets a non-owning one, so disposing the returned wrapper frees nothing. Without a
    // transaction the returned wrapper is the owner.
    if (tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, true));
      ret = (AECCustomMemberBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, false);
    }
    else {
      ret = (AECCustomMemberBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, true);
    }
  
  
    // The pending check comes after wrapping, so when the native call failed, the transaction may
    // already hold an owning wrapper by the time the exception reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public static OdRxClass desc() {
    // Passed false, so the returned wrapper does not own the class descriptor, and disposing it
    // never deletes the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomMemberBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomMemberBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike isA, the result is built by odrxCreateObjectInternal without a target type, and the
    // wrapper does not own the object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCustomMemberBlock_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public static AECCustomMemberBlock createObject() {
  
  
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECCustomMemberBlock_createObject();
  
  
    AECCustomMemberBlock ret;
    // Same split as cast: the transaction holds the owner and the caller borrows.
    if (tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, true));
      ret = (AECCustomMemberBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, false);
    }
    else {
      ret = (AECCustomMemberBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomMemberBlock), cPtr, true);
    }
  
  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomMemberBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void referenceModule() {
    CyneNix.AECCustomMemberBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  /// <summary>
  /// The native int status is cast to OdResult without a range check, so an unknown code still
  /// comes back as an OdResult value.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCustomMemberBlock_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }
  
  
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCustomMemberBlock_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public OdDbObjectId GetBlock() {
  
  
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The id arrives as a native pointer and is wrapped with the same transaction-based ownership
    // split as createObject.
    global::System.IntPtr retPtr = CyneNix.AECCustomMemberBlock_GetBlock(swigCPtr);
  
  
    OdDbObjectId ret;
    if (tr != null) {
      tr.AddObject(new OdDbObjectId(retPtr, true));
      ret = new OdDbObjectId(retPtr, false);
    }
    else {
      ret = new OdDbObjectId(retPtr, true);
    }
  
  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetBlock(OdDbObjectId idBlock) {
    CyneNix.AECCustomMemberBlock_SetBlock(swigCPtr, OdDbObjectId.getCPtr(idBlock));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public XPosition GetXPosition() {
    // Enum values cross as int. A C# enum cast accepts any int, so a native value that matches no
    // XPosition member still returns without error.
    int ret = CyneNix.AECCustomMemberBlock_GetXPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (XPosition)ret;
  }
  
  
  public void SetXPosition(XPosition ePosition) {
    CyneNix.AECCustomMemberBlock_SetXPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public bool IsMirrorX() {
    bool ret = CyneNix.AECCustomMemberBlock_IsMirrorX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetIsMirrorX(bool bMirror) {
    CyneNix.AECCustomMemberBlock_SetIsMirrorX(swigCPtr, bMirror);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public bool IsMirrorY() {
    bool ret = CyneNix.AECCustomMemberBlock_IsMirrorY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetIsMirrorY(bool bMirror) {
    CyneNix.AECCustomMemberBlock_SetIsMirrorY(swigCPtr, bMirror);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public bool IsMirrorZ() {
    bool ret = CyneNix.AECCustomMemberBlock_IsMirrorZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetIsMirrorZ(bool bMirror) {
    CyneNix.AECCustomMemberBlock_SetIsMirrorZ(swigCPtr, bMirror);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public OdGeVector3d GetInsertionOffset() {
    // The vector wrapper is created without ownership, so disposing it does not free the native
    // memory behind it.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AECCustomMemberBlock_GetInsertionOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetInsertionOffset(OdGeVector3d vOffset) {
    CyneNix.AECCustomMemberBlock_SetInsertionOffset(swigCPtr, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public bool IsRepeatBlockDisplay() {
    bool ret = CyneNix.AECCustomMemberBlock_IsRepeatBlockDisplay(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetIsRepeatBlockDisplay(bool bRepeat) {
    CyneNix.AECCustomMemberBlock_SetIsRepeatBlockDisplay(swigCPtr, bRepeat);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public double GetStartOffsetX() {
    double ret = CyneNix.AECCustomMemberBlock_GetStartOffsetX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetStartOffsetX(double dOffset) {
    CyneNix.AECCustomMemberBlock_SetStartOffsetX(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public double GetEndOffsetX() {
    double ret = CyneNix.AECCustomMemberBlock_GetEndOffsetX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetEndOffsetX(double dOffset) {
    CyneNix.AECCustomMemberBlock_SetEndOffsetX(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public double GetSpaceBetween() {
    double ret = CyneNix.AECCustomMemberBlock_GetSpaceBetween(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void SetSpaceBetween(double dSpace) {
    CyneNix.AECCustomMemberBlock_SetSpaceBetween(swigCPtr, dSpace);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public FitType GetFit() {
    // For example, a native 1 becomes FitType.eScaleToFit, while a 7 becomes (FitType)7, which
    // matches none of the members.
    int ret = CyneNix.AECCustomMemberBlock_GetFit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (FitType)ret;
  }
  
  
  public void SetFit(FitType eType) {
    CyneNix.AECCustomMemberBlock_SetFit(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public Display GetDisplayCondition() {
    int ret = CyneNix.AECCustomMemberBlock_GetDisplayCondition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Display)ret;
  }
  
  
  public void SetDisplayCondition(Display eCondition) {
    CyneNix.AECCustomMemberBlock_SetDisplayCondition(swigCPtr, (int)eCondition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  /// <summary>
  /// This getter's name is in lower case, unlike its SetOperationType counterpart. vb_operationType
  /// below only forwards to it.
  /// </summary>
  public OperationType operationType() {
    int ret = CyneNix.AECCustomMemberBlock_operationType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OperationType)ret;
  }
  
  
  public void SetOperationType(OperationType operationType) {
    CyneNix.AECCustomMemberBlock_SetOperationType(swigCPtr, (int)operationType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  /// <summary>
  /// Static, and marked new to hide the base version. It takes a raw pointer rather than a wrapper,
  /// so it can be called before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomMemberBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public OperationType vb_operationType()     { return operationType();     }

  /// <summary>
  /// Numbered 0 to 3 to match the ints passed through GetDisplayCondition and SetDisplayCondition.
  /// Renumbering would change what the native side receives.
  /// </summary>
  public enum Display {
    eAlways = 0,
    eWhenIntersectingCutPlane = 1,
    eWhenAboveCutPlane = 2,
    eWhenBelowCutPlane = 3
  }

  /// <summary>
  /// Members are sent as their int, so a member name can be renamed freely but its number cannot
  /// change.
  /// </summary>
  public enum FitType {
    eNo = 0,
    eScaleToFit = 1,
    eSpaceEvently = 2
  }

  /// <summary>
  /// eNone is 2, so a default-initialized OperationType is eAdditive, not eNone.
  /// </summary>
  public enum OperationType {
    eAdditive = 0,
    eSubtractive = 1,
    eNone = 2
  }

}

}
