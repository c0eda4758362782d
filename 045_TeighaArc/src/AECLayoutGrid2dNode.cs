/*
 * Wraps a native layout-grid node that extends a curve node, adding a Y offset stored as a double.
 * Each call forwards the node's own native handle to a CyneNix entry point and then rethrows any
 * pending native exception. createObject and cast attach ownership either to the current
 * memory-manager transaction or to the returned wrapper, and Dispose deletes the native node only
 * while the wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECLayoutGrid2dNode : AECLayoutCurveNode {
  /// <summary>
  /// Pointer to the node as this type. The base class holds the upcast pointer given to it by the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native node. The base receives the upcast form
  /// of the same pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECLayoutGrid2dNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutGrid2dNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null node maps to a zero handle instead of throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutGrid2dNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under lock(this), the native node is deleted only if the handle is non-zero and still owned.
  /// The handle is then zeroed so repeat calls do nothing here, and base.Dispose runs afterwards in
  /// every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before deleting, so the base layer's Dispose sees the inherited flag already
          // false.
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutGrid2dNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is active, it receives an owning wrapper and the caller gets a non-owning one
  /// over the same pointer. Otherwise, the caller's wrapper owns the node.
  /// </summary>
  public static AECLayoutGrid2dNode cast(Teigha.Core.OdRxObject pObj) {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid2dNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutGrid2dNode ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, true));
      ret = (AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, true);
    }
    // Raised only after the wrappers exist, so a native failure may leave one registered with the
    // transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid2dNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the runtime class without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid2dNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutGrid2dNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership rule as cast.
  /// </summary>
  public new static AECLayoutGrid2dNode createObject() {
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid2dNode_createObject();
    AECLayoutGrid2dNode ret = null;
    if(mt != null) {
      mt.AddObject((AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, true));
      ret = (AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, false);
    }
    else {
      ret = (AECLayoutGrid2dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid2dNode), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutGrid2dNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutGrid2dNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is returned as OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutGrid2dNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutGrid2dNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffsetY() {
    double ret = CyneNix.AECLayoutGrid2dNode_GetOffsetY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Any double is forwarded as given, and no range is checked here.
  /// </summary>
  public void SetOffsetY(double dOffset) {
    CyneNix.AECLayoutGrid2dNode_SetOffsetY(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup on a raw pointer that hides the base version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutGrid2dNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
