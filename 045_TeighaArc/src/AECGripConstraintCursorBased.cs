/*
 * Wraps the native cursor-based grip constraint, a subclass of AECGripConstraint, and adds
 * transformBy, which forwards a 3D matrix to the native object. It uses the same wrapper patterns
 * as its base. It keeps its own handle next to the upcast one given to the base. cast and
 * createObject are transaction-aware, and every native call is followed by a pending-exception
 * check. It inherits apply and the shape factories unchanged, and those factories return
 * AECGripConstraint rather than this type.
 */
namespace Teigha.Arc {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;

public class AECGripConstraintCursorBased : AECGripConstraint {
  /// <summary>
  /// Handle to the native object as this subclass sees it, separate from the upcast handle the base
  /// class keeps.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECGripConstraintCursorBased_SWIGUpcast; the
  /// unconverted one stays here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripConstraintCursorBased(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintCursorBased_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintCursorBased obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's own native delete entry when owned. The base Dispose that follows
  /// finds swigCMemOwn already false and only zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintCursorBased(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is current, it receives the owning wrapper and the caller gets a non-owning
  /// one over the same pointer.
  /// </summary>
  public static AECGripConstraintCursorBased cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraintCursorBased_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripConstraintCursorBased ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, true));
       ret_instance = (AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintCursorBased_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_value = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGripConstraintCursorBased_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  public override OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_value = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintCursorBased_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

  /// <summary>
  /// Same transaction handling as cast, for a newly created native object.
  /// </summary>
  public static AECGripConstraintCursorBased createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();    
    IntPtr ret_value = CyneNix.AECGripConstraintCursorBased_createObject();
    AECGripConstraintCursorBased ret_instance = null;
    if(mt != null) {
       mt.AddObject((AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, true));
       ret_instance = (AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, false);
    }
    else
       ret_instance = (AECGripConstraintCursorBased)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintCursorBased), ret_value, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_instance;
  }

  /// <summary>
  /// Returns nothing, so a native failure surfaces only through the rethrown pending exception.
  /// </summary>
  public virtual void transformBy(Teigha.Core.OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintCursorBased_transformBy(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so no wrapper is needed to call it.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret_value = CyneNix.AECGripConstraintCursorBased_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_value;
  }

}

}
