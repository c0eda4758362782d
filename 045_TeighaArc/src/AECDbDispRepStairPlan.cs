/*
 * Wraps the native plan-view variant of the stair display representation, subclassing
 * AECDbDispRepStair with the same wrapper pattern and its own CyneNix entry points. Each instance
 * holds a handle to this type's native pointer, while the base keeps its own upcast handle.
 * Dispose deletes the native object only while the inherited ownership flag is set, clears that
 * flag, zeroes the handle and then chains to the base. The cast and createObject methods attach an
 * owning wrapper to the current memory transaction when there is one, and otherwise return an
 * owning wrapper directly. Most native calls are followed by a check that rethrows any exception
 * stored in CyneNix.SWIGPendingException.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class is responsible for displaying the stair detail component in plan view
/// </summary>
public class AECDbDispRepStairPlan : AECDbDispRepStair {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// cMemoryOwn is forwarded to the base, which holds the shared ownership flag tested by Dispose
  /// at every level.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairPlan obj) {
    // A null wrapper yields a zero handle rather than throwing, so a null can be passed on to
    // native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Repeated calls are harmless: after the first call zeroes the handle, later calls skip straight
  /// to base.Dispose, still under the instance lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the base Dispose that follows sees no
          // ownership and does not delete the object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbDispRepStairPlan cast(Teigha.Core.OdRxObject pObj) {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  IntPtr rawPtr = CyneNix.AECDbDispRepStairPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairPlan ret = null;
    // When a transaction is current, two wrappers point at the same native object. The transaction
    // holds the owning wrapper and the caller holds the non-owning one, so the object's lifetime
    // follows the transaction rather than the returned wrapper.
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, true));
      ret = (AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, true);
    }
	  // The check runs only after the wrappers are built and, in the transaction case, after
	  // registration.
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  /// <summary>
  /// The descriptor is wrapped without ownership, so disposing it leaves the native class
  /// description intact.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public new static AECDbDispRepStairPlan createObject() {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbDispRepStairPlan_createObject();
    AECDbDispRepStairPlan ret = null;
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, true));
      ret = (AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan), rawPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepStairPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is converted to OdResult and passed back unchanged. Only pending exceptions
  /// are thrown, so failure codes must be checked by the caller.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepStairPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECDbDispRepStairPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
	  string ret = CyneNix.AECDbDispRepStairPlan_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  /// <summary>
  /// Overrides the base forwarding method and calls the inherited drawableType.
  /// </summary>
  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
