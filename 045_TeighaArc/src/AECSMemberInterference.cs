/*
 * Wraps a native AECSMemberInterference object and exposes getting and setting its interference
 * object as an AECSmartReference. It also supports creation, casting, runtime class queries and
 * DXF field input and output. Each method hands the stored native pointer to a CyneNix call and
 * rethrows any error that call left pending. Wrappers from cast and createObject own the native
 * object only when no MemoryTransaction is open; otherwise the transaction holds the owning
 * wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSMemberInterference : AECImpObj {
  /// <summary>
  /// This class's own native pointer, separate from the upcast pointer given to the base. Dispose
  /// zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the SWIGUpcast pointer while this wrapper keeps cPtr. cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSMemberInterference(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberInterference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSMemberInterference obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locked so the delete cannot run twice. Ownership is cleared before the delete and the handle
  /// is zeroed after it, and base.Dispose runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSMemberInterference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECSMemberInterference cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberInterference_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSMemberInterference ret = null;
    // Two wrappers share one pointer here: the transaction keeps the owning one, and the caller
    // receives a non-owning one whose disposal leaves the native object alone.
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, true));
      ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, false);
    }
    else
      ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, true);
    // Turns a pending native error into a managed exception. Every native call in this class is
    // followed by this check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so the native class descriptor outlives the returned wrapper.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberInterference_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberInterference_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped factory picks the wrapper type from the native object, and the result is
  /// non-owning.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberInterference_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECSMemberInterference createObject() {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberInterference_createObject();
    AECSMemberInterference ret = null;
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, true));
      ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, false);
    }
    else
      ret = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberInterference), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method through new, so callers holding an AECImpObj reference get the base
  /// version.
  /// </summary>
  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECSMemberInterference_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSMemberInterference_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int from the native side is cast to OdResult unchecked.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSMemberInterference_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSMemberInterference_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned AECSmartReference is built with ownership true, unlike the non-owning desc and
  /// isA results.
  /// </summary>
  public AECSmartReference GetInterferenceObject() {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECSMemberInterference_GetInterferenceObject(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the reference's native pointer, so a null sref reaches the native call as a zero
  /// handle.
  /// </summary>
  public void SetInterferenceObject(AECSmartReference sref) {
    CyneNix.AECSMemberInterference_SetInterferenceObject(swigCPtr, AECSmartReference.getCPtr(sref));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so the native class name is available without a wrapper instance.
  /// </summary>
  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSMemberInterference_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
