/*
 * Wraps a native notification-data object and adds no members beyond runtime type lookup,
 * creation, DXF field transfer and disposal. Each method calls a CyneNix function on swigCPtr, and
 * most then rethrow any pending native exception. cast and createObject register an owning wrapper
 * with the active memory transaction and return a non-owning one, or return an owning wrapper when
 * no transaction is active. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {





public class AECInterferenceEntityData : AECDbObjectIdNotificationData {
  /// <summary>
  /// Derived-typed native pointer, separate from the upcast pointer held by the base class. Dispose
  /// sets it to the zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Wraps the native cast result for pObj. Inside a transaction, the returned wrapper has
  /// ownership false and the owning copy goes to AddObject; outside one, the returned wrapper owns
  /// the object.
  /// </summary>
  public new static AECInterferenceEntityData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECInterferenceEntityData ret = null;

    if (mmTransaction != null)
    {
      mmTransaction.AddObject(((AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, true))));
      ret = ((AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, false)));
    }
    else
      ret = (AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, true));

    // Rethrows an error the native call recorded, so the caller never receives a result from a
    // failed call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInterferenceEntityData_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An override, so a call through an AECDbObjectIdNotificationData reference dispatches here; the
  /// returned descriptor wrapper does not own its object.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInterferenceEntityData_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECInterferenceEntityData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object, with ownership handled as in cast.
  /// </summary>
  public static new AECInterferenceEntityData createObject() {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityData_createObject();
    AECInterferenceEntityData ret = null;
    if (mmTransaction != null)
    {
      mmTransaction.AddObject(((AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, true))));
      ret = ((AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, false)));
    }
    else
      ret = (AECInterferenceEntityData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityData), cPtr, true));

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECInterferenceEntityData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECInterferenceEntityData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The integer from the native read is cast to OdResult unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECInterferenceEntityData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECInterferenceEntityData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hidden from IntelliSense and used when an existing native pointer is wrapped. The base class
  /// receives the upcast pointer, this class keeps the original, and cMemoryOwn sets whether
  /// Dispose deletes the object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECInterferenceEntityData(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECInterferenceEntityData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null so native code receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECInterferenceEntityData obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only an owned native object, clearing the flag first and zeroing the handle
  /// afterwards, so a repeated Dispose does nothing here except call base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECInterferenceEntityData(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Gives the native class name for a raw pointer without needing a wrapper.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECInterferenceEntityData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();

}

}
