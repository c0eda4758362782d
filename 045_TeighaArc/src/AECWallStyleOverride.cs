/*
 * Wraps a native wall style override that records whether it applies at the start or the end,
 * exposed as the nested Position enum. Each call passes this level's pointer to a CyneNix entry
 * point and rethrows a pending native exception. isA, queryX, GetAECType and the DXF methods are
 * virtual, so AECWallStyleEndcapOverride can send them to its own entry points. Dispose deletes
 * the native object only while owning it. cast and createObject give ownership to the current
 * MemoryTransaction when one exists.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;


public class AECWallStyleOverride : AECImpObj {
  /// <summary>
  /// Pointer typed for this level, kept apart from the upcast one held by AECImpObj. Dispose zeroes
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer while this level keeps the original. cMemoryOwn sets
  /// whether disposing deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallStyleOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallStyleOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallStyleOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete, so a repeat Dispose, or one reached from the endcap
    // subclass after it already deleted, does not delete again. The handle is zeroed either way.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallStyleOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallStyleOverride cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleOverride_cast(OdRxObject.getCPtr(pObj));
    AECWallStyleOverride ret;
    if (mt != null) {
      // The transaction keeps the owning wrapper and the caller gets a non-owning one over the
      // same pointer. With no transaction, the returned wrapper owns it.
      mt.AddObject((AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, true));
      ret = (AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, false);
    } else {
      ret = (AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs no instance, unlike isA, which passes this object's pointer.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECWallStyleOverride_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECWallStyleOverride createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleOverride_createObject();
    AECWallStyleOverride ret;
    if (mt != null) {
      mt.AddObject((AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, true));
      ret = (AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, false);
    } else {
      ret = (AECWallStyleOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleOverride), result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallStyleOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallStyleOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECWallStyleOverride_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECWallStyleOverride_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallStyleOverride.Position GetPosition() {
    // The native int is cast to Position with no range check. A value other than 0 or 1 becomes an
    // undefined enum value, not an error.
    Position ret = (Position)CyneNix.AECWallStyleOverride_GetPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPosition(AECWallStyleOverride.Position ePosition) {
    // The enum crosses as its integer: eStart is 0 and eEnd is 1.
    CyneNix.AECWallStyleOverride_SetPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallStyleOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take default values, eStart 0 and eEnd 1. GetPosition and SetPosition depend on these
  /// numbers, so reordering the members changes what the stored values mean.
  /// </summary>
  public enum Position {
    eStart,
    eEnd
  }

}

}
