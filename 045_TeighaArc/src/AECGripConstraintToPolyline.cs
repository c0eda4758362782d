/*
 * Wraps a native constraint object that set configures from a Contour2D. apply and transformBy
 * hand the native pointer in swigCPtr, plus their arguments' native pointers, to CyneNix
 * functions. createObject and cast pick ownership from the memory manager's current transaction,
 * and Dispose deletes the native object only for an owning wrapper. After every native call, a
 * pending native exception is thrown as a managed exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripConstraintToPolyline : AECGripConstraintCursorBased {
  /// <summary>
  /// Pointer typed as this class. The base class holds the upcast one, and Dispose resets this to
  /// zero.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The base class receives the upcast pointer and the ownership flag. This class keeps cPtr for
  /// its own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintToPolyline(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToPolyline_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, which native code receives as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintToPolyline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the instance lock, the owner flag is dropped before the native delete and the handle
  /// zeroed afterwards. A second Dispose therefore finds a zero handle and only calls base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintToPolyline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// In a transaction, ownership goes to a wrapper registered with the transaction and the caller
  /// gets a non-owning wrapper over the same pointer. Outside one, the caller's wrapper owns the
  /// native object and its Dispose deletes it.
  /// </summary>
  public static new AECGripConstraintToPolyline cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPolyline_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintToPolyline ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, true));
      ret = (AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false, here and in isA, so disposing the descriptor wrapper never deletes the native
  /// class descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPolyline_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPolyline_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No type is given, so the helper chooses the managed wrapper type. The result is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToPolyline_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// New native objects follow the cast ownership rule: the transaction's wrapper owns them when a
  /// transaction is open.
  /// </summary>
  public new static AECGripConstraintToPolyline createObject() {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPolyline_createObject();
    AECGripConstraintToPolyline ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, true));
      ret = (AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPolyline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPolyline), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the contour's native pointer on. A pending native error is rethrown immediately after
  /// the call.
  /// </summary>
  public void  set(Teigha.FacetModeler.Contour2D cBase) {
    CyneNix.AECGripConstraintToPolyline_set(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cBase));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is the native integer cast to AECGr_Result, unchecked on this side.
  /// </summary>
  public override AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToPolyline_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transformBy(Teigha.Core.OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintToPolyline_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup from a raw pointer, usable before a wrapper instance exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripConstraintToPolyline_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
