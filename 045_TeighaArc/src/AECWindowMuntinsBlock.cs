/*
 * Wraps a native AECWindowMuntinsBlock object. Each call forwards the handle in swigCPtr to a
 * CyneNix function, then checks for a pending native exception and rethrows it. createObject and
 * cast choose the owning wrapper from the current MemoryTransaction. Dispose deletes the native
 * object only when this wrapper owns it. Apart from class queries and type reporting, the only
 * data path is DXF field input and output through a filer.
 */
namespace Teigha.Arc {


public class AECWindowMuntinsBlock : AECMuntinsBlock {
  /// <summary>
  /// Handle for this class's view of the native object. The base class keeps its own handle derived
  /// through the upcast function.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class is built from the upcast pointer, while this class keeps cPtr as given.
  /// cMemoryOwn marks whether disposal may delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWindowMuntinsBlock(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWindowMuntinsBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECWindowMuntinsBlock obj) {
    // Passing null yields a zero handle rather than dereferencing a null wrapper.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing swigCMemOwn before the delete guarantees that only one delete can happen per
        // wrapper.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWindowMuntinsBlock(swigCPtr);
        }
        // After the handle is reset, later Dispose calls skip straight to base.Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a MemoryTransaction is active, two wrappers share cPtr. The one added to the transaction
  /// owns it, and the returned one does not, so disposing the result leaves the native object alive
  /// until the transaction handles it.
  /// </summary>
  public static AECWindowMuntinsBlock cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECWindowMuntinsBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWindowMuntinsBlock ret = null;
    if(mt != null) {
      mt.AddObject((AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, true));
      ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, false);
    } else
      ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, true);
    // Any native error is raised here, after the wrappers above have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Non-owning wrapper around the shared class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWindowMuntinsBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of this native instance, also non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWindowMuntinsBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECWindowMuntinsBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // The result is wrapped without naming a type and without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same transaction-dependent ownership as cast.
  /// </summary>
  public static AECWindowMuntinsBlock createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECWindowMuntinsBlock_createObject();
    AECWindowMuntinsBlock ret = null;
    if(mt != null) {
      mt.AddObject((AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, true));
      ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, false);
    } else
      ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWindowMuntinsBlock), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWindowMuntinsBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() { CyneNix.AECWindowMuntinsBlock_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast directly to OdResult.
    int ret = CyneNix.AECWindowMuntinsBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer, and any native error is rethrown after the call.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECWindowMuntinsBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Static and pointer-based, so it can be called with no wrapper instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECWindowMuntinsBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
