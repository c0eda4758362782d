/*
 * Wraps a native window display representation deriving from the opening-base representation, with
 * this class holding its own native pointer and the base holding the upcast one. Static factories
 * create or cast a native object and decide ownership by whether a MemoryTransaction is active at
 * the time of the call. Instance calls forward swigCPtr to CyneNix and turn any exception left
 * pending natively into a managed throw. Dispose deletes the native object only if owned, then
 * calls the base Dispose.
 */
namespace Teigha.Arc {

	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Teigha.Core;
	using Teigha.TD;

/// <summary>
/// <para>Class AECDbDispRepWindow is the display representation for windows. </para>
/// <para>Corresponding wrapper library: TA_SwigDbMgd.dll </para>
/// </summary>
public class AECDbDispRepWindow : AECDbDispRepOpeningBase {
	/// <summary>
	/// Cleared to a zero handle by Dispose; methods called after that pass IntPtr.Zero to CyneNix.
	/// </summary>
	private HandleRef swigCPtr;
	private object locker = new object();

	/// <summary>
	/// For internal use only.<br />
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECDbDispRepWindow(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindow_SWIGUpcast(cPtr), cMemoryOwn) {
		// Built from the unconverted pointer; the constructor call to the base uses the upcast
		// one.
		swigCPtr = new HandleRef(this, cPtr);
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECDbDispRepWindow obj) {
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; non-owning wrappers, such as the
        // copies returned while a transaction is active, just drop the handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this level had anything to release.
      base.Dispose(disposing);
	}
  }

  public static new AECDbDispRepWindow cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWindow_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepWindow ret = null;
    // For example, inside a transaction two wrappers share one native pointer: the transaction's
    // owns it and the returned one does not.
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, true));
      ret = (AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, false);
    } else {
      ret = (AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, true);
    }
    // Evaluated after wrapping, so a native error still throws even though wrappers were created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

public static  new OdRxClass desc() {
    // desc needs no instance, so it works before any window representation object exists.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindow_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindow_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned extension is wrapped without ownership and typed only as OdRxObject.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindow_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public static new AECDbDispRepWindow createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native object is created before any wrapper, then wrapped by the same transaction rule
    // as cast.
    IntPtr cPtr = CyneNix.AECDbDispRepWindow_createObject();
    AECDbDispRepWindow ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, true));
      ret = (AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, false);
    } else {
      ret = (AECDbDispRepWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindow), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWindow_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public void referenceModule() {
	CyneNix.AECDbDispRepWindow_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int result is cast directly to OdResult, with no check that it names a member.
    int ret = CyneNix.AECDbDispRepWindow_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
	CyneNix.AECDbDispRepWindow_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWindow_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
	// Returns the inherited drawableType result unchanged.
	return drawableType();
  }

}

}
