/*
 * Wraps a native railing post for managed callers, reusing the vertical-component base class. It
 * overrides the type query, protocol lookup, type code and DXF field reading and writing with
 * post-specific CyneNix entry points. Each call passes the stored native handle, then rethrows any
 * exception native code left pending. createObject and cast choose wrapper ownership from the
 * current memory transaction. Dispose deletes the native post only when this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
public class AECRailingPost : Teigha.Arc.AECRailingVerticalComponent {
  /// <summary>
  /// Post pointer kept apart from the upcast pointer handed to the base constructor. Dispose zeroes
  /// it, after which getCPtr returns the zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// A null wrapper yields a zero handle, which reaches native code as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECRailingPost obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this instance, the ownership flag is cleared before delete_AECRailingPost runs
  /// and the handle is zeroed after it, so repeated calls never delete twice. base.Dispose runs on
  /// every call, including ones that find a zero handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECRailingPost(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


  /// <summary>
  /// cMemoryOwn goes to the base together with the upcast pointer. The inherited swigCMemOwn flag
  /// it sets is what Dispose checks before deleting.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECRailingPost(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRailingPost_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// With a current memory transaction, an owning wrapper goes to the transaction and the caller
  /// gets a non-owning one. Without a transaction, the caller's wrapper owns the native post.
  /// </summary>
  public static AECRailingPost cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingPost_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECRailingPost ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, true)));
      ret = (AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, false));
    } else {
      ret = (AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, true));
    }
    // The pending native exception is rethrown only after the wrappers have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECRailingPost_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because these are overrides, a post held through a base-class reference still reaches the
  /// post-specific native entry points.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECRailingPost_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol extension comes back in a wrapper built with ownership false, whatever the memory
  /// transaction state.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECRailingPost_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction-dependent ownership split as cast, applied to a newly created native post.
  /// </summary>
  public static AECRailingPost createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingPost_createObject();
    AECRailingPost ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, true)));
      ret = (AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, false));
    } else {
      ret = (AECRailingPost)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingPost), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECRailingPost_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECRailingPost_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result code from reading the post's DXF fields, and dxfOutFields writes
  /// them through the same kind of filer.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRailingPost_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECRailingPost_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it takes a raw pointer and needs no existing wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECRailingPost_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
