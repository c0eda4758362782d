/*
 * Wraps a native window assembly display representation that derives from the grid assembly
 * representation, pairing a native pointer for this type with the upcast pointer stored by the
 * base. createObject and cast obtain a native pointer and wrap it, giving an active
 * MemoryTransaction the owning wrapper and the caller a non-owning one. Instance members call the
 * matching CyneNix function with swigCPtr and rethrow any pending native exception before
 * returning. Dispose releases the native object only when owned, zeroes the pointer and then
 * always calls the base Dispose.
 */
namespace Teigha.Arc {

	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Teigha.Core;
	using Teigha.TD;

/// <summary>
/// <para>Class AECDbDispRepWindowAssembly is the display representation for window assemblies. </para>
/// <para>Corresponding wrapper library: TA_SwigDbMgd.dll </para>
/// </summary>
public class AECDbDispRepWindowAssembly : AECDbDispRepGridAssembly {
	/// <summary>
	/// Distinct from the base's pointer, which was upcast in the constructor; both refer to the
	/// same native object.
	/// </summary>
	private HandleRef swigCPtr;
	private object locker = new object();

	/// <summary>
	/// For internal use only.<br />
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public AECDbDispRepWindowAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
		// HandleRef ties the pointer to this wrapper so it stays reachable during native calls.
		swigCPtr = new HandleRef(this, cPtr);
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECDbDispRepWindowAssembly obj) {
	// Null maps to a zero handle, keeping this helper free of null dereferences.
	return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

  protected override void Dispose(bool disposing) {
	lock(this) {
      // A zero handle means an earlier Dispose already ran, so only the base call remains.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before the delete means a second pass never deletes the same native
          // object.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowAssembly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
	}
  }

  public static new AECDbDispRepWindowAssembly cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWindowAssembly_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssembly ret = null;
    // When a transaction is active, the owning wrapper is registered with it and only a non-owning
    // wrapper is returned.
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, true));
      ret = (AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, false);
    } else {
      // With no transaction, the caller's wrapper owns the native object, and its Dispose deletes
      // it.
      ret = (AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

public static  new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindowAssembly_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxClass isA() {
    // Queries the instance behind swigCPtr rather than the static class; the descriptor is not
    // owned.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindowAssembly_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssembly_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public static new AECDbDispRepWindowAssembly createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A new native object is made first; ownership then follows the same transaction rule as cast.
    IntPtr cPtr = CyneNix.AECDbDispRepWindowAssembly_createObject();
    AECDbDispRepWindowAssembly ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, true));
      ret = (AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, false);
    } else {
      ret = (AECDbDispRepWindowAssembly)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssembly), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native ushort is passed back unchanged.
    ushort ret = CyneNix.AECDbDispRepWindowAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }

  public void referenceModule() {
	// Returns nothing; native failures show up only through the pending-exception check.
	CyneNix.AECDbDispRepWindowAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int from native code becomes OdResult by a plain cast, so values outside the enum pass
    // through.
    int ret = CyneNix.AECDbDispRepWindowAssembly_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
	CyneNix.AECDbDispRepWindowAssembly_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and based on a raw pointer, so it can run without a wrapper instance.
    string ret = CyneNix.AECDbDispRepWindowAssembly_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
	// Forwards to drawableType and returns its result as is.
	return drawableType();
  }

}

}
