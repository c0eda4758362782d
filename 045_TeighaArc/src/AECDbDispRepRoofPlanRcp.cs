/*
 * Presents a native display-representation object to managed code by holding its pointer and
 * forwarding each method to a matching CyneNix function. Returned native pointers are turned into
 * managed wrappers. The factory and cast paths decide which wrapper owns the native object by
 * whether a memory transaction is current. Dispose frees the native object only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepRoofPlanRcp : AECDbDispRepRoofPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer after the native upcast, while this class stores the unconverted
  /// one, so each level calls native code with the pointer form it was given.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofPlanRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofPlanRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofPlanRcp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The native delete happens only when the handle is set and
  /// this wrapper owns it, and the base Dispose is reached in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the flag never reports a freed object as
          // owned.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofPlanRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofPlanRcp cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofPlanRcp_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofPlanRcp ret = null;

	// With a transaction current, an owning wrapper goes to the transaction and a second,
	// non-owning wrapper is returned, so the native object's lifetime follows the transaction.
	// Otherwise the returned wrapper owns it.
	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, false) as AECDbDispRepRoofPlanRcp;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, true) as AECDbDispRepRoofPlanRcp;
	};

    // The pending native error is checked after wrapping, so by the time it is thrown any owning
    // wrapper is already registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofPlanRcp_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofPlanRcp_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike cast, createObject, desc and isA, this uses the untyped helper rather than passing a
  /// target type, and the result is not owned.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofPlanRcp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepRoofPlanRcp createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofPlanRcp_createObject();
    AECDbDispRepRoofPlanRcp ret = null;

	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, false) as AECDbDispRepRoofPlanRcp;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlanRcp), cPtr, true) as AECDbDispRepRoofPlanRcp;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofPlanRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofPlanRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepRoofPlanRcp_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofPlanRcp_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofPlanRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Forwards to drawableType; being virtual, a subclass can change what it reports.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType()
    {
        return this.drawableType();
    }
}

}
