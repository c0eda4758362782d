/*
 * Wraps a native free-railing-to-stair anchor so .NET code can call it through SWIG-style P/Invoke
 * entry points on CyneNix. Each wrapper holds one native pointer in two forms: the base class gets
 * the upcast pointer, and swigCPtr keeps the pointer as received for this class's own calls. The
 * factories (cast, createObject and AttachAnchor) use the current memory transaction to decide
 * which wrapper owns the native result. Every native call is followed by a SWIGPendingException
 * check, so a native error becomes a managed exception once the call returns.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Adds to the railing anchor base the class lookup, DXF field reading and writing, repositioning
/// and a static attach helper, each forwarding to its own CyneNix entry point.
/// </summary>
public class AECDbAnchorFreeRailingToStair : AECDbAnchorRailing {
  /// <summary>
  /// Pointer used for this class's native calls; it is reset to a zero handle in Dispose, and
  /// HandleRef keeps this wrapper reachable while a P/Invoke call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorFreeRailingToStair(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorFreeRailingToStair_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base received the upcast pointer, but this class's own entry points take the pointer as
    // passed in, so that one is stored here.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbAnchorFreeRailingToStair obj) {
    // A null wrapper becomes a zero handle, so callers can pass null through to native code as a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object, and the flag is cleared before the
        // delete so a repeated Dispose cannot delete it twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorFreeRailingToStair(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block, while base.Dispose below
        // still runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbAnchorFreeRailingToStair cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the transaction gets an owning wrapper and the caller gets a
    // non-owning one over the same pointer, so disposing the returned object never deletes the
    // native one; with no transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorFreeRailingToStair_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorFreeRailingToStair ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, true));
	    ret = (AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, true);
    }
    // The pending check comes after the wrappers are built, so when it throws, a wrapper already
    // handed to the transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorFreeRailingToStair_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorFreeRailingToStair_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returns the native answer for protocolClass as a non-owning wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorFreeRailingToStair_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbAnchorFreeRailingToStair createObject() {
    // Uses the same ownership split as cast, applied to a newly created native instance.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retPtr = CyneNix.AECDbAnchorFreeRailingToStair_createObject();
    AECDbAnchorFreeRailingToStair ret = null;
    if (mt != null) {
	    mt.AddObject((AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, true));
	    ret = (AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, false);
    }
    else {
	    ret = (AECDbAnchorFreeRailingToStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorFreeRailingToStair), retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorFreeRailingToStair_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorFreeRailingToStair_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult as is, with no range check.
    int ret = CyneNix.AECDbAnchorFreeRailingToStair_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorFreeRailingToStair_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idRailing, Teigha.TD.OdDbObjectId idStair) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Passes both ids to native code and wraps the returned id with the same transaction-based
    // ownership split as cast.
    IntPtr retPtr = CyneNix.AECDbAnchorFreeRailingToStair_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idRailing), Teigha.TD.OdDbObjectId.getCPtr(idStair));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
	    mt.AddObject(new Teigha.TD.OdDbObjectId(retPtr, true));
	    ret = new Teigha.TD.OdDbObjectId(retPtr, false);
    }
    else {
	    ret = new Teigha.TD.OdDbObjectId(retPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    // bUpdateAnchor is passed through unchanged, and the native int status becomes an OdResult.
    int ret = CyneNix.AECDbAnchorFreeRailingToStair_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected new static string getRealClassName(System.IntPtr ptr) {
    // Static and keyed by a raw pointer, so it can be called for a pointer that has no wrapper
    // yet; new hides the base version.
    string ret = CyneNix.AECDbAnchorFreeRailingToStair_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual entry point that forwards to drawableType, so subclasses can override it; new hides
  /// the base member of the same name.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  } 
}
}
