/*
 * Exposes the native AECDbAnchorToRefFreeTransOpening to managed code, one level below
 * AECDbAnchorToRefFreeTrans. Each level of the hierarchy keeps its own handle: the constructor
 * hands an upcast pointer to the parent, and Dispose clears this level before calling the parent's
 * Dispose. Objects come from cast or createObject, which check for a current MemoryTransaction to
 * decide whether the caller or the transaction owns the native memory. The other methods forward
 * to CyneNix and rethrow a pending native exception.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/**
    Namespace: Teigha.Arc

    <group ARC_DBENTITIES_CLASSES>
*/
public class AECDbAnchorToRefFreeTransOpening : AECDbAnchorToRefFreeTrans {
  /// <summary>
  /// Holds the pointer in this class's own type. It is separate from the parent's swigCPtr, which
  /// holds the upcast form of the same native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Only this constructor converts the pointer with SWIGUpcast. The parent's constructor then
  /// upcasts its argument once more for its own base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorToRefFreeTransOpening(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorToRefFreeTransOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorToRefFreeTransOpening obj) {
    // Passing null yields IntPtr.Zero rather than throwing, and native methods receive that null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level was already disposed, so only the parent's Dispose runs
      // again.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorToRefFreeTransOpening(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The chain continues upward while the lock is held, so each level releases its handle in
      // order from this class to the root.
      base.Dispose(disposing);
    }
  }


  public static AECDbAnchorToRefFreeTransOpening cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorToRefFreeTransOpening_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorToRefFreeTransOpening obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, true));
      // The second wrapper points at the same native object but passes false, so disposing it
      // frees nothing. Ownership stays with the copy the transaction holds.
      obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, false);
    } else {
      // Without a transaction the caller's wrapper owns the native object and must be disposed to
      // free it.
      obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRefFreeTransOpening_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorToRefFreeTransOpening_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // queryX asks for no managed type, and the result is wrapped as not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorToRefFreeTransOpening_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public static AECDbAnchorToRefFreeTransOpening createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorToRefFreeTransOpening_createObject();
    AECDbAnchorToRefFreeTransOpening obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, true));
      obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, false);
    } else {
      obj = (AECDbAnchorToRefFreeTransOpening)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorToRefFreeTransOpening), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }


  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorToRefFreeTransOpening_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public void referenceModule() {
    CyneNix.AECDbAnchorToRefFreeTransOpening_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is cast to OdResult without checking its range.
    int ret = CyneNix.AECDbAnchorToRefFreeTransOpening_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }


  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorToRefFreeTransOpening_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Static and given a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorToRefFreeTransOpening_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
