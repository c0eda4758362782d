/*
 * Wraps the native no-op grip constraint, a subclass of AECGripConstraint. It overrides apply so
 * the call goes to this class's own native entry. The rest copies the base wrapper's patterns: a
 * separate handle beside the upcast one, transaction-aware wrapping in cast and createObject, and
 * a pending-exception check after each native call. The shape factories inherited from the base
 * return AECGripConstraint, not this type.
 */
namespace Teigha.Arc {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;

public class AECGripConstraintNone : AECGripConstraint {
  /// <summary>
  /// Handle to the native object as this subclass sees it; the base class holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the pointer converted by AECGripConstraintNone_SWIGUpcast to the base and keeps the
  /// original here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintNone(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintNone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintNone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through AECGripConstraintNone's native delete when owned. The base Dispose then finds
  /// swigCMemOwn false and only clears its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintNone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, the transaction keeps the owning wrapper and the caller gets a
  /// non-owning one; otherwise the returned wrapper owns the object.
  /// </summary>
  public static AECGripConstraintNone cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraintNone_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintNone ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, true));
       ret_instance = (AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintNone_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintNone_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  public override OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_value = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintNone_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Creates a new native no-op constraint and wraps it like cast does.
  /// </summary>
  public static AECGripConstraintNone createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraintNone_createObject();
    AECGripConstraintNone ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, true));
       ret_instance = (AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraintNone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintNone), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Calls AECGripConstraintNone_apply instead of the base entry. A wrapper of this type uses it
  /// even when reached through an AECGripConstraint reference.
  /// </summary>
  public override AECGr_Result apply(Teigha.Core.OdGeVector3d vViewDir, Teigha.Core.OdGePoint3d ptGrip, Teigha.Core.OdGePoint3d ptNew) {
    AECGr_Result ret_value = (AECGr_Result)CyneNix.AECGripConstraintNone_apply(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir), Teigha.Core.OdGePoint3d.getCPtr(ptGrip), Teigha.Core.OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Static and takes a raw pointer, so it works before a wrapper exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret_value = CyneNix.AECGripConstraintNone_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

}

}
