/*
 * Wraps the native AECDbDispRepAnchorBubToGridMdl object, which derives from
 * AECDbDispRepAnchorBubToGrid, exposing creation, casting, class lookup, DXF field reading and
 * writing, and disposal through CyneNix calls. Each level in the wrapper chain keeps its own
 * native pointer, and all levels share the inherited swigCMemOwn flag. Dispose runs from this
 * class upward, and the flag ensures the native object is deleted by this level at most once.
 * Every native call is followed by a pending-exception check that rethrows a native failure before
 * returning.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepAnchorBubToGridMdl : AECDbDispRepAnchorBubToGrid {
  /// <summary>
  /// Pointer as this class sees it. Each ancestor stores its own upcast copy, so clearing this one
  /// does not clear theirs.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The pointer is upcast here for the parent constructor, which upcasts it again before passing
  /// it further up. Each level keeps the form matching its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorBubToGridMdl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorBubToGridMdl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorBubToGridMdl obj) {
    // A null argument maps to a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Example: an owning wrapper is disposed. This block calls
        // delete_AECDbDispRepAnchorBubToGridMdl and sets the flag false. The parent's Dispose,
        // reached through base.Dispose, then finds the flag false, only zeroes its own handle, and
        // does not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorBubToGridMdl(swigCPtr);
        }
        // After this, later Dispose calls skip the block, but base.Dispose below still runs.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  
  public static new AECDbDispRepAnchorBubToGridMdl cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGridMdl_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorBubToGridMdl ret = null;
    // Inside a transaction, two wrappers share cPtr. The owning one goes to the transaction, and
    // the non-owning one is returned, so the caller never frees the object itself. Outside a
    // transaction, the returned wrapper owns it.
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper does not own the native class object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGridMdl_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGridMdl_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returned without ownership, so disposing the result leaves the native object alive.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorBubToGridMdl_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new AECDbDispRepAnchorBubToGridMdl createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGridMdl_createObject();
    AECDbDispRepAnchorBubToGridMdl ret = null;
    // Same ownership split as cast: the transaction gets the owning wrapper and the caller gets a
    // non-owning one.
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGridMdl)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGridMdl), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override ushort GetAECType() {
    // Overrides the parent's code with the value reported for this native class.
    ushort ret = CyneNix.AECDbDispRepAnchorBubToGridMdl_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public new void referenceModule() {
    CyneNix.AECDbDispRepAnchorBubToGridMdl_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorBubToGridMdl_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status becomes an OdResult by direct cast.
    return (Teigha.Core.OdResult)ret;
  }
  
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this level's fields through the native call. The managed side adds nothing.
    CyneNix.AECDbDispRepAnchorBubToGridMdl_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Static and pointer-based, so it can be called before a wrapper exists. It hides the parent's
  /// method of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorBubToGridMdl_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType through an OdGiDrawable view of this object.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}
}
