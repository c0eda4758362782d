/*
 * Wraps a native stair plan display representation object, layered on AECDbDispRepStairPlanCommon,
 * so managed code can create it, cast to it, query its class and move its fields through a DXF
 * filer. Each wrapper keeps the pointer typed for this class, while the base constructor gets the
 * upcast pointer, so every level of the hierarchy holds its own handle to one native object. The
 * factory methods check the current memory transaction to decide which wrapper owns that object.
 * Every native call is followed by a check that rethrows any exception the native side recorded.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepStairPlan50 : AECDbDispRepStairPlanCommon {
  /// <summary>
  /// Pointer typed for this class. HandleRef keeps this wrapper from being collected while a native
  /// call that uses the handle is still running. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the pointer converted to the base type, which need not equal
  /// cPtr, so each level stores the address it expects.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairPlan50 obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    // the managed side throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Clearing the ownership flag before the delete and zeroing the handle afterwards means a
    // second Dispose frees nothing. base.Dispose still runs each time to release the base-level
    // handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepStairPlan50 cast(Teigha.Core.OdRxObject pObj) {
    // With an active transaction, an owning wrapper goes to the transaction and the caller gets a
    // second wrapper over the same pointer with ownership false, so disposing the returned object
    // does not delete the native one. With no transaction, the returned wrapper is the owner.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairPlan50 ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, true));
      ret = (AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, true);
    }
    // An exception recorded during the native call is rethrown here, before the result reaches the
    // caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the descriptor leaves the native class object in
    // place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Asks the native object for its class through the instance pointer, whereas desc needs no
    // instance.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Passes the protocol class pointer to the native lookup and wraps whatever comes back without
    // ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepStairPlan50 createObject() {
    // Same ownership split as cast, applied to a newly constructed native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlan50_createObject();
    AECDbDispRepStairPlan50 ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, true));
      ret = (AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepStairPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is converted to OdResult on return.
    int ret = CyneNix.AECDbDispRepStairPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepStairPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer, so a class name can be read before any wrapper exists. Being static and
  /// new, it hides the base version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepStairPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to drawableType that subclasses can override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

} // Autogenerated by SWIG
}
