/*
 * Wraps the native plan-view, 1:100-scale variant of the stair display representation, deriving
 * from AECDbDispRepStairPlanCommon and using its own CyneNix entry points. The constructor passes
 * an upcast pointer to the base and stores this type's pointer in a separate handle that the
 * instance methods use. Disposal deletes the native object only while the inherited ownership flag
 * is set and clears that flag first, so base levels reached through base.Dispose do not delete it
 * again. The factory methods make the current memory transaction the owner when one exists, and
 * otherwise return an owning wrapper. After each native call, most methods rethrow any exception
 * pending in CyneNix.SWIGPendingException.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class is responsible for displaying the stair detail component in plan view in 1:100 scale
/// </summary>
public class AECDbDispRepStairPlan100 : AECDbDispRepStairPlanCommon {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The pointer is kept unconverted for this class's native calls, while the base class gets the
  /// version converted by the CyneNix upcast.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairPlan100 obj) {
    // A null wrapper becomes a zero handle instead of causing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The instance lock and the zero-handle test keep a second Dispose from deleting again. After
  /// the first call, the handle is zero and only base.Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete so the chained base Dispose
          // sees no ownership and skips its own delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepStairPlan100 cast(Teigha.Core.OdRxObject pObj) {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  IntPtr rawPtr = CyneNix.AECDbDispRepStairPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairPlan100 ret = null;
    // Inside a transaction, the owning wrapper is registered with it and the returned wrapper does
    // not own the pointer, so disposing the returned wrapper keeps the native object alive until
    // the transaction frees it. With no transaction, the returned wrapper owns the object.
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, true));
      ret = (AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, true);
    }
	  // The pending-exception check follows wrapper creation, so a transaction may already hold
	  // the owning wrapper when the throw happens.
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan100_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlan100_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  // The result is wrapped without ownership, so disposing it does not delete the native object
	  // returned by the query.
	  Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public new static AECDbDispRepStairPlan100 createObject() {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbDispRepStairPlan100_createObject();
    AECDbDispRepStairPlan100 ret = null;
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, true));
      ret = (AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlan100), rawPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepStairPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status becomes an OdResult that the caller must check, since only a pending
  /// exception is thrown.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepStairPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECDbDispRepStairPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
	  string ret = CyneNix.AECDbDispRepStairPlan100_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
