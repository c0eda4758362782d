namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

using global::System;
using global::System.Runtime.InteropServices;
using global::System.ComponentModel;

/// <summary>
/// Class representing dimension text and text placement controls for dimensions. 
/// 
/// Library: Source code provided.
/// </summary>
public class AECDimensionOverrideDataText : Teigha.Arc.AECDimensionOverrideData {
  /// <summary>
  /// This hides the base pointer and keeps the pointer as this derived type. The base keeps the
  /// upcast one.
  /// </summary>
  private new HandleRef swigCPtr;
  /// <summary>
  /// This is declared but not used by Dispose, which locks on the instance.
  /// </summary>
  private new object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer, and this wrapper keeps the original. Ownership follows
  /// cMemoryOwn.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDimensionOverrideDataText(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideDataText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideDataText obj) {
    // A null wrapper becomes a zero handle, which the native side receives as a null object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards. This way
  /// a repeated Dispose never deletes twice and still reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideDataText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Caster method for internally used OdRxObjects
/// Requires:
/// </summary>
/// <param name="pObj">
/// Instance of the OdRxObject.
/// </param>
/// <returns>
/// Returns the instance of AECDimensionOverrideDataText.
/// </returns>
  public static AECDimensionOverrideDataText cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryManager mgr = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction mt = mgr.GetCurrentTransaction();
    // With a transaction, the transaction holds the owning wrapper and the caller gets a
    // non-owning one. Without a transaction, the caller's wrapper owns the object.
    IntPtr ret = CyneNix.AECDimensionOverrideDataText_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideDataText wrappedRet = null;
    if(mt != null) {
      // Two wrappers share one pointer, and only the one in the transaction deletes it. The
      // returned wrapper must not outlive that transaction.
      mt.AddObject((AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, true));
      wrappedRet = (AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, false);
    } else {
      wrappedRet = (AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, true);
    }
    // Native errors are rethrown only after both wrappers have been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrappedRet;
  }

/// <summary>
/// Returns the runtime type of this class.
/// Requires:
/// </summary>
/// <returns>
/// Returns the instance of OdRxClass of this class.
/// </returns>
  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataText_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // This returns the actual native class, which may be more derived. The wrapper is non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataText_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, through the non-typed factory.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideDataText_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Creates a new instance of the object.
/// Requires:
/// </summary>
/// <returns>
/// Returns the instance of AECDimensionOverrideDataText.
/// </returns>
  public static AECDimensionOverrideDataText createObject() {
    Teigha.Core.MemoryManager mgr = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction mt = mgr.GetCurrentTransaction();
    // This follows the same transaction ownership rule as cast.
    IntPtr ret = CyneNix.AECDimensionOverrideDataText_createObject();
    AECDimensionOverrideDataText wrappedRet = null;
    if(mt != null) {
      mt.AddObject((AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, true));
      wrappedRet = (AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, false);
    } else {
      wrappedRet = (AECDimensionOverrideDataText) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataText), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return wrappedRet;
  }

/// <summary>
/// Returns the AEC internal override type.
/// </summary>
/// <returns>
/// Returns ushort type with the AEC object type.
/// </returns>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideDataText_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Force the module to be loaded and remain loaded.
/// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideDataText_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Reads .dxf file data of this object.
/// </summary>
/// <param name="pFiler">
/// Pointer to the filer object from which data are read.
/// </param>
/// <returns>
/// Returns Teigha.Core.OdResult.
/// </returns>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is cast to OdResult unchecked.
    int ret = CyneNix.AECDimensionOverrideDataText_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/// <summary>
/// Writes .dxf file data of this object.
/// </summary>
/// <param name="pFiler">
/// Pointer to the filer object to which data are written.
/// </param>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideDataText_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for checking a text visible property
/// </summary>
/// <returns>
/// Returns bool value. True - if text visible, false - otherwise
/// </returns>
  public bool IsVisible() {
    // Text visibility is stored separately from the other text flags.
    bool ret = CyneNix.AECDimensionOverrideDataText_IsVisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a text visible property
/// </summary>
/// <param name="bVisible">
/// Bool value. Set to true if text should be visible, false - otherwise
/// </param>
  public void SetIsVisible(bool bVisible) {
    CyneNix.AECDimensionOverrideDataText_SetIsVisible(swigCPtr, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for checking a text underline property
/// </summary>
/// <returns>
/// Returns bool value. True - if text underlined, false - otherwise
/// </returns>
  public bool IsUnderline() {
    bool ret = CyneNix.AECDimensionOverrideDataText_IsUnderline(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a text underline property
/// </summary>
/// <param name="bUnderline">
/// bool value. Set to true if text should be underlined, false - otherwise
/// </param>
  public void SetIsUnderline(bool bUnderline) {
    CyneNix.AECDimensionOverrideDataText_SetIsUnderline(swigCPtr, bUnderline);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for checking a text measurement flag
/// </summary>
/// <returns>
/// Returns bool value. True - if text uses measurement, false - otherwise
/// </returns>
  public bool IsUseTextMeasurement() {
    // This flag is separate from the stored measurement values. Setting a measurement does not set
    // this flag in this wrapper.
    bool ret = CyneNix.AECDimensionOverrideDataText_IsUseTextMeasurement(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a text measurement
/// </summary>
/// <param name="bUse">
/// Bool value. Set to true if text use measurement, false - otherwise
/// </param>
  public void SetIsUseTextMeasurement(bool bUse) {
    CyneNix.AECDimensionOverrideDataText_SetIsUseTextMeasurement(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a measurement double value
/// </summary>
/// <returns>
/// Returns double value.
/// </returns>
  public double GetMeasurementD() {
    // The numeric measurement is kept separately from the string form. Neither accessor converts
    // one into the other here.
    double ret = CyneNix.AECDimensionOverrideDataText_GetMeasurementD(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a measurement double value
/// </summary>
/// <param name="dValue">
/// Double value, measurement
/// </param>
  public void SetMeasurementD(double dValue) {
    // The value is passed to the native side unchanged, with no range check in this wrapper.
    CyneNix.AECDimensionOverrideDataText_SetMeasurementD(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a measurement string value
/// </summary>
/// <returns>
/// Returns string value.
/// </returns>
  public string GetMeasurementS() {
    // The string form of the measurement is read independently of GetMeasurementD.
    string ret = CyneNix.AECDimensionOverrideDataText_GetMeasurementS(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a measurement string value
/// </summary>
/// <param name="strValue">
/// String value, measurement
/// </param>
  public void SetMeasurementS(string strValue) {
    // The string is marshalled to the native side as given.
    CyneNix.AECDimensionOverrideDataText_SetMeasurementS(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a prefix string value
/// </summary>
/// <returns>
/// Returns string value.
/// </returns>
  public string GetPrefix() {
    string ret = CyneNix.AECDimensionOverrideDataText_GetPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a prefix string value
/// </summary>
/// <param name="strPrefix">
/// String prefix value, desired prefix
/// </param>
  public void SetPrefix(string strPrefix) {
    // The prefix is marshalled as given, with no trimming or checks here.
    CyneNix.AECDimensionOverrideDataText_SetPrefix(swigCPtr, strPrefix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Method for getting a suffix string value
/// </summary>
/// <returns>
/// Returns string value.
/// </returns>
  public string GetSuffix() {
    string ret = CyneNix.AECDimensionOverrideDataText_GetSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Method for setting a suffix string value
/// </summary>
/// <param name="strSuffix">
/// String suffix value, desired suffix
/// </param>
  public void SetSuffix(string strSuffix) {
    // The suffix is marshalled as given, with no trimming or checks here.
    CyneNix.AECDimensionOverrideDataText_SetSuffix(swigCPtr, strSuffix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static and uses a raw pointer. It hides the base lookup so that this class's native
  /// name is returned.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideDataText_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
