/*
 * Wraps a native AECDbDispRepAnchorBubToGrid object so managed code can create, cast, query, read
 * and write DXF fields for, and dispose it through CyneNix entry points. Each wrapper holds a
 * HandleRef to the native object plus the inherited swigCMemOwn flag, which decides whether
 * Dispose deletes that object. createObject and cast check the current MemoryTransaction to decide
 * whether the returned wrapper or the transaction owns the object. After each native call the
 * CyneNix pending-exception slot is checked, so a native failure is thrown before any result is
 * returned.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepAnchorBubToGrid : AECDbDispRepAnchorEntToNode {
  /// <summary>
  /// This class's own view of the native pointer. The base class is given the upcast form instead,
  /// so the two may differ. Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The base constructor receives the pointer converted by the upcast call, while this class
  /// stores the unconverted cPtr. cMemoryOwn sets the inherited ownership flag that Dispose checks.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorBubToGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorBubToGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorBubToGrid obj) {
    // A null wrapper yields a zero handle, so callers pass a null native pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call. A repeated Dispose, or the ancestor's
          // Dispose reached through base.Dispose, therefore sees the flag false and does not
          // delete the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorBubToGrid(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block. base.Dispose still runs
        // every time so the ancestor can release its own pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  
  public static new AECDbDispRepAnchorBubToGrid cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGrid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorBubToGrid ret = null;
    // With a transaction open, an owning wrapper is handed to the transaction and a second,
    // non-owning wrapper is returned. Disposing the returned one then leaves the native object for
    // the transaction to release. With no transaction, the caller's wrapper owns it.
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing this wrapper never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGrid_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchorBubToGrid_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without a requested managed type and without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorBubToGrid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new AECDbDispRepAnchorBubToGrid createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepAnchorBubToGrid_createObject();
    AECDbDispRepAnchorBubToGrid ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, true));
      ret = (AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, false);
    } else {
      ret = (AECDbDispRepAnchorBubToGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorBubToGrid), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override ushort GetAECType() {
    // Returns the native type code unchanged as a ushort.
    ushort ret = CyneNix.AECDbDispRepAnchorBubToGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public new void referenceModule() {
    CyneNix.AECDbDispRepAnchorBubToGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorBubToGrid_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is reinterpreted as an OdResult value.
    return (Teigha.Core.OdResult)ret;
  }
  
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepAnchorBubToGrid_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Works from a raw pointer, so no wrapper instance is needed. The new modifier hides the
  /// ancestor's version rather than overriding it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorBubToGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Views this object as OdGiDrawable and forwards to drawableType.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}
}
