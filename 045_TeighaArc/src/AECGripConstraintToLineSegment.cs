/*
 * Wraps a native object and forwards each call to it. The native pointer is kept in swigCPtr and
 * passed, together with the native pointers of the arguments, to a matching CyneNix function.
 * createObject and cast build the wrapper and choose who owns the native object, depending on
 * whether the memory manager has a current transaction. Dispose deletes the native object only
 * when this wrapper owns it. After every native call, a pending native exception is rethrown as a
 * managed one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native line-segment grip constraint and forwards every call to it through
/// CyneNix.
/// </summary>
public class AECGripConstraintToLineSegment : AECGripConstraintCursorBased {
  /// <summary>
  /// Pointer typed as this class. The base class keeps its own upcast pointer, so this field is the
  /// one passed to every CyneNix call here. It is reset to zero once the native object is released.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// cPtr must point to a native object of this type, and the base receives it converted to the
  /// base type. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintToLineSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToLineSegment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null on to a native call sends a null pointer
  /// instead of throwing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintToLineSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. Clearing swigCMemOwn before the delete and zeroing the
  /// handle afterwards make any later call skip straight to base.Dispose, so the native object is
  /// deleted at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintToLineSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Inside a transaction, two wrappers share cPtr. The owning one is registered with the
  /// transaction, which then handles the release, and the non-owning one is returned, so disposing
  /// the result never deletes the native object. With no transaction, the returned wrapper is the
  /// owner.
  /// </summary>
  public static new AECGripConstraintToLineSegment cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToLineSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintToLineSegment ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, true));
      ret = (AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, true);
    }
    // The check runs after wrapping, so on a native failure the wrappers already exist but the
    // caller gets the rethrown exception instead of ret.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, as in isA, so disposing the returned descriptor leaves the
  /// native class descriptor alive.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToLineSegment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintToLineSegment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper picks the managed type itself here, since no type is passed. The result is
  /// non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToLineSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: within a transaction, the transaction's wrapper owns
  /// the freshly created native object.
  /// </summary>
  public new static AECGripConstraintToLineSegment createObject() {
    Teigha.Core.MemoryTransaction sg_tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripConstraintToLineSegment_createObject();
    AECGripConstraintToLineSegment ret = null;
    if(sg_tr!=null)
    {
      sg_tr.AddObject((AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, true));
      ret = (AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, false);
    }
    else
    {
      ret = (AECGripConstraintToLineSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToLineSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSegment(Teigha.Core.OdGePoint3d p1, Teigha.Core.OdGePoint3d p2) {
    CyneNix.AECGripConstraintToLineSegment_setSegment(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(p1), Teigha.Core.OdGePoint3d.getCPtr(p2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer result is cast straight to AECGr_Result, with no range check on this side.
  /// </summary>
  public override AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToLineSegment_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transformBy(Teigha.Core.OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintToLineSegment_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of swigCPtr, so it can be called before any wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripConstraintToLineSegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
