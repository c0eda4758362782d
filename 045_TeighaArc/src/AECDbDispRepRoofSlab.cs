/*
 * Wraps a native display-representation object behind a pointer and passes each call through to
 * CyneNix, converting returned pointers into managed wrappers. When a memory transaction is
 * current, creation and casting register an owning wrapper with it and hand back a non-owning
 * wrapper; otherwise the caller's wrapper owns the object. Ownership decides whether Dispose frees
 * the native side.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepRoofSlab : AECDbDispRepSlab {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are kept: the upcast one handed to the base for inherited calls and the original
  /// one stored for this class's calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofSlab(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofSlab_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofSlab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Only a non-zero handle is considered. After the first Dispose the handle is zero, so
      // repeated calls skip the native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofSlab(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the lock and on every path, so the base Dispose runs even when this level
      // had nothing to free.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a wrapper for the native cast of pObj; ownership follows the transaction rule used by
  /// createObject.
  /// </summary>
  public static new AECDbDispRepRoofSlab cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlab_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofSlab ret = null;

	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, false) as AECDbDispRepRoofSlab;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, true) as AECDbDispRepRoofSlab;
	};

    // Checked only once both wrappers are made, so a native error still leaves the owning wrapper
    // added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlab_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native instance for its class descriptor, as opposed to the static one from desc; the
  /// descriptor wrapper does not own it.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofSlab_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofSlab_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepRoofSlab createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofSlab_createObject();
    AECDbDispRepRoofSlab ret = null;

	if (txn != null)
	{
		txn.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, true));

		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, false) as AECDbDispRepRoofSlab;
	}
	else
	{
		ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofSlab), cPtr, true) as AECDbDispRepRoofSlab;
	};

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofSlab_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofSlab_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the filer and reports the native status as OdResult; a pending native
  /// exception takes precedence over the status.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepRoofSlab_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofSlab_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofSlab_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Forwards to drawableType with no change.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType()
    {
        return this.drawableType();
    }
}

}
