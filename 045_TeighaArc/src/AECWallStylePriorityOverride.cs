/*
 * Wraps a native AECWallStylePriorityOverride object so .NET code can use it. Each member passes
 * the handle in swigCPtr to a CyneNix function and then rethrows any exception the native call
 * left pending. Instances come from createObject or cast, which use the current MemoryTransaction
 * to decide which wrapper owns the native object. Dispose deletes that object only when this
 * wrapper owns it. The component name, component id and priority are read and written directly on
 * the native object, and dxfInFields and dxfOutFields move its fields through a DXF filer.
 */
namespace Teigha.Arc {


public class AECWallStylePriorityOverride : AECWallStyleOverride {
  /// <summary>
  /// Handle to the native object as this class sees it. The base class keeps a separate handle
  /// built from the upcast pointer, so Dispose resets this one and then hands off to base.Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. The base receives the pointer converted by the upcast
  /// function, while this class stores cPtr unchanged. cMemoryOwn decides whether Dispose will
  /// delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallStylePriorityOverride(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallStylePriorityOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECWallStylePriorityOverride obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // this line throwing a NullReferenceException.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete call, so a repeated Dispose cannot
        // delete the same native object twice. A non-owning wrapper only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallStylePriorityOverride(swigCPtr);
        }
        // A zeroed handle makes any later Dispose skip this block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs whether or not a handle was still held, so the base class always gets its own
      // cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an open MemoryTransaction, an owning wrapper goes to the transaction and the caller gets
  /// a non-owning wrapper over the same pointer. The native object is then deleted through the
  /// transaction, not through the returned wrapper. With no transaction, the returned wrapper owns
  /// it.
  /// </summary>
  public static AECWallStylePriorityOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECWallStylePriorityOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallStylePriorityOverride ret = null;
    if(mt != null) {
      mt.AddObject((AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, true));
      ret = (AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, false);
    } else
      ret = (AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, true);
    // The pending-exception check comes only after wrapping, so a native error surfaces here as a
    // thrown .NET exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallStylePriorityOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallStylePriorityOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECWallStylePriorityOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // Uses the helper that takes no target type, and the result does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast for a newly created native object: the transaction
  /// owns it when one is open, otherwise the returned wrapper does.
  /// </summary>
  public static AECWallStylePriorityOverride createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECWallStylePriorityOverride_createObject();
    AECWallStylePriorityOverride ret = null;
    if(mt != null) {
      mt.AddObject((AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, true));
      ret = (AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, false);
    } else
      ret = (AECWallStylePriorityOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStylePriorityOverride), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECWallStylePriorityOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() { CyneNix.AECWallStylePriorityOverride_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECWallStylePriorityOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult without any check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECWallStylePriorityOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public string GetComponentName() {
    string ret = CyneNix.AECWallStylePriorityOverride_GetComponentName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentName(string strName) { CyneNix.AECWallStylePriorityOverride_SetComponentName(swigCPtr, strName); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The priority is a short kept on the native object. Neither this getter nor SetPriority checks
  /// its range.
  /// </summary>
  public short GetPriority() {
    short ret = CyneNix.AECWallStylePriorityOverride_GetPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPriority(short iPriority) { CyneNix.AECWallStylePriorityOverride_SetPriority(swigCPtr, iPriority); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Like the priority, the component id is a short passed through as is, with no validation on
  /// this side.
  /// </summary>
  public short GetComponentId() {
    short ret = CyneNix.AECWallStylePriorityOverride_GetComponentId(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentId(short val) { CyneNix.AECWallStylePriorityOverride_SetComponentId(swigCPtr, val); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Works on a raw pointer, so it needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECWallStylePriorityOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
