/*
 * Holds a pointer to a native display-representation object and forwards its members to CyneNix
 * functions, rethrowing a pending native exception after each query or factory call. The
 * constructor splits the pointer between base and derived levels. cast and createObject wrap new
 * pointers with ownership decided by the current memory transaction, and Dispose releases the
 * native side once.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepRoofRcp : AECDbDispRepRoofPlan {
  /// <summary>
  /// Unconverted native pointer for this class's own calls. Dispose swaps it for a zero handle so
  /// the object is never deleted twice.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle rather than a null reference exception, so null can be
  /// passed where a native pointer is expected.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofRcp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the native side was already released or never set, so only the base
      // Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofRcp(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the object, so later native
        // calls from this instance pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofRcp cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofRcp_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofRcp ret = null;

	// Example: inside a transaction two wrappers share cPtr, the transaction's owning it and the
	// returned one not, so disposing the returned wrapper skips the native delete.
	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, false) as AECDbDispRepRoofRcp;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, true) as AECDbDispRepRoofRcp;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the class descriptor with ownership false, unlike the owning wrappers made by cast and
  /// createObject outside a transaction.
  /// </summary>
  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofRcp_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofRcp_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofRcp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepRoofRcp createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofRcp_createObject();
    AECDbDispRepRoofRcp ret = null;

	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, false) as AECDbDispRepRoofRcp;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofRcp), cPtr, true) as AECDbDispRepRoofRcp;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status from native code is cast to OdResult and returned. A failing status raises
  /// nothing by itself; only a pending native exception is thrown.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepRoofRcp_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofRcp_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Returns the same value as drawableType and is virtual, so subclasses may override it
    /// separately.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType()
    {
        return this.drawableType();
    }
}

}
