/*
 * Wraps a native property definition so managed code can read and change its name, index, type,
 * flags, order, default value, data format and its list of query infos that tie it to classes and
 * properties. Each instance holds a native handle, and each member passes that handle to a
 * matching CyneNix function, then rethrows any exception the native side left pending. The factory
 * methods cast and createObject decide who owns the native object from the current memory
 * transaction. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public class AECPropertyDef : AECImpObj {
  /// <summary>
  /// Handle to the native object as this class's own type. Dispose sets it to zero, and getCPtr
  /// hands it to native calls that take this object as an argument.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the pointer after AECPropertyDef_SWIGUpcast, while swigCPtr keeps the
  /// pointer as given. cMemoryOwn goes to the base and decides whether Dispose deletes the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so native calls receive a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The ownership flag is cleared before the delete, so a
  /// second Dispose cannot delete twice. The handle is set to zero even for wrappers that never
  /// owned it, and base.Dispose runs last.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts an object to this type on the native side. If a memory transaction is current, an
  /// owning wrapper goes to the transaction and the caller gets a non-owning wrapper over the same
  /// pointer, so the transaction decides when the native object is freed. With no transaction, the
  /// caller's wrapper owns it.
  /// </summary>
  public static new AECPropertyDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDef ret = null;
    if (mt != null)
    {
      mt.AddObject(((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, true)));
      ret = ((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, false));
    }
    else
      ret = ((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, true));
    // This check comes after wrapping, so if the native cast failed, the wrappers built above,
    // including any added to the transaction, already exist when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }




  /// <summary>
  /// Returns a non-owning wrapper for the class descriptor, so disposing it does not free the
  /// descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDef_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side for the runtime class of this instance, which can differ from desc for a
  /// subtype. The returned wrapper does not own it.
  /// </summary>
  public new virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDef_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the protocol extension for protocolClass. The returned wrapper does not own the
  /// native object.
  /// </summary>
  public new virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: with a current transaction, the transaction holds the owning
  /// wrapper and the caller gets a non-owning one.
  /// </summary>
  public static new AECPropertyDef createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDef_createObject();
    AECPropertyDef ret = null;
    if (mt != null)
    {
      mt.AddObject(((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, true)));
      ret = ((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, false));
    }
    else
      ret = ((AECPropertyDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDef), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AECPropertyDefAnchor overrides this, so the native function called depends on the runtime type
  /// of the wrapper.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the fields through the filer. The native integer result is cast to OdResult without a
  /// range check.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECPropertyDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    uint ret = CyneNix.AECPropertyDef_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AECPropertyDef_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECPropertyDef_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECPropertyDef_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetGlobalName() {
    string ret = CyneNix.AECPropertyDef_GetGlobalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlobalName(string gname) {
    CyneNix.AECPropertyDef_SetGlobalName(swigCPtr, gname);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides object.GetType. The native int is cast to Type without a range check, so a value outside
  /// 0 to 7 gives an enum value with no name.
  /// </summary>
  public AECPropertyDef.Type GetType() {
    AECPropertyDef.Type ret = (AECPropertyDef.Type)CyneNix.AECPropertyDef_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed as its int value; for example eList goes as 6.
  /// </summary>
  public void SetType(AECPropertyDef.Type eType) {
    CyneNix.AECPropertyDef_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutomatic() {
    bool ret = CyneNix.AECPropertyDef_IsAutomatic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutomatic(bool bIsAutomatic) {
    CyneNix.AECPropertyDef_SetIsAutomatic(swigCPtr, bIsAutomatic);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetQueryInfoCount() {
    uint ret = CyneNix.AECPropertyDef_GetQueryInfoCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the element without owning it. The index is passed through unchecked, and
  /// GetQueryInfoCount gives the count to iterate against.
  /// </summary>
  public AECQueryInfo GetQueryInfoByIndex(uint iIndex) {
    AECQueryInfo ret = new AECQueryInfo(CyneNix.AECPropertyDef_GetQueryInfoByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds a query info object that already exists. The other overload passes a class descriptor and
  /// a property name instead.
  /// </summary>
  public void AddQueryInfo(AECQueryInfo cQueryInfo) {
    CyneNix.AECPropertyDef_AddQueryInfo__SWIG_0(swigCPtr, AECQueryInfo.getCPtr(cQueryInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddQueryInfo(Teigha.Core.OdRxClass pDesc, string strPropertyName) {
    CyneNix.AECPropertyDef_AddQueryInfo__SWIG_1(swigCPtr, Teigha.Core.OdRxClass.getCPtr(pDesc), strPropertyName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveQueryInfoByIndex(uint iIndex) {
    CyneNix.AECPropertyDef_RemoveQueryInfoByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ClearQueryInfos() {
    CyneNix.AECPropertyDef_ClearQueryInfos(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an object id and applies the same transaction-based ownership split as cast, building
  /// the wrapper directly with its constructor.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetDataFormat() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDef_GetDataFormat(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDataFormat(Teigha.TD.OdDbObjectId idDataFormat) {
    CyneNix.AECPropertyDef_SetDataFormat(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned variant does not own its native memory, unlike the one from GetInitialValue, so
  /// disposing it does not delete the native variant.
  /// </summary>
  public AECVariant GetDefaultValue() {
    AECVariant ret = new AECVariant(CyneNix.AECPropertyDef_GetDefaultValue(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultValue(AECVariant vtValue) {
    CyneNix.AECPropertyDef_SetDefaultValue(swigCPtr, AECVariant.getCPtr(vtValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This wrapper owns its native variant, so disposing it deletes that variant.
  /// </summary>
  public AECVariant GetInitialValue() {
    AECVariant ret = new AECVariant(CyneNix.AECPropertyDef_GetInitialValue(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetUseNameAsDesctiption() {
    bool ret = CyneNix.AECPropertyDef_GetUseNameAsDesctiption(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUseNameAsDesctiption(bool bUseNameAsDesctiption) {
    CyneNix.AECPropertyDef_SetUseNameAsDesctiption(swigCPtr, bUseNameAsDesctiption);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsReadOnly() {
    bool ret = CyneNix.AECPropertyDef_IsReadOnly(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReadOnly(bool bReadOnly) {
    CyneNix.AECPropertyDef_SetReadOnly(swigCPtr, bReadOnly);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsVisible() {
    bool ret = CyneNix.AECPropertyDef_IsVisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVisible(bool bVisible) {
    CyneNix.AECPropertyDef_SetVisible(swigCPtr, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsLocked() {
    bool ret = CyneNix.AECPropertyDef_IsLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLocked(bool bLocked) {
    CyneNix.AECPropertyDef_SetLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetOrder() {
    uint ret = CyneNix.AECPropertyDef_GetOrder(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrder(uint iOrder) {
    CyneNix.AECPropertyDef_SetOrder(swigCPtr, iOrder);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the class name and the query info handle. A null rQueryInfo becomes a null pointer
  /// through getCPtr.
  /// </summary>
  public bool IsAppliedTo(string strClassName, AECQueryInfo rQueryInfo) {
    bool ret = CyneNix.AECPropertyDef_IsAppliedTo(swigCPtr, strClassName, AECQueryInfo.getCPtr(rQueryInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDefaultUnspecified() {
    bool ret = CyneNix.AECPropertyDef_IsDefaultUnspecified(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultIsUnspecified(bool bUnspec) {
    CyneNix.AECPropertyDef_SetDefaultIsUnspecified(swigCPtr, bUnspec);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets the native class name behind a raw pointer. It is static, so it needs no wrapper
  /// instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr)
  {
      string ret = CyneNix.AECPropertyDef_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// These integers are exchanged with native code by GetType and SetType.
  /// </summary>
  public enum Type {
    eInteger = 0,
    eReal = 1,
    eText = 2,
    eBool = 3,
    eAutoIncrement = 4,
    eCharIncrement = 5,
    eList = 6,
    eGraphics = 7
  }

}

}
