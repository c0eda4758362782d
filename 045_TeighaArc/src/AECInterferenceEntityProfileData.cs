/*
 * Wraps a native notification-data object that can return a geometric profile and that stores two
 * flags: one for saving the profile of a host entity and one for a block reference entity. Each
 * call goes to a CyneNix entry point through swigCPtr, and most are followed by a check that
 * rethrows any exception pending from the native side. Wrappers from cast, createObject and both
 * profile overloads share one ownership rule. With an active memory transaction, an owning wrapper
 * is registered through AddObject and the caller gets a non-owning one; with none, the caller's
 * wrapper owns the native object.
 */
namespace Teigha.Arc {





public class AECInterferenceEntityProfileData : AECDbObjectIdNotificationData {
  /// <summary>
  /// Pointer typed for this class, while the base class receives the upcast form in the
  /// constructor. Dispose resets it to the zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Wraps the pointer the native cast returns for pObj. For example, inside a transaction, calling
  /// Dispose on the returned wrapper leaves the native object alive, because only the copy handed
  /// to AddObject was built with ownership true. Outside a transaction, the returned wrapper is the
  /// owner.
  /// </summary>
  public new static AECInterferenceEntityProfileData cast (Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityProfileData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECInterferenceEntityProfileData ret = null;

    if (mmTransaction != null)
    {
      mmTransaction.AddObject(((AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, true))));
      ret = ((AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, false)));
    }
    else
      ret = (AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, true));
    // Native calls record an error instead of throwing across the boundary. This check turns a
    // recorded error into a .NET exception before the result reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor, wrapped without ownership so that disposing it does not delete the
  /// descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInterferenceEntityProfileData_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared override rather than new, so a call through an AECDbObjectIdNotificationData
  /// reference still reaches this class's native entry point.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInterferenceEntityProfileData_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extension object for protocolClass is chosen natively and wrapped without a fixed C# type
  /// and without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECInterferenceEntityProfileData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object and wraps it under the same transaction rule as cast.
  /// </summary>
  public static new AECInterferenceEntityProfileData createObject() {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityProfileData_createObject();
    AECInterferenceEntityProfileData ret = null;
    if (mmTransaction != null)
    {
        mmTransaction.AddObject(((AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, true))));
        ret = ((AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, false)));
    }
    else
      ret = (AECInterferenceEntityProfileData)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInterferenceEntityProfileData), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECInterferenceEntityProfileData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, not override, so it hides any inherited referenceModule: a call through a
  /// base-typed reference runs the base version instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECInterferenceEntityProfileData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the fields from the filer natively and casts the returned integer to OdResult without
  /// range checking.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECInterferenceEntityProfileData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECInterferenceEntityProfileData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes bUseCached through unchanged. The wrapper type is picked from the native object,
  /// because odrxCreateObjectInternal takes no type argument. The C# cast then throws
  /// InvalidCastException if that wrapper is not an AECGeProfile. Ownership follows the transaction
  /// rule used by cast.
  /// </summary>
  public AECGeProfile profile(bool bUseCached) {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityProfileData_profile__SWIG_0(swigCPtr, bUseCached);
    AECGeProfile ret = null;
    if (mmTransaction != null)
    {
        mmTransaction.AddObject(((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = ((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls a separate native entry point with no bUseCached argument, so whatever it
  /// does about caching is settled natively, not in this wrapper.
  /// </summary>
  public AECGeProfile profile() {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInterferenceEntityProfileData_profile__SWIG_1(swigCPtr);
    AECGeProfile ret = null;
    if (mmTransaction != null)
    {
        mmTransaction.AddObject(((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = ((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The host-entity flag and the block-reference flag each have their own getter and setter pair
  /// with separate native entry points. Neither value is cached in this wrapper.
  /// </summary>
  public bool saveProfileOfHostEntity() {
    bool ret = CyneNix.AECInterferenceEntityProfileData_saveProfileOfHostEntity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSaveProfileOfHostEntity(bool bFlag) {
    CyneNix.AECInterferenceEntityProfileData_setSaveProfileOfHostEntity(swigCPtr, bFlag);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool saveProfileOfBlockRefEntity() {
    bool ret = CyneNix.AECInterferenceEntityProfileData_saveProfileOfBlockRefEntity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets only the block-reference flag; the host-entity flag is written through
  /// setSaveProfileOfHostEntity.
  /// </summary>
  public void setSaveProfileOfBlockRefEntity(bool bFlag) {
    CyneNix.AECInterferenceEntityProfileData_setSaveProfileOfBlockRefEntity(swigCPtr, bFlag);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hidden from IntelliSense and used when an existing native pointer is wrapped. The base class
  /// receives the upcast pointer while swigCPtr keeps the derived one, and cMemoryOwn controls
  /// whether Dispose deletes the object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECInterferenceEntityProfileData(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECInterferenceEntityProfileData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native callers receive a null pointer rather than a
  /// .NET failure.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECInterferenceEntityProfileData obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock, the native object is deleted only if owned. The flag is cleared before the
  /// delete and the handle is zeroed afterwards, so a repeat call skips deletion. base.Dispose runs
  /// every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECInterferenceEntityProfileData(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns the native class name for a raw pointer and needs no wrapper instance.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECInterferenceEntityProfileData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();


}

}
