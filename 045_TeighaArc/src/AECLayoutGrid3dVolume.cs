/*
 * Wraps a native layout-grid 3D volume, keeping its pointer in a HandleRef and forwarding each
 * call through CyneNix. Besides the same lifecycle as the node wrappers (createObject or cast to
 * obtain, Dispose to release), it exposes three unsigned X, Y and Z positions as separate getter
 * and setter pairs, each a single native call. Calls that reach CyneNix, Dispose aside, check for
 * a pending native exception and rethrow it before returning.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECLayoutGrid3dVolume : AECLayoutVolume {
  private HandleRef swigCPtr;
  
  private object locker = new object();
  
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECLayoutGrid3dVolume(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECLayoutGrid3dVolume_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECLayoutGrid3dVolume obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECLayoutGrid3dVolume(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs inside the same lock and after this class has zeroed its own handle, so
      // this class's handle is already zero when the base class runs its own cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The conversion itself happens natively on pObj's pointer; the managed side only wraps the cPtr
  /// that comes back, splitting ownership as createObject does.
  /// </summary>
  public new static AECLayoutGrid3dVolume cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dVolume_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECLayoutGrid3dVolume ret;
    if (tr != null) {
      tr.AddObject((AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, true));
      ret = (AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, false);
    } else {
      ret = (AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs no instance: asks CyneNix for the class descriptor and wraps it with ownership false, so
  /// disposing the wrapper does not delete the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dVolume_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECLayoutGrid3dVolume_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped wrapper helper, since the result is only known as an OdRxObject; ownership is
  /// false as with the descriptors.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECLayoutGrid3dVolume_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a memory transaction open, the transaction receives an owning wrapper for the new native
  /// object and the caller a non-owning one over the same pointer; otherwise the caller's wrapper
  /// owns it.
  /// </summary>
  public static AECLayoutGrid3dVolume createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECLayoutGrid3dVolume_createObject();
    AECLayoutGrid3dVolume ret;
    if (tr != null) {
      tr.AddObject((AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, true));
      ret = (AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, false);
    } else {
      ret = (AECLayoutGrid3dVolume)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECLayoutGrid3dVolume), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECLayoutGrid3dVolume_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECLayoutGrid3dVolume_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the filer's pointer to the native dxfInFields and returns its int status cast to
  /// OdResult, without checking that the value names a member.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECLayoutGrid3dVolume_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECLayoutGrid3dVolume_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Positions are unsigned, so a negative value cannot be passed; each getter returns what the
  /// native object holds, with no caching on the managed side.
  /// </summary>
  public uint GetXPosition() {
    uint ret = CyneNix.AECLayoutGrid3dVolume_GetXPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters forward the value unchanged and return nothing; no upper bound is checked here, so
  /// the X, Y and Z setters accept any uint.
  /// </summary>
  public void SetXPosition(uint uiXPosition) {
    CyneNix.AECLayoutGrid3dVolume_SetXPosition(swigCPtr, uiXPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetYPosition() {
    uint ret = CyneNix.AECLayoutGrid3dVolume_GetYPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetYPosition(uint uiYPosition) {
    CyneNix.AECLayoutGrid3dVolume_SetYPosition(swigCPtr, uiYPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetZPosition() {
    uint ret = CyneNix.AECLayoutGrid3dVolume_GetZPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZPosition(uint uiZPosition) {
    CyneNix.AECLayoutGrid3dVolume_SetZPosition(swigCPtr, uiZPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and fed a raw pointer, it names the native object's class without needing a wrapper for
  /// it; new hides the base member of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECLayoutGrid3dVolume_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
