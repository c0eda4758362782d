/*
 * Wraps a native AECDbAnchorToRefFreeTrans so managed code can call it through CyneNix. Each
 * instance keeps a handle to the native object, and after each native call a pending native
 * exception is rethrown before a value is returned. The cast and createObject methods build
 * wrappers whose ownership of native memory depends on whether a MemoryTransaction is current.
 * Dispose frees the native object only while this wrapper owns it. desc, isA and queryX return
 * wrappers that never own what they wrap, and the DXF methods pass the filer's native pointer
 * straight through.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/**
    Namespace: Teigha.Arc

    <group ARC_DBENTITIES_CLASSES>
*/
public class AECDbAnchorToRefFreeTrans : AECDbAnchorToRef {
  /// <summary>
  /// Pointer to the native object as this class sees it, while the base class holds an upcast copy
  /// of the same object. Dispose sets it to IntPtr.Zero, so later native calls through this wrapper
  /// receive a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor gets the pointer converted to the base type by SWIGUpcast, together with
  /// the ownership flag that Dispose later reads as the inherited swigCMemOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorToRefFreeTrans(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorToRefFreeTrans_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorToRefFreeTrans obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete and the handle is zeroed after it, so a second
          // Dispose neither deletes twice nor reuses a stale pointer. A wrapper that does not own
          // its object just drops the pointer.
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorToRefFreeTrans(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


  public static AECDbAnchorToRefFreeTrans cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorToRefFreeTrans_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorToRefFreeTrans obj = null;
    if (memoryTransaction != null) {
      // With a transaction, the wrapper added to it owns the native object and the returned one
      // does not. The native object is then freed when the transaction disposes its wrapper, not
      // when the caller disposes the result.
      memoryTransaction.AddObject(obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, true));
      obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, false);
    } else {
      obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, true);
    }
    // The check comes after the wrapper is built, so a native failure surfaces here as a managed
    // exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // False means this wrapper never deletes the shared class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRefFreeTrans_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRefFreeTrans_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToRefFreeTrans_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public static AECDbAnchorToRefFreeTrans createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorToRefFreeTrans_createObject();
    AECDbAnchorToRefFreeTrans obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, true));
      obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, false);
    } else {
      obj = (AECDbAnchorToRefFreeTrans)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTrans), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }


  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorToRefFreeTrans_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public void referenceModule() {
    CyneNix.AECDbAnchorToRefFreeTrans_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorToRefFreeTrans_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }


  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorToRefFreeTrans_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorToRefFreeTrans_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
