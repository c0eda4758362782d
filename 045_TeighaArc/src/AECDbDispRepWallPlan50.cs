/*
 * Presents an unmanaged object as a managed AECDbDispRepWallPlan subclass and forwards each member
 * to a CyneNix function named after the class, passing swigCPtr. After each such call, any pending
 * exception is taken from CyneNix.SWIGPendingException and thrown. When a MemoryTransaction is
 * active, the static factories give ownership to it. Dispose deletes the object only from a
 * wrapper whose ownership flag is set, then hands off to the parent's Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWallPlan50 : AECDbDispRepWallPlan {
  /// <summary>
  /// This level's handle; the upcast handle held by the parent is separate and is cleared by the
  /// parent's Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallPlan50 obj) {
    // Zero handle for null, so CyneNix functions get a null pointer instead of an exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Serializes Dispose per instance; a second concurrent caller waits and then finds the handle
    // already zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallPlan50(swigCPtr);
        }
        // Cleared in both cases, leaving the handle zero for any later call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepWallPlan50 cast(Teigha.Core.OdRxObject pObj) { 
    // Two branches: with a transaction, the owning wrapper is registered with it and a non-owning
    // wrapper over the same cPtr is returned; without one, the returned wrapper owns the object
    // and the caller must dispose it.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallPlan50 ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, true) as AECDbDispRepWallPlan50);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, false) as AECDbDispRepWallPlan50;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, true) as AECDbDispRepWallPlan50;
    // The check follows wrapping, so a failed cast can still leave an owning wrapper in the
    // transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// The descriptor is wrapped without ownership, so disposing it leaves the class description in
  /// place.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan50_desc(), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallPlan50_isA(swigCPtr), false) as Teigha.Core.OdRxClass; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public static AECDbDispRepWallPlan50 createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallPlan50_createObject();
    AECDbDispRepWallPlan50 ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, true) as AECDbDispRepWallPlan50);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, false) as AECDbDispRepWallPlan50;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallPlan50), cPtr, true) as AECDbDispRepWallPlan50;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public override ushort GetAECType() { ushort ret = CyneNix.AECDbDispRepWallPlan50_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  /// <summary>
  /// new hides AECDbDispRepWallPlan.referenceModule, so the reference type decides which CyneNix
  /// function runs.
  /// </summary>
  public new void referenceModule() { CyneNix.AECDbDispRepWallPlan50_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The filer's handle is passed, and the int reply is cast to OdResult without checking its
  /// range.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { int ret = CyneNix.AECDbDispRepWallPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return (Teigha.Core.OdResult)ret; }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbDispRepWallPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECDbDispRepWallPlan50_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
