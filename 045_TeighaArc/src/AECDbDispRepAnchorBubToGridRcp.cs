/*
 * Wraps the native AECDbDispRepAnchorBubToGridRcp object, a sibling of the Mdl variant under
 * AECDbDispRepAnchorBubToGrid, so managed code can create, cast, query, serialize and dispose it
 * through CyneNix calls. A chain of wrappers, from this class up through its ancestors, each keeps
 * a pointer to the same native object, and all share one inherited ownership flag. createObject
 * and cast use the current MemoryTransaction to decide which wrapper owns the native object. Each
 * native call checks for a pending exception before returning.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepAnchorBubToGridRcp : AECDbDispRepAnchorBubToGrid {
  /// <summary>
  /// Pointer used for this class's own native calls. Ancestors hold their own upcast copies.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The upcast pointer goes to the parent constructor, and the raw cPtr is stored here. cMemoryOwn
  /// decides whether Dispose may delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorBubToGridRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorBubToGridRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorBubToGridRcp obj) {
    // A null wrapper becomes a zero handle instead of a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Clearing the shared flag first means the parent's
        // Dispose, called below, finds it false and skips its own delete, so the object is freed
        // once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorBubToGridRcp(swigCPtr);
        }
        // Zeroing the handle turns any further Dispose into a no-op here. The base call below
        // still runs each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  
  public static new AECDbDispRepAnchorBubToGridRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGridRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorBubToGridRcp ret = null;
    // Inside a transaction, the transaction receives an owning wrapper, and the caller gets a
    // non-owning wrapper over the same cPtr that frees nothing when disposed. Without a
    // transaction, the caller's wrapper owns the object.
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so the native class descriptor outlives this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGridRcp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGridRcp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is never owned by the returned wrapper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorBubToGridRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new AECDbDispRepAnchorBubToGridRcp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGridRcp_createObject();
    AECDbDispRepAnchorBubToGridRcp ret = null;
    // The ownership split matches cast: an owning wrapper goes to the transaction and a non-owning
    // one is returned.
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGridRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridRcp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override ushort GetAECType() {
    // Returns the native type code for this class as reported by CyneNix.
    ushort ret = CyneNix.AECDbDispRepAnchorBubToGridRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public new void referenceModule() {
    CyneNix.AECDbDispRepAnchorBubToGridRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorBubToGridRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast directly to OdResult.
    return (Teigha.Core.OdResult)ret;
  }
  
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Field writing is done entirely on the native side.
    CyneNix.AECDbDispRepAnchorBubToGridRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Takes a raw pointer rather than a wrapper, and hides the parent's method of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorBubToGridRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Calls drawableType through an OdGiDrawable view of this object.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}
}
