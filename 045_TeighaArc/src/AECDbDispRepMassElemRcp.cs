/*
 * Wraps a native AECDbDispRepMassElemRcp object in a managed class derived from
 * AECDbDispRepMassElemSchem: each member forwards the stored pointer to a CyneNix function.
 * Wrappers are made by the pointer constructor, createObject or cast, where the presence of a
 * memory transaction decides ownership. A pending native exception is rethrown after every call.
 * Dispose deletes the native object only when this wrapper owns it, then runs the Schem Dispose,
 * which sees the cleared flag and only resets its own handle.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepMassElemRcp : AECDbDispRepMassElemSchem {
  /// <summary>
  /// Pointer for this class level, distinct from the upcast pointer the Schem base keeps. All
  /// CyneNix calls in this class use it.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMassElemRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemRcp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is inherited, so clearing it before deleting means the later base.Dispose call
  /// into AECDbDispRepMassElemSchem skips its own delete. The handle is zeroed whether or not the
  /// object was owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a memory transaction is active, an owning wrapper is added to it and a separate
  /// non-owning wrapper over the same pointer is returned. The transaction then decides when the
  /// native object is freed. Otherwise the returned wrapper owns it.
  /// </summary>
  public static new AECDbDispRepMassElemRcp cast(OdRxObject pObj) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemRcp_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemRcp ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, true);
    }
    // A native error raised during the cast is rethrown here, after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The descriptor wrapper is created without ownership, so disposing it leaves the native class
    // object in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemRcp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Reports the runtime class of this instance, whereas desc always reports this class.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemRcp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Wrapped without ownership, so the native protocol object survives disposal of the returned
    // wrapper.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemRcp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction rule as cast to decide whether the transaction or the returned
  /// wrapper owns the new native object.
  /// </summary>
  public static AECDbDispRepMassElemRcp createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemRcp_createObject();
    AECDbDispRepMassElemRcp ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemRcp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassElemRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMassElemRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer is converted through getCPtr, so null becomes a zero pointer. The native return
    // value is cast straight to OdResult.
    OdResult ret = (OdResult)CyneNix.AECDbDispRepMassElemRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so it needs no wrapper instance.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassElemRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

            }
    /// <summary>
    /// A virtual pass-through to the inherited drawableType, so a subclass can override what is
    /// reported.
    /// </summary>
    public virtual Core.OdGiDrawable.DrawableType vb_drawableType()
    {
        return drawableType();
    }
}

}
