/*
 * Wraps a native constraint object that is configured with an OdGePlane through setPlane. apply
 * and transformBy pass the native pointer held in swigCPtr, along with their arguments' native
 * pointers, to CyneNix functions. createObject and cast decide ownership by whether the memory
 * manager has a current transaction, and Dispose deletes the native object only for an owning
 * wrapper. A pending native exception is checked after every call and rethrown as a managed
 * exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripConstraintToPlane : AECGripConstraintCursorBased {
  /// <summary>
  /// Pointer typed as this class. The base stores the upcast form, and this field is zeroed during
  /// Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The base class gets the upcast pointer and the same ownership flag. This class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintToPlane(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToPlane_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null wrapper reaches native code as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintToPlane obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owner flag is cleared before the native delete and the handle zeroed afterwards. A second
  /// Dispose therefore deletes nothing and only reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintToPlane(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is open, the transaction receives an owning wrapper and the caller a
  /// non-owning one over the same pointer, so only the transaction's wrapper can release it.
  /// Otherwise the caller's wrapper owns the object.
  /// </summary>
  public static new AECGripConstraintToPlane cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPlane_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintToPlane ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, true));
      ret = (AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptors are wrapped as non-owning here and in isA, so their disposal never deletes
  /// the native descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPlane_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToPlane_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No target type is passed to the helper, so it determines the managed type of the returned
  /// extension object. The wrapper does not own it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToPlane_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership rule as cast: inside a transaction, the transaction's wrapper owns the new
  /// native object and the returned wrapper does not.
  /// </summary>
  public new static AECGripConstraintToPlane createObject() {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToPlane_createObject();
    AECGripConstraintToPlane ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, true));
      ret = (AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToPlane), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the plane's native pointer. The pending-exception check afterwards surfaces any native
  /// failure.
  /// </summary>
  public void setPlane(Teigha.Core.OdGePlane cPlane) {
    CyneNix.AECGripConstraintToPlane_setPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(cPlane));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned integer is cast directly to AECGr_Result, so the value is whatever the native
  /// side produced.
  /// </summary>
  public override AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToPlane_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transformBy(Teigha.Core.OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintToPlane_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, and reads from the raw pointer given rather than from an instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripConstraintToPlane_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
