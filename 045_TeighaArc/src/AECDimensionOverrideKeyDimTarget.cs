/*
 * Wraps a native dimension override key that holds a target reference. It keeps a HandleRef to the
 * native object next to the upcast pointer handed to the base class. Every method passes that
 * handle to a CyneNix entry point and then rethrows any exception the native side left pending.
 * The static cast and createObject factories decide who owns the wrapper by checking for a current
 * MemoryTransaction. Dispose deletes the native object only when this wrapper owns it. setTarget
 * and target write and read the AECSmartReference stored on the native key.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
public class AECDimensionOverrideKeyDimTarget : AECDimensionOverrideKeyLogical {
  /// <summary>
  /// This class's own handle to the native object. The base receives the pointer only after
  /// AECDimensionOverrideKeyDimTarget_SWIGUpcast, so the two handles are kept in separate fields.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is passed to the base, because swigCMemOwn is inherited rather than declared here.
  /// That flag decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeyDimTarget(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeyDimTarget_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDimensionOverrideKeyDimTarget obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer and no .NET
    // exception is thrown at this point.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this), so two threads disposing at the same time cannot both pass the
  /// ownership check and delete the object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose skips the delete, and
          // base.Dispose sees the flag already false.
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideKeyDimTarget(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip this block, and getCPtr then returns
        // the zero handle.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so base.Dispose is reached on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast of pObj produces the pointer; ownership of the resulting wrapper depends on
  /// whether a MemoryTransaction is active.
  /// </summary>
  public static AECDimensionOverrideKeyDimTarget cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyDimTarget_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyDimTarget ret = null;
    // With a transaction, two wrappers share one pointer: the transaction receives the owning one
    // (true) and the caller gets one built with false, so disposing the returned wrapper never
    // deletes the native object. Without a transaction, the caller's wrapper owns the object.
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget;
    // Checked only after the wrappers are built, so an error recorded during the native cast
    // reaches the caller as a .NET exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of this type's class descriptor, wrapped with ownership false so that disposing
  /// the wrapper does not delete the descriptor.
  /// </summary>
  public static global::Teigha.Core.OdRxClass desc() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyDimTarget_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native object itself. Because derived keys override isA, a derived
  /// object reached through this type reports the derived descriptor.
  /// </summary>
  public override global::Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeyDimTarget_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal with no explicit type, unlike desc and isA, and wraps the
    // result without ownership.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeyDimTarget_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native key and applies the same transaction ownership rule as cast.
  /// </summary>
  public static AECDimensionOverrideKeyDimTarget createObject() {
    global::System.IntPtr cPtr = CyneNix.AECDimensionOverrideKeyDimTarget_createObject();
     global::Teigha.Core.MemoryTransaction mem = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::Teigha.Arc.AECDimensionOverrideKeyDimTarget ret = null;
    if (mem != null)
    {
      mem.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget);
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, false) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget;
    }
    else
      ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDimensionOverrideKeyDimTarget), cPtr, true) as global::Teigha.Arc.AECDimensionOverrideKeyDimTarget;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeyDimTarget_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeyDimTarget_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, so codes outside the named members pass
  /// through unchanged.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideKeyDimTarget_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the same filer handle that dxfInFields reads from.
  /// </summary>
  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeyDimTarget_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the reference on the native key by passing its handle from AECSmartReference.getCPtr;
  /// target reads it back.
  /// </summary>
  public void setTarget(AECSmartReference targetId) {
    CyneNix.AECDimensionOverrideKeyDimTarget_setTarget(swigCPtr, AECSmartReference.getCPtr(targetId));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSmartReference target() {
    // Built with cMemoryOwn false, unlike the wrapper cast and createObject return when no
    // transaction is active.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECDimensionOverrideKeyDimTarget_target(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides the base version. It takes a raw pointer instead of this
  /// wrapper's handle.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeyDimTarget_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Alias that returns target().
  /// </summary>
  public AECSmartReference vb_target() {
    return target();
  }
}

}
