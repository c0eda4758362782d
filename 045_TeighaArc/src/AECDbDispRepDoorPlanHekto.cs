/*
 * Wraps a native door display representation derived from AECDbDispRepDoorPlan, exposing creation,
 * casting, class queries and DXF field transfer to managed code. Every method calls a matching
 * CyneNix function with the stored HandleRef. It then turns a pending native error into a thrown
 * exception. Whether Dispose deletes the native object depends on the ownership flag set when the
 * wrapper was made. The two factories, cast and createObject, set that flag according to whether a
 * MemoryTransaction is active.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepDoorPlanHekto : AECDbDispRepDoorPlan {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base receives the pointer from AECDbDispRepDoorPlanHekto_SWIGUpcast, while this class
  /// keeps the original cPtr. cMemoryOwn feeds the ownership flag that all levels share.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorPlanHekto(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorPlanHekto_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null becomes a HandleRef wrapping IntPtr.Zero, so native code is handed a zero pointer and
  /// nothing throws on the managed side.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorPlanHekto obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Traced for an owning wrapper: the flag goes false, delete_AECDbDispRepDoorPlanHekto runs and
  /// the handle is zeroed. The base Dispose then sees no ownership and only clears its own handle,
  /// giving exactly one delete.
  /// </summary>
  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a repeated call cannot delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorPlanHekto(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs every time, so base levels release their handles even when this one was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// While a MemoryTransaction is active, an owning wrapper is added to it and a non-owning wrapper
  /// over the same pointer is returned. Disposing the returned object therefore leaves the native
  /// object in place. Without a transaction, the returned wrapper is the owner.
  /// </summary>
  public static AECDbDispRepDoorPlanHekto cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlanHekto_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorPlanHekto ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, true));
      ret = (AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, true);
    }
    // The pending native error, if any, is thrown here, once both wrappers are already built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor wrapper is non-owning, so disposing it leaves the native class descriptor
  /// intact.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlanHekto_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the wrapped instance, not the static descriptor, for its class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlanHekto_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native result without taking ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorPlanHekto_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
      
  /// <summary>
  /// Makes a new native instance under the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbDispRepDoorPlanHekto createObject() {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlanHekto_createObject();
    AECDbDispRepDoorPlanHekto ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, true));
      ret = (AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlanHekto)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlanHekto), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorPlanHekto_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorPlanHekto_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast directly to OdResult, with no check of its value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepDoorPlanHekto_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The native call returns nothing, so a failure is seen only through the pending-exception
  /// check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorPlanHekto_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Needs only a raw pointer, not a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDoorPlanHekto_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes on the result of drawableType(). It is virtual, so a derived wrapper may override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
