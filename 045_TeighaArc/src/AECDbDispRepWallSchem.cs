/*
 * Wraps a native schematic wall display representation in a managed class that keeps its own
 * native pointer alongside the upcast pointer its base holds. createObject and cast get a native
 * pointer from CyneNix and wrap it, and they give ownership to the current MemoryTransaction when
 * one is active. Instance methods pass swigCPtr to the matching CyneNix call and then rethrow any
 * exception the native side left pending. Dispose deletes the native object only when this wrapper
 * owns it, then always calls the base Dispose.
 */
namespace Teigha.Arc {

	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Teigha.Core;
	using Teigha.TD;

/// <summary>
/// <para>Class AECDbDispRepWallSchem defines the schematic display representation for walls in AEC components. </para>
/// <para>Corresponding wrapper library: TA_SwigDbMgd.dll </para>
/// </summary>
public class AECDbDispRepWallSchem : AECDbDispRepWall {
	/// <summary>
	/// Pointer for this exact type; the base receives the upcast pointer instead, and Dispose
	/// zeroes this one before calling the base.
	/// </summary>
	private HandleRef swigCPtr;
	private object locker = new object();

	/// <summary>
	/// For internal use only.<br />
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECDbDispRepWallSchem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallSchem_SWIGUpcast(cPtr), cMemoryOwn) {
		// Stores the pointer as given, not the upcast value sent to the base; HandleRef also keeps
		// this wrapper reachable during each native call.
		swigCPtr = new HandleRef(this, cPtr);
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECDbDispRepWallSchem obj) {
	// A null wrapper yields a zero handle rather than a null dereference.
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  protected override void Dispose(bool disposing) {
	lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a repeated Dispose cannot delete twice; a
          // second call also finds a zero handle and skips this block entirely.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallSchem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, including when this handle was already zero.
      base.Dispose(disposing);
	}
  }

  public static new AECDbDispRepWallSchem cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallSchem_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepWallSchem ret = null;
    // With a transaction, wrapper A (owning) goes to the transaction and wrapper B (not owning) is
    // returned, so disposing B does not delete the native object; without one, the returned
    // wrapper owns it.
    if (mt != null) {
      mt.AddObject((AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, true));
      ret = (AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, false);
    } else {
      ret = (AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, true);
    }
    // Checked only after the wrappers are built, so a native failure still surfaces as an
    // exception here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

public static  new OdRxClass desc() {
    // Ownership is passed as false, so the returned class descriptor is not owned by its wrapper.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWallSchem_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWallSchem_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallSchem_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public static new AECDbDispRepWallSchem createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallSchem_createObject();
    AECDbDispRepWallSchem ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, true));
      ret = (AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, false);
    } else {
      ret = (AECDbDispRepWallSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallSchem), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWallSchem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public void referenceModule() {
	CyneNix.AECDbDispRepWallSchem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult without a range check, so an unnamed value passes through
    // unchanged.
    int ret = CyneNix.AECDbDispRepWallSchem_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
	CyneNix.AECDbDispRepWallSchem_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWallSchem_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
	// Forwards to the inherited drawableType with no change to the result.
	return drawableType();
  }

}

}
