/*
 * Wraps a native MVB-to-UCS anchor, built on the anchor-to-reference base, for .NET through
 * CyneNix P/Invoke calls. It adds no accessors of its own: it covers wrapper lifetime, casting and
 * creation, class lookup, the native type code and DXF field reading and writing. Factory results
 * are owned by the current memory transaction when one is open, and by the returned wrapper
 * otherwise. Every native call is followed by a SWIGPendingException check that turns a native
 * error into a managed exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Only overrides and statics that forward to the matching CyneNix entry points; its anchoring data
/// is reached through the base class or native code.
/// </summary>
public class AECDbAnchorMVBToUCS : AECDbAnchorToRef {
  /// <summary>
  /// Holds the pointer as received for this class's calls, while the base keeps the upcast form; it
  /// becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorMVBToUCS(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorMVBToUCS_SWIGUpcast(cPtr), cMemoryOwn) {
    // The stored pointer is the one this class's entry points take, not the upcast pointer the
    // base constructor receives.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbAnchorMVBToUCS obj) {
    // Null maps to a zero handle, so null can be forwarded to native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper frees the native object, and it clears the flag first so a
        // repeated Dispose does nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorMVBToUCS(swigCPtr);
        }
        // The zeroed handle keeps later calls out of this block, while base.Dispose still runs
        // every time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbAnchorMVBToUCS cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction present, an owning wrapper is added to it and a non-owning one is
    // returned, so the caller's Dispose never frees the object; without one, the caller's wrapper
    // owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorMVBToUCS_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorMVBToUCS ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, true));
	    ret = (AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor from desc, like the one from isA, is wrapped without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorMVBToUCS_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorMVBToUCS_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object found for protocolClass is returned without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorMVBToUCS_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorMVBToUCS createObject() {
    // The new instance follows the same transaction ownership rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorMVBToUCS_createObject();
    AECDbAnchorMVBToUCS ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, true));
	    ret = (AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorMVBToUCS)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorMVBToUCS), retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code is returned as is, with no mapping in managed code.
    ushort ret = CyneNix.AECDbAnchorMVBToUCS_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorMVBToUCS_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult unchanged.
    int ret = CyneNix.AECDbAnchorMVBToUCS_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorMVBToUCS_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(System.IntPtr ptr) {
    // Takes a raw pointer, so it can be used without first creating a wrapper; new hides the base
    // version.
    string ret = CyneNix.AECDbAnchorMVBToUCS_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType through a virtual method that subclasses can override; new hides the
  /// base member of the same name.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  } 
}
}
