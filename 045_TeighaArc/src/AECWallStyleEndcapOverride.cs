/*
 * Wraps a native wall style endcap override, which adds to AECWallStyleOverride an endcap style
 * reference held as an OdDbObjectId. Each method calls its own CyneNix entry point, then rethrows
 * a pending native exception. isA, queryX, GetAECType and the DXF methods override the base
 * versions, so calls made through an AECWallStyleOverride reference still reach this type's entry
 * points. Dispose deletes only while owning. The factories and GetEndcapStyle give ownership to
 * the current MemoryTransaction when one is active.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;


public class AECWallStyleEndcapOverride : AECWallStyleOverride {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer goes to AECWallStyleOverride, whose constructor upcasts again for
  /// AECImpObj. Each of the three levels therefore holds a pointer of its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallStyleEndcapOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallStyleEndcapOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallStyleEndcapOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is inherited, not declared here, so clearing it stops
    // AECWallStyleOverride.Dispose, which base.Dispose reaches next, from deleting the same native
    // object a second time. That level still zeroes its own handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallStyleEndcapOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj goes to the native cast as a zero pointer. With a transaction active, the
  /// transaction receives the owning wrapper and the caller receives a non-owning one.
  /// </summary>
  public static AECWallStyleEndcapOverride cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleEndcapOverride_cast(OdRxObject.getCPtr(pObj));
    AECWallStyleEndcapOverride ret;
    if (mt != null) {
      mt.AddObject((AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, true));
      ret = (AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, false);
    } else {
      ret = (AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleEndcapOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleEndcapOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base queryX so the query uses this type's entry point. The result is not owned
  /// by the wrapper.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECWallStyleEndcapOverride_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction ownership split as cast, for a newly created native object.
  /// </summary>
  public static AECWallStyleEndcapOverride createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleEndcapOverride_createObject();
    AECWallStyleEndcapOverride ret;
    if (mt != null) {
      mt.AddObject((AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, true));
      ret = (AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, false);
    } else {
      ret = (AECWallStyleEndcapOverride)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleEndcapOverride), result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the type code from this class's entry point instead of the one from
  /// AECWallStyleOverride.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWallStyleEndcapOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallStyleEndcapOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overridden so DXF reading and writing use this type's entry points, even through a base
  /// reference.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECWallStyleEndcapOverride_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECWallStyleEndcapOverride_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetEndcapStyle() {
    // The id is built directly with new OdDbObjectId instead of through the helper, but ownership
    // splits the same way. An owning copy goes to the transaction and a non-owning one is
    // returned.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleEndcapOverride_GetEndcapStyle(swigCPtr);
    OdDbObjectId ret;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(result, true));
      ret = new OdDbObjectId(result, false);
    } else {
      ret = new OdDbObjectId(result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndcapStyle(OdDbObjectId id) {
    // Only the native pointer of id is passed. No managed reference to id is kept.
    CyneNix.AECWallStyleEndcapOverride_SetEndcapStyle(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper and needs no instance.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallStyleEndcapOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
