/*
 * Wraps a native slab interference object that holds a MassElemOperation and an AECSmartReference,
 * each read and written through a getter/setter pair. Members pass the stored handle to CyneNix
 * entry points and rethrow any native exception left pending. Instances come from createObject or
 * cast, where an active MemoryTransaction takes the owning wrapper and the caller gets a
 * non-owning one. Dispose deletes the native object only while this wrapper still owns it.
 * dxfInFields and dxfOutFields read and write its fields through a DXF filer.
 */
namespace Teigha.Arc {

public class AECSlabInterference : AECImpObj {
  /// <summary>
  /// Native handle for this class; the AECImpObj base keeps its own upcast pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base gets the pointer from AECSlabInterference_SWIGUpcast; cMemoryOwn tells Dispose
  /// whether to delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSlabInterference(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabInterference_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a HandleRef with IntPtr.Zero, so native callers see a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSlabInterference obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that only one thread can run the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the flag first means the delete happens at most once, even if Dispose is called
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSlabInterference(swigCPtr);
        }
        // A zeroed handle makes any later Dispose skip straight to base.Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side for an AECSlabInterference view of pObj and wraps the pointer it returns.
  /// </summary>
  public static AECSlabInterference cast(Teigha.Core.OdRxObject pObj) {
    global::System.IntPtr cPtr = CyneNix.AECSlabInterference_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabInterference ret = null;
    // The wrapper added to mt owns the native object, and the returned one does not. Without a
    // transaction the returned wrapper owns it and must be disposed by the caller.
    if(mt != null) {
      mt.AddObject(((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, true)));
      ret = ((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, false));
    }
    else
    {
        ret = ((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, true));
    }
    // Checked after wrapping, so a native error still stops ret from being returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is non-owning, so disposing it leaves the native descriptor alone.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabInterference_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for this instance's runtime class.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabInterference_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extension object is wrapped without ownership through odrxCreateObjectInternal.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECSlabInterference_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast, depending on whether a MemoryTransaction is active.
  /// </summary>
  public static AECSlabInterference createObject() {
    global::System.IntPtr cPtr = CyneNix.AECSlabInterference_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECSlabInterference ret = null;
    if(mt != null) {
      mt.AddObject(((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, true)));
      ret = ((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, false));
    }
    else
    {
        ret = ((AECSlabInterference)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabInterference), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass can supply its own native type code.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSlabInterference_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so the static type of the reference decides which native entry point runs.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECSlabInterference_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is converted to OdResult without validation.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSlabInterference_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSlabInterference_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to MassElemOperation without checking that it names a defined member.
  /// </summary>
  public MassElemOperation GetOperationType() {
    MassElemOperation ret = (MassElemOperation)CyneNix.AECSlabInterference_GetOperationType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sent to native code as the enum's underlying int.
  /// </summary>
  public void SetOperationType(MassElemOperation eType) {
    CyneNix.AECSlabInterference_SetOperationType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned pointer in a new AECSmartReference that owns it, so the caller
  /// should dispose every wrapper it receives.
  /// </summary>
  public AECSmartReference GetInterferenceObject() {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECSlabInterference_GetInterferenceObject(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the native pointer of srefEntity; the caller's wrapper keeps its own ownership
  /// flag.
  /// </summary>
  public void SetInterferenceObject(AECSmartReference srefEntity) {
    CyneNix.AECSlabInterference_SetInterferenceObject(swigCPtr, AECSmartReference.getCPtr(srefEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can be called without an AECSlabInterference instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSlabInterference_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
