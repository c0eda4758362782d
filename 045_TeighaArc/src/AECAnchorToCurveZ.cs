/*
 * Wraps a native anchor object that holds a numeric offset and a From and To choice. It keeps its
 * own pointer alongside the upcast pointer handed to the AECImpObj base. Instances come from
 * createObject or cast. When a memory transaction is current, those two give the transaction an
 * owning wrapper and return a non-owning one to the caller. Every other member passes swigCPtr to
 * a matching CyneNix entry point. Before returning, it throws any exception queued in
 * CyneNix.SWIGPendingException, so a native failure surfaces at the call that caused it. Dispose
 * deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECAnchorToCurveZ : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this class sees it. The base class gets the upcast form from
  /// the constructor, so each level of the hierarchy keeps and clears its own handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose may delete the native object. cPtr is kept unchanged here,
  /// while the base receives the result of the upcast call.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECAnchorToCurveZ(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAnchorToCurveZ_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero pointer, so native calls receive null rather than failing here.
  /// Wrapping the pointer in a HandleRef keeps the wrapper from being collected while a call is
  /// using it.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static System.Runtime.InteropServices.HandleRef getCPtr(global::Teigha.Arc.AECAnchorToCurveZ obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking the instance stops two threads from deleting the same native object. Ownership is
  /// cleared before the delete call, so a repeated Dispose cannot delete twice. The handle is then
  /// zeroed so later checks see it as empty. base.Dispose runs either way, even when the handle was
  /// already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECAnchorToCurveZ(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks CyneNix for a typed view of pObj. With a current transaction, the wrapper built with
  /// ownership true is added to the transaction, and the caller gets a second wrapper over the same
  /// pointer with ownership false. Disposing that result therefore skips the delete call. Without a
  /// transaction, the caller's wrapper is the owner.
  /// </summary>
  public new static AECAnchorToCurveZ cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECAnchorToCurveZ_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    global::Teigha.Arc.AECAnchorToCurveZ ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = (global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, true));
      ret=(global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, false);
    } else {
      ret = (global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, true);
    }
    // Checked only after wrapping, so a pending native failure still throws even though a wrapper
    // was already created for cPtr.
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static global::Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with ownership false, so this wrapper is not its owner.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveZ_desc(), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveZ_isA(swigCPtr), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Uses the non-typed creation helper, so the result is returned as a plain OdRxObject without
    // ownership.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAnchorToCurveZ_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: under a transaction, the transaction holds the owning wrapper
  /// and the caller gets the non-owning one.
  /// </summary>
  public static AECAnchorToCurveZ createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction_r = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECAnchorToCurveZ_createObject();
    global::Teigha.Arc.AECAnchorToCurveZ ret = null;
    if(memoryTransaction_r != null) {
      memoryTransaction_r.AddObject(ret = (global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, true));
      ret=(global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, false);
    } else {
      ret = (global::Teigha.Arc.AECAnchorToCurveZ)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECAnchorToCurveZ), cPtr, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECAnchorToCurveZ_GetAECType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECAnchorToCurveZ_referenceModule(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is cast directly to OdResult and returned, so callers must check it; only a
  /// pending exception is turned into a throw.
  /// </summary>
  public virtual global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    global::Teigha.Core.OdResult ret = (global::Teigha.Core.OdResult)CyneNix.AECAnchorToCurveZ_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECAnchorToCurveZ_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffset() {
    double ret = CyneNix.AECAnchorToCurveZ_GetOffset(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(double dOffset) {
    CyneNix.AECAnchorToCurveZ_SetOffset(swigCPtr, dOffset);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to the enum without a range check. A number outside 0 to 2 becomes an
  /// unnamed From value rather than an error.
  /// </summary>
  public AECAnchorToCurveZ.From GetFrom() {
    AECAnchorToCurveZ.From ret = (AECAnchorToCurveZ.From)CyneNix.AECAnchorToCurveZ_GetFrom(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the enum's position as an int, so eCenterOfCurveHeight goes out as 2.
  /// </summary>
  public void SetFrom(AECAnchorToCurveZ.From eFrom) {
    CyneNix.AECAnchorToCurveZ_SetFrom(swigCPtr, (int)eFrom);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECAnchorToCurveZ.To GetTo() {
    AECAnchorToCurveZ.To ret = (AECAnchorToCurveZ.To)CyneNix.AECAnchorToCurveZ_GetTo(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTo(AECAnchorToCurveZ.To eTo) {
    CyneNix.AECAnchorToCurveZ_SetTo(swigCPtr, (int)eTo);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both methods pass their height arguments through unchanged and return whatever CyneNix
  /// computes for this object.
  /// </summary>
  public double GetInsertionOffset(double dHeight) {
    double ret = CyneNix.AECAnchorToCurveZ_GetInsertionOffset(swigCPtr, dHeight);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public double GetOriginInsertionOffset(double dHeight, double dObjectHeight) {
    double ret = CyneNix.AECAnchorToCurveZ_GetOriginInsertionOffset(swigCPtr, dHeight, dObjectHeight);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works from a raw pointer, so a class name can be read without a wrapper instance for that
  /// pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECAnchorToCurveZ_getRealClassName(ptr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the default values 0, 1 and 2 in the order listed, and these are the numbers
  /// SetFrom sends.
  /// </summary>
  public enum From {
    eBottomOfCurveHeight,
    eTopOfCurveHeight,
    eCenterOfCurveHeight
  }

  /// <summary>
  /// Also numbered 0 to 2, but with top first, the reverse of From's bottom-first order.
  /// eTopOfObject is 0 while eBottomOfCurveHeight is 0 in From, so converting between the two enums
  /// by number swaps top and bottom.
  /// </summary>
  public enum To {
    eTopOfObject,
    eCenterOfObject,
    eBottomOfObject
  }

}

}
