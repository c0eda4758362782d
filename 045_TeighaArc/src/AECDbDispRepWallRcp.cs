/*
 * Exposes an unmanaged object as a managed subclass of AECDbDispRepWallPlan, keeping its own
 * handle alongside the upcast one the parent holds. Members pass the handle to CyneNix and check
 * for a pending exception after each call. Ownership decides which wrapper deletes the object.
 * cast and createObject give ownership to the current MemoryTransaction when one is active, and
 * Dispose deletes only from an owning wrapper before calling the parent's Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWallRcp : AECDbDispRepWallPlan {
  /// <summary>
  /// Zeroed by Dispose; calls made after disposal pass a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallRcp obj) {
    // Null gives a zero handle rather than a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means Dispose already ran, so only the base call below repeats.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete call so a repeat Dispose cannot delete twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Inside the lock, so the parent's release happens in the same step as this one.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWallRcp cast(Teigha.Core.OdRxObject pObj) { 
    // E.g. with a transaction open, two wrappers over cPtr are built: the owning one is added to
    // the transaction and the returned one does not own, so disposing it deletes nothing. With no
    // transaction, the returned wrapper owns the object.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallRcp ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, true) as AECDbDispRepWallRcp);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, false) as AECDbDispRepWallRcp;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, true) as AECDbDispRepWallRcp;
    // Thrown only after wrapping, so an owning wrapper may already sit in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallRcp_desc(), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallRcp_isA(swigCPtr), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Returns a non-owning wrapper for the protocol object that CyneNix gives back.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public static AECDbDispRepWallRcp createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A new object, placed under the same ownership rule as cast.
    IntPtr cPtr = CyneNix.AECDbDispRepWallRcp_createObject();
    AECDbDispRepWallRcp ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, true) as AECDbDispRepWallRcp);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, false) as AECDbDispRepWallRcp;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallRcp), cPtr, true) as AECDbDispRepWallRcp;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public override ushort GetAECType() { ushort ret = CyneNix.AECDbDispRepWallRcp_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public new void referenceModule() { CyneNix.AECDbDispRepWallRcp_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { int ret = CyneNix.AECDbDispRepWallRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return (Teigha.Core.OdResult)ret; }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbDispRepWallRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// As a new static it hides the parent's getRealClassName and is bound by the class named in the
  /// call.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECDbDispRepWallRcp_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// Hides the parent's member and forwards to drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
