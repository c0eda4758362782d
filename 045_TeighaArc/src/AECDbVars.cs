/*
 * Wraps a native AECDbVars object in a managed class: each method forwards to a CyneNix interop
 * entry point, then rethrows any exception the native side left pending. Each instance holds a raw
 * pointer and an ownership flag, and Dispose deletes the native object only when this wrapper owns
 * it. When a memory transaction is active, createObject and cast register an owning wrapper with
 * it and hand the caller a non-owning wrapper over the same pointer, so the transaction controls
 * release.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;


public partial class AECDbVars : AECDbDictRecord {
  /// <summary>
  /// Native pointer for this derived type; the base class receives the upcast pointer instead, and
  /// Dispose resets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private readonly object locker = new object();


  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbVars(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbVars_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }


  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbVars obj) {
    // A null argument gives a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }


		protected override void Dispose(bool disposing) {
			lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Clearing the flag before deleting and then zeroing the handle makes a repeated Dispose
          // skip the delete, while base.Dispose still runs each time.
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbVars(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
			}
		}
		public static new AECDbVars cast(OdRxObject pObj) {
Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ptr = CyneNix.AECDbVars_cast(OdRxObject.getCPtr(pObj));
AECDbVars ret = null;
if (tr != null) {
// Two wrappers share ptr here: the transaction keeps the owning one, and the returned one has
// ownership false, so disposing it never deletes the native object.
tr.AddObject((AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, true));
  ret = (AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, false);
} else
  ret = (AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, true);
// The pending check runs only after wrapping, so a native failure during cast is raised before ret
// is returned.
if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
return ret;
  }


  public new static OdRxClass desc() {
		  // Wrapped without ownership, so disposing the returned descriptor does not delete the
		  // native class object.
		  OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbVars_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
		  OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbVars_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the non-universal wrapper factory and does not take ownership of the result.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbVars_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbVars createObject()
  {
        Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ptr = CyneNix.AECDbVars_createObject();
        AECDbVars ret = null;
        if(tr != null)
        {
			tr.AddObject((AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, true));
            ret = (AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, false);
        }
		else ret = (AECDbVars)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVars), ptr, true);
		if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbVars_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbVars_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbVars_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    // The native call returns a plain int status, which is cast straight to OdResult.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbVars_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can be called before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbVars_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw  CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }



		public virtual OdGiDrawable.DrawableType vb_drawableType()
		{
				// Casting to OdGiDrawable makes this call drawableType, and being virtual,
				// subclasses may override it.
				return ((OdGiDrawable)this).drawableType();
		}
}

}
