/*
 * Wraps a native property extension that registers and describes properties per class and
 * attaches, looks up and removes property sets on database objects. Most members are static and
 * hide same-named statics of the base; they pass OdRxClass descriptors, objects and ids straight
 * to CyneNix entry points. The GetAutomaticProperty overloads are instance members that read a
 * property named by a string or an AECQueryInfo, and return the value as an owning AECVariant.
 * Caller-supplied vectors and AECQueryInfo objects are passed as native pointers, so native code
 * can fill them in place. s_idDataFormat exposes a static native id shared by all callers.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Core;

namespace Teigha.Arc {

public class AECImpPropertyExtension : AECPropertyExtensionBase {
  /// <summary>
  /// Handle to the native extension as this type; the base class keeps the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock that keeps concurrent Dispose calls from deleting the native extension twice.
  /// </summary>
  private System.Object locker = new System.Object();

  /// <summary>
  /// A true cMemoryOwn makes this wrapper responsible for deleting the native extension; the same
  /// flag goes to the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpPropertyExtension(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpPropertyExtension_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpPropertyExtension obj) {
    // Maps a null wrapper to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes collection of an undisposed owning wrapper through Dispose.
  /// </summary>
  ~AECImpPropertyExtension() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Ownership is rechecked under the lock, and the inherited flag is cleared before
          // delete, so the native extension is deleted at most once.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpPropertyExtension(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clears the handle even for non-owning wrappers, so no later call uses the old pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Suppresses the finalizer, then lets the base class release its side.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static void RegisterProperties(string strClassName) {
    CyneNix.AECImpPropertyExtension_RegisterProperties(strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new static void GetPropertyNames(OdRxClass pDesc, SWIGTYPE_p_std__vectorT_OdString_t aNames) {
    // The names vector is passed by native pointer, so it is the caller's object that the native
    // call works on, not a copy made here.
    CyneNix.AECImpPropertyExtension_GetPropertyNames(OdRxClass.getCPtr(pDesc), SWIGTYPE_p_std__vectorT_OdString_t.getCPtr(aNames));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new static void GetQueryInfos(OdRxClass pDesc, SWIGTYPE_p_std__vectorT_AECQueryInfo_t aQueryInfos) {
    CyneNix.AECImpPropertyExtension_GetQueryInfos(OdRxClass.getCPtr(pDesc), SWIGTYPE_p_std__vectorT_AECQueryInfo_t.getCPtr(aQueryInfos));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new static bool GetQueryInfoByPropertyName(OdRxClass pDesc, string strName, AECQueryInfo cQueryInfo) {
    // The bool from native code is returned as-is. cQueryInfo is passed by pointer, so native code
    // can fill it when a match is found.
    bool ret = CyneNix.AECImpPropertyExtension_GetQueryInfoByPropertyName(OdRxClass.getCPtr(pDesc), strName, AECQueryInfo.getCPtr(cQueryInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same contract as the by-name lookup, but keyed by an index that goes to native code with no
  /// range check here.
  /// </summary>
  public new static bool GetQueryInfoByPropertyIndex(OdRxClass pDesc, uint iIndex, AECQueryInfo cQueryInfo) {
    bool ret = CyneNix.AECImpPropertyExtension_GetQueryInfoByPropertyIndex(OdRxClass.getCPtr(pDesc), iIndex, AECQueryInfo.getCPtr(cQueryInfo));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static TD.OdDbObjectId GetPropertySet(TD.OdDbObject pObject, TD.OdDbObjectId idPropertySetDef, bool bCreateIfNotFound) {
    // bCreateIfNotFound is passed through unchanged, and the returned id wrapper owns its native
    // value.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECImpPropertyExtension_GetPropertySet__SWIG_0(TD.OdDbObject.getCPtr(pObject), TD.OdDbObjectId.getCPtr(idPropertySetDef), bCreateIfNotFound), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static TD.OdDbObjectId GetPropertySet(TD.OdDbObject pObject, TD.OdDbObjectId idPropertySetDef) {
    // This overload calls its own native entry point instead of supplying a managed default for
    // bCreateIfNotFound, so what happens when no set exists is decided natively.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECImpPropertyExtension_GetPropertySet__SWIG_1(TD.OdDbObject.getCPtr(pObject), TD.OdDbObjectId.getCPtr(idPropertySetDef)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static TD.OdDbObjectId AddPropertySet(TD.OdDbObject pObject, TD.OdDbObjectId idPropertySetDef) {
    // Returns the id from the native add as an owning wrapper; a failure shows up only as a
    // pending exception.
    TD.OdDbObjectId ret = new TD.OdDbObjectId(CyneNix.AECImpPropertyExtension_AddPropertySet(TD.OdDbObject.getCPtr(pObject), TD.OdDbObjectId.getCPtr(idPropertySetDef)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static void RemovePropertySet(TD.OdDbObject pObject, TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECImpPropertyExtension_RemovePropertySet(TD.OdDbObject.getCPtr(pObject), TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECVariant GetAutomaticProperty(TD.OdDbObject pObject, string strPropertyName, TD.OdDbObjectId idDataFormat) {
    // The four overloads differ in whether the property is named by string or by AECQueryInfo and
    // whether a data-format id is given. Each calls its own native entry point and returns an
    // owning AECVariant.
    AECVariant ret = new AECVariant(CyneNix.AECImpPropertyExtension_GetAutomaticProperty__SWIG_0(swigCPtr, TD.OdDbObject.getCPtr(pObject), strPropertyName, TD.OdDbObjectId.getCPtr(idDataFormat)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override AECVariant GetAutomaticProperty(TD.OdDbObject pObject, string strPropertyName) {
    AECVariant ret = new AECVariant(CyneNix.AECImpPropertyExtension_GetAutomaticProperty__SWIG_1(swigCPtr, TD.OdDbObject.getCPtr(pObject), strPropertyName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECVariant GetAutomaticProperty(TD.OdDbObject pObject, AECQueryInfo rQuery, TD.OdDbObjectId idDataFormat) {
    AECVariant ret = new AECVariant(CyneNix.AECImpPropertyExtension_GetAutomaticProperty__SWIG_2(swigCPtr, TD.OdDbObject.getCPtr(pObject), AECQueryInfo.getCPtr(rQuery), TD.OdDbObjectId.getCPtr(idDataFormat)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECVariant GetAutomaticProperty(TD.OdDbObject pObject, AECQueryInfo rQuery) {
    AECVariant ret = new AECVariant(CyneNix.AECImpPropertyExtension_GetAutomaticProperty__SWIG_3(swigCPtr, TD.OdDbObject.getCPtr(pObject), AECQueryInfo.getCPtr(rQuery)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TD.OdDbObjectId s_idDataFormat {
    set {
      CyneNix.AECImpPropertyExtension_s_idDataFormat_set(TD.OdDbObjectId.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECImpPropertyExtension_s_idDataFormat_get();
      // A zero native pointer yields null instead of a wrapper. Otherwise the wrapper is
      // non-owning, so disposing it leaves the shared static value intact.
      TD.OdDbObjectId ret = (cPtr == IntPtr.Zero) ? null : new TD.OdDbObjectId(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
