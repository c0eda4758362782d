/*
 * Wraps the native geometry version container, a specialised AECDbObject. It repeats the base
 * class's pointer handling, ownership rule and pending-exception check, but calls its own CyneNix
 * entry points. GetAECType, isA, queryX and the DXF/DWG field filers override the base versions.
 * desc, referenceModule, getRealClassName and vb_drawableType only hide them, so calls through an
 * AECDbObject reference still reach the base implementations. Other members, such as the
 * description and override accessors, are inherited unchanged.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbObjectGeometryVersionContainer : AECDbObject {
  /// <summary>
  /// Separate from the base class's private handle. It holds the pointer before
  /// AECDbObjectGeometryVersionContainer_SWIGUpcast adjusts it for AECDbObject.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The same ownership flag reaches AECDbObject, whose constructor upcasts the pointer again for
  /// its own base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbObjectGeometryVersionContainer(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbObjectGeometryVersionContainer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbObjectGeometryVersionContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted here through this class's own delete entry point. The inherited
  /// ownership flag is cleared first, so the chained AECDbObject Dispose only zeroes its handle and
  /// deletes nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbObjectGeometryVersionContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction current, the transaction owns the native object and the caller gets a
  /// non-owning wrapper. Without one, the returned wrapper owns it.
  /// </summary>
  public static AECDbObjectGeometryVersionContainer cast(global::Teigha.Core.OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObjectGeometryVersionContainer_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbObjectGeometryVersionContainer managedObject = null;
    if (txn != null) {
      txn.AddObject(((AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, true)));
      managedObject = (AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, false);
    } else {
      managedObject = (AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Hides AECDbObject.desc. Calling desc on the base type returns the base descriptor.
  /// </summary>
  public new static global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret_val = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObjectGeometryVersionContainer_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret_val = (global::Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbObjectGeometryVersionContainer_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret_val = Helpers.odrxCreateObjectInternal(CyneNix.AECDbObjectGeometryVersionContainer_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Creates a native container and applies the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbObjectGeometryVersionContainer createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawObject = CyneNix.AECDbObjectGeometryVersionContainer_createObject();
    AECDbObjectGeometryVersionContainer managedObject = null;
    if (txn != null) {
      txn.AddObject(((AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, true)));
      managedObject = (AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, false);
    } else {
      managedObject = (AECDbObjectGeometryVersionContainer)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbObjectGeometryVersionContainer), rawObject, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return managedObject;
  }

  /// <summary>
  /// Overrides the virtual base method, so even AECDbObject references report this class's AEC
  /// type.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret_val = CyneNix.AECDbObjectGeometryVersionContainer_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Declared new rather than override: which native function runs depends on the static type of
  /// the reference.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbObjectGeometryVersionContainer_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All four filer methods override the base versions, so serialisation through any reference uses
  /// this class's native field readers and writers.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret_val = CyneNix.AECDbObjectGeometryVersionContainer_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret_val;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbObjectGeometryVersionContainer_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dwgInFields(global::Teigha.TD.OdDbDwgFiler pFiler) {
    int ret_val = CyneNix.AECDbObjectGeometryVersionContainer_dwgInFields(swigCPtr, global::Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret_val;
  }

  public override void dwgOutFields(global::Teigha.TD.OdDbDwgFiler pFiler) {
    CyneNix.AECDbObjectGeometryVersionContainer_dwgOutFields(swigCPtr, global::Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version. The caller's static type chooses which native name lookup runs on the
  /// raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret_val = CyneNix.AECDbObjectGeometryVersionContainer_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }
  /// <summary>
  /// new virtual starts a separate override chain. Calls through an AECDbObject reference use
  /// AECDbObject.vb_drawableType instead of this method.
  /// </summary>
  public new virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
  return drawableType();
  }
}

}
