/*
 * Wraps a native cross-section wall display representation, keeping this type's native pointer
 * while its base holds the upcast one. A native pointer reaches a wrapper through the constructor,
 * createObject or cast; the two factories consult the current MemoryTransaction to decide which
 * wrapper owns the native object. Every other member forwards to a CyneNix function with swigCPtr
 * and rethrows a pending native exception before returning. Dispose ends ownership and zeroes the
 * pointer, then passes control to the base class.
 */
namespace Teigha.Arc {

	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Teigha.Core;
	using Teigha.TD;

/// <summary>
/// <para>Class AECDbDispRepWallXSection defines the cross section display representation for walls in AEC components. </para>
/// <para>Corresponding wrapper library: TA_SwigDbMgd.dll </para>
/// </summary>
public class AECDbDispRepWallXSection : AECDbDispRepWall {
	private HandleRef swigCPtr;
	private object locker = new object();

	/// <summary>
	/// For internal use only.<br />
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECDbDispRepWallXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallXSection_SWIGUpcast(cPtr), cMemoryOwn) {
		// Keeps the pointer exactly as passed in; only the base is given the upcast value.
		swigCPtr = new HandleRef(this, cPtr);
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECDbDispRepWallXSection obj) {
	// Returns a zero handle for null so native calls receive IntPtr.Zero instead of a dereference
	// failing here.
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  protected override void Dispose(bool disposing) {
	// Serializes Dispose on the same instance so the ownership check and delete are not
	// interleaved.
	lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag drops to false before deleting, so no later call on this wrapper can repeat
          // the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallXSection(swigCPtr);
        }
        // A zeroed handle makes any further Dispose skip straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
	}
  }

  public static new AECDbDispRepWallXSection cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallXSection_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepWallXSection ret = null;
    // An active transaction takes the owning wrapper while the caller gets a non-owning one; with
    // no transaction the caller's wrapper owns the native object outright.
    if (mt != null) {
      mt.AddObject((AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, true));
      ret = (AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, false);
    } else {
      ret = (AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

public static  new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWallXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxClass isA() {
    // Asks the object behind swigCPtr for its class, unlike desc, which needs no instance; the
    // result is not owned.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWallXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Here the helper receives no target type and the result comes back as a plain OdRxObject, not
    // owned by its wrapper.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallXSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public static new AECDbDispRepWallXSection createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallXSection_createObject();
    AECDbDispRepWallXSection ret = null;
    if (mt != null) {
      // Same split as in cast: the transaction holds the owning wrapper, and the caller's copy
      // must not delete the native object.
      mt.AddObject((AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, true));
      ret = (AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, false);
    } else {
      ret = (AECDbDispRepWallXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallXSection), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native value as is; no mapping happens on the managed side.
    ushort ret = CyneNix.AECDbDispRepWallXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public void referenceModule() {
	CyneNix.AECDbDispRepWallXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWallXSection_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
	// Failures are reported only through the pending-exception check, since nothing is returned.
	CyneNix.AECDbDispRepWallXSection_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so no wrapper instance is needed to query the name.
    string ret = CyneNix.AECDbDispRepWallXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
  }

}

}
