/*
 * Gives managed code access to a native display-representation object through a stored pointer,
 * with each member calling a CyneNix function. After every such call, a pending native exception
 * is rethrown. cast and createObject produce wrappers whose ownership depends on the current
 * memory transaction, and Dispose frees the native object only for the owning wrapper.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepRoofSlabModel : AECDbDispRepSlabModel {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor is given the upcast pointer while swigCPtr keeps the one passed in, and
  /// cMemoryOwn decides whether Dispose will delete it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlabModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlabModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers fetch the native pointer; null becomes a zero handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofSlabModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two Dispose calls from both seeing a set handle and owned flag
    // and deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so this wrapper never counts as owner of a freed object.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlabModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRoofSlabModel cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabModel_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlabModel ret = null;

	// Example: with a transaction current, two wrappers are made for cPtr. The first, owning one
	// is kept by the transaction and the second, non-owning one is returned. With no transaction,
	// one owning wrapper is returned.
	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, false) as AECDbDispRepRoofSlabModel;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, true) as AECDbDispRepRoofSlabModel;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlabModel_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlabModel_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership through the untyped helper, not the typed one used by
  /// cast and createObject.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlabModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object; the same transaction rule as cast decides which wrapper owns it.
  /// </summary>
  public new static AECDbDispRepRoofSlabModel createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlabModel_createObject();
    AECDbDispRepRoofSlabModel ret = null;

	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, false) as AECDbDispRepRoofSlabModel;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlabModel), cPtr, true) as AECDbDispRepRoofSlabModel;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlabModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofSlabModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepRoofSlabModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer; any native error surfaces as a thrown exception, not
  /// a return value.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlabModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlabModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Virtual forwarder to drawableType.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType()
    {
        return this.drawableType();
    }
}

}
