/*
 * Exposes a native door threshold plan representation, derived from AECDbDispRepOpeningBase, to
 * managed code. Nearly every member forwards to a CyneNix function with the stored handle and
 * wraps any returned pointer. Instances come from the constructor, cast or createObject, and the
 * owning flag chosen there decides whether Dispose frees the native object. The pending-exception
 * check that follows most calls rethrows any native error recorded during the call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDoorThresholdPlan : AECDbDispRepOpeningBase {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorThresholdPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorThresholdPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the unconverted pointer for this class's own native calls; the base got the upcast
    // one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorThresholdPlan obj) {
    // A null wrapper yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the wrapper, so two threads disposing it at once cannot both reach the native
    // delete; the second sees the cleared flag.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorThresholdPlan(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the native branch, and any method
        // called afterwards passes a zero handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDoorThresholdPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorThresholdPlan ret = null;
    if(mt != null)
    {
      // With a transaction, the pointer from the native cast is wrapped twice. The transaction
      // holds the owning wrapper, and the caller gets a non-owning view of the same object.
      IntPtr stub = CyneNix.AECDbDispRepDoorThresholdPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), stub, false) as AECDbDispRepDoorThresholdPlan;
    }
    else
    {
      // With no transaction, the caller's wrapper owns the cast result and frees it on Dispose.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), CyneNix.AECDbDispRepDoorThresholdPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true) as AECDbDispRepDoorThresholdPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorThresholdPlan_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The class descriptor is wrapped without ownership.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorThresholdPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc and isA, this call passes no target type to the helper; the result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorThresholdPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDoorThresholdPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispRepDoorThresholdPlan ret = null;
    if(mt != null)
    {
      // Uses the same two-wrapper scheme as cast, applied to a newly created native object.
      IntPtr stub = CyneNix.AECDbDispRepDoorThresholdPlan_createObject();
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), stub, true));
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), stub, false) as AECDbDispRepDoorThresholdPlan;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorThresholdPlan), CyneNix.AECDbDispRepDoorThresholdPlan_createObject(), true) as AECDbDispRepDoorThresholdPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The type code comes straight from native code with no conversion.
    ushort ret = CyneNix.AECDbDispRepDoorThresholdPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to the inherited drawableType; because it is virtual, subclasses can override it
    // separately.
    return drawableType();
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepDoorThresholdPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepDoorThresholdPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorThresholdPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr){
    string ret = CyneNix.AECDbDispRepDoorThresholdPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private HandleRef swigCPtr;
  private object locker = new object();

}

}
