/*
 * Wraps a native dimension override that holds one visibility flag and forwards every call through
 * CyneNix to the native object behind swigCPtr. Instances come from createObject or cast, and both
 * check the current memory transaction to decide which wrapper owns the native object: the
 * returned one or a twin handed to the transaction. IsVisible and SetIsVisible read and write the
 * flag, while dxfInFields and dxfOutFields move the object's fields through a DXF filer. After
 * each native call, a pending native error is rethrown as a managed exception before the result is
 * used.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideDataVisibility : AECDimensionOverrideData {
  /// <summary>
  /// Pointer to the native object typed as this class; Dispose sets it to zero, so a later Dispose
  /// skips the delete.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new Object();
  /// <summary>
  /// The base receives the pointer produced by the upcast call, while this class keeps cPtr as
  /// given, so each level hands native code the pointer for its own type. cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideDataVisibility(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideDataVisibility_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideDataVisibility obj) {
    // A null wrapper yields a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so a
  /// repeated Dispose neither deletes twice nor reuses the old pointer. A non-owning wrapper only
  /// drops its handle, and base.Dispose runs in every case inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideDataVisibility(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static AECDimensionOverrideDataVisibility cast(Teigha.Core.OdRxObject pObj) {
    // Example: with a transaction open, two wrappers share cPtr. The one built with ownership true
    // goes to memoryTr, and the caller gets one built with ownership false, so disposing the
    // result leaves the native object in place. With no transaction, the caller's wrapper owns the
    // object and its Dispose deletes it.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideDataVisibility_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideDataVisibility ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, true ));
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, true);
    }
    // Native errors wait in SWIGPendingException until checked; this line turns one into a managed
    // exception before ret reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built with ownership false, so disposing it never deletes the
    // native class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideDataVisibility_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideDataVisibility_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideDataVisibility_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: under a current transaction, the owning wrapper is
  /// registered there and a non-owning one is returned.
  /// </summary>
  public static AECDimensionOverrideDataVisibility createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideDataVisibility_createObject();
    AECDimensionOverrideDataVisibility ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, true ));
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideDataVisibility)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataVisibility), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideDataVisibility_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideDataVisibility_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideDataVisibility_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult with its value unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideDataVisibility_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsVisible() {
    bool ret = CyneNix.AECDimensionOverrideDataVisibility_IsVisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsVisible(bool bIsVisible) {
    CyneNix.AECDimensionOverrideDataVisibility_SetIsVisible(swigCPtr, bIsVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new and static, so the compiler picks it by the declared type; this class's native
  /// name lookup is used only when the call names this type.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECDimensionOverrideDataVisibility_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
