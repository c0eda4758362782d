/*
 * Wraps a native layout-grid 3D node so managed code can use it: the native pointer sits in a
 * HandleRef and each method forwards to a matching CyneNix entry point. Instances come from
 * createObject or cast, which split native ownership according to the current memory transaction,
 * and Dispose deletes the native object only when this wrapper owns it. Each method that calls
 * CyneNix, Dispose aside, checks for a pending native exception and throws it before returning.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLayoutGrid3dNode : AECLayoutGrid2dNode {
  /// <summary>
  /// Pointer typed for this class's own CyneNix calls; the base constructor is given a separately
  /// upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;
  
  private object locker = new object();
  
  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn goes to the base constructor, and Dispose
  /// deletes the native object only while swigCMemOwn is true.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLayoutGrid3dNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutGrid3dNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutGrid3dNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance serialises concurrent Dispose calls, so only one of them can see a
    // non-zero handle and delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete and the handle zeroed after it, so a repeated
          // Dispose skips the native delete, though base.Dispose runs each time.
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutGrid3dNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Under an active memory transaction two wrappers share cPtr: an owning one added to the
  /// transaction and a non-owning one returned, so disposing the result leaves the native object
  /// alone. With no transaction the returned wrapper owns cPtr itself. The pending-exception check
  /// comes only after the wrappers are built.
  /// </summary>
  public new static AECLayoutGrid3dNode cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutGrid3dNode ret;
    if (tr != null) {
      tr.AddObject((AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, true));
      ret = (AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, false);
    } else {
      ret = (AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutGrid3dNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECLayoutGrid3dNode createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dNode_createObject();
    AECLayoutGrid3dNode ret;
    if (tr != null) {
      tr.AddObject((AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, true));
      ret = (AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, false);
    } else {
      ret = (AECLayoutGrid3dNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dNode), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutGrid3dNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutGrid3dNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutGrid3dNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult unchecked, so a code with no
    // named member becomes an unnamed enum value, not an exception.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutGrid3dNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffsetZ() {
    double ret = CyneNix.AECLayoutGrid3dNode_GetOffsetZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The offset goes to the native setter unchanged; nothing on the managed side checks its range
  /// or rejects NaN.
  /// </summary>
  public void SetOffsetZ(double dOffsetAlongZ) {
    CyneNix.AECLayoutGrid3dNode_SetOffsetZ(swigCPtr, dOffsetAlongZ);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutGrid3dNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
