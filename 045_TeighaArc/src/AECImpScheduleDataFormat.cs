/*
 * Exposes a schedule data format record to managed code as a wrapper around a native object
 * pointer held in swigCPtr. Instances come from the constructor, createObject or cast, and the two
 * factories share one pattern that registers a wrapper with the current MemoryTransaction when one
 * is open. Every other member passes swigCPtr and its arguments to a matching CyneNix entry, then
 * rethrows any exception recorded in CyneNix.SWIGPendingException before returning. The accessors
 * read and write formatting settings such as prefix, suffix, precision and separators, and Format
 * turns an AECVariant into text using this object. Dispose releases the native object at most once
 * and then hands off to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Derives from AECImpDictRecord and overrides its type, query and filing members. The base
/// receives the pointer after CyneNix.AECImpScheduleDataFormat_SWIGUpcast, while this class keeps
/// the pointer it was given for its own calls.
/// </summary>
public class AECImpScheduleDataFormat : AECImpDictRecord {
  /// <summary>
  /// Pointer used by every forwarding call in this class. Dispose resets it to a zero handle, so
  /// any later call passes a zero pointer to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock taken only in Dispose, so an explicit Dispose and the finalizer cannot both
  /// reach the delete call.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Hidden from editor completion. cMemoryOwn goes to the base constructor, and Dispose later
  /// reads swigCMemOwn to decide whether it deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpScheduleDataFormat(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpScheduleDataFormat_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable until a platform
    // call that receives it has finished.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that callers can pass null: a null wrapper yields a zero handle instead of throwing
  /// a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpScheduleDataFormat obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread only when Dispose was never called, because Dispose itself
  /// suppresses finalization.
  /// </summary>
  ~AECImpScheduleDataFormat() {
    Dispose();
  }

  public override void Dispose() {
    // All release work is skipped when the handle is already zero, for example on a second Dispose
    // call.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      // Only an owning wrapper deletes the native object. A non-owning wrapper just drops its
      // handle below.
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock because another thread may have deleted the object
          // between the outer check and taking the lock. Clearing swigCMemOwn before the delete
          // makes that second caller skip it.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpScheduleDataFormat(swigCPtr);
          }
        }
        // Cleared again outside the lock so that ownership is false on every path out of this
        // branch.
        swigCMemOwn = false;
      }
      // The zero handle marks the wrapper as released for the checks above and for getCPtr.
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    // Finalization is suppressed and the base then releases its own state. The base's Dispose runs
    // even when nothing was deleted here.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }
  /// <summary>
  /// Converts a generic OdRxObject to this type through CyneNix.AECImpScheduleDataFormat_cast, then
  /// wraps the returned pointer.
  /// </summary>
  public static new AECImpScheduleDataFormat cast(OdRxObject pObj) {
    // Looked up on every call, so the branch below follows whatever transaction is current at that
    // moment.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rxobject = CyneNix.AECImpScheduleDataFormat_cast(OdRxObject.getCPtr(pObj));
    AECImpScheduleDataFormat ret = null;
    // With a transaction open, the wrapper created with the true flag goes to the transaction and
    // the caller gets a second wrapper over the same pointer with the false flag. Without a
    // transaction, the caller gets the true-flag wrapper.
    if(mt != null) {
      mt.AddObject(((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, true)));
      ret = ((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, false));
    } else {
      ret = ((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, true));
    }
    // Same check as every member below: an exception recorded during the CyneNix call is rethrown
    // here instead of returning ret.
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static counterpart of isA: it returns the class descriptor without needing an instance,
  /// wrapped with the false flag.
  /// </summary>
  public static new OdRxClass desc() {
    OdRxClass ret = ((OdRxClass)(Helpers.odrxCreateObjectInternal(CyneNix.AECImpScheduleDataFormat_desc(), false)));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance version of desc, read through swigCPtr. Because it overrides the base member, calls
  /// through a base-typed reference still reach this class's CyneNix entry.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)(Helpers.odrxCreateObjectInternal(CyneNix.AECImpScheduleDataFormat_isA(swigCPtr), false)));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the protocol class pointer and wraps whatever object comes back with the false flag.
  /// The result is typed only as OdRxObject.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpScheduleDataFormat_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a new native object and wraps it with the same transaction branching as cast. With a
  /// transaction open, the returned wrapper therefore carries the false flag.
  /// </summary>
  public static AECImpScheduleDataFormat createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rxobject = CyneNix.AECImpScheduleDataFormat_createObject();
    AECImpScheduleDataFormat ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, true)));
      ret = ((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, false));
    } else {
      ret = ((AECImpScheduleDataFormat)Helpers.odrxCreateObjectInternal(rxobject, true));
    }
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base type code with the ushort that CyneNix returns for this object, unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpScheduleDataFormat_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so a failure can only show up as a rethrown pending
  /// exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECImpScheduleDataFormat_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from pFiler. The native integer result is cast to OdResult without
  /// a range check, so the caller must inspect it.
  /// </summary>
  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpScheduleDataFormat_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the fields to pFiler. Unlike the read side it returns no OdResult, so failures appear
  /// only as a rethrown pending exception.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpScheduleDataFormat_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// DXF counterpart of dwgInFieldsEx, taking an OdDbDxfFiler rather than an AECDbDwgFiler and
  /// returning a cast OdResult the same way.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECImpScheduleDataFormat_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DXF counterpart of dwgOutFieldsEx, also with no result to check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpScheduleDataFormat_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Prefix and suffix each have a getter and setter pair that pass a string straight through to
  /// CyneNix.
  /// </summary>
  public string GetPrefix() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPrefix(string strPrefix) {
    CyneNix.AECImpScheduleDataFormat_SetPrefix(swigCPtr, strPrefix);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetSuffix() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSuffix(string strSuffix) {
    CyneNix.AECImpScheduleDataFormat_SetSuffix(swigCPtr, strSuffix);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an opaque wrapper made with the true flag over the pointer CyneNix returns. Its
  /// contents cannot be read from this class; it can only be passed back to SetCase.
  /// </summary>
  public SWIGTYPE_p_AECDefs__ScheduleCase GetCase() {
    SWIGTYPE_p_AECDefs__ScheduleCase ret = new SWIGTYPE_p_AECDefs__ScheduleCase(CyneNix.AECImpScheduleDataFormat_GetCase(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the wrapper's pointer, so a value obtained from GetCase can be handed straight back.
  /// </summary>
  public void SetCase(SWIGTYPE_p_AECDefs__ScheduleCase eScheduleCase) {
    CyneNix.AECImpScheduleDataFormat_SetCase(swigCPtr, SWIGTYPE_p_AECDefs__ScheduleCase.getCPtr(eScheduleCase));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same opaque-wrapper pattern as GetCase, applied to the linear unit setting.
  /// </summary>
  public SWIGTYPE_p_OdDbUnitsFormatter__LUnits GetUnitFormat() {
    SWIGTYPE_p_OdDbUnitsFormatter__LUnits ret = new SWIGTYPE_p_OdDbUnitsFormatter__LUnits(CyneNix.AECImpScheduleDataFormat_GetUnitFormat(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUnitFormat(SWIGTYPE_p_OdDbUnitsFormatter__LUnits eAECLinearUnits) {
    CyneNix.AECImpScheduleDataFormat_SetUnitFormat(swigCPtr, SWIGTYPE_p_OdDbUnitsFormatter__LUnits.getCPtr(eAECLinearUnits));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Precision is a short passed through unchanged with no range check on this side. For example,
  /// SetPrecision(-1) reaches CyneNix as -1.
  /// </summary>
  public short GetPrecision() {
    short ret = CyneNix.AECImpScheduleDataFormat_GetPrecision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPrecision(short iPrecision) {
    CyneNix.AECImpScheduleDataFormat_SetPrecision(swigCPtr, iPrecision);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The decimal and whole-number separators share one wrapper type, so a value from
  /// GetDecimalSeparator can be passed to SetWholeNumberSeparator.
  /// </summary>
  public SWIGTYPE_p_AECDefs__ScheduleSeparator GetDecimalSeparator() {
    SWIGTYPE_p_AECDefs__ScheduleSeparator ret = new SWIGTYPE_p_AECDefs__ScheduleSeparator(CyneNix.AECImpScheduleDataFormat_GetDecimalSeparator(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDecimalSeparator(SWIGTYPE_p_AECDefs__ScheduleSeparator eDecimalSeparator) {
    CyneNix.AECImpScheduleDataFormat_SetDecimalSeparator(swigCPtr, SWIGTYPE_p_AECDefs__ScheduleSeparator.getCPtr(eDecimalSeparator));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The fraction format uses its own opaque wrapper type, created with the true flag like the
  /// other enum-style getters.
  /// </summary>
  public SWIGTYPE_p_AECDefs__ScheduleFractionFormat GetFractionFormat() {
    SWIGTYPE_p_AECDefs__ScheduleFractionFormat ret = new SWIGTYPE_p_AECDefs__ScheduleFractionFormat(CyneNix.AECImpScheduleDataFormat_GetFractionFormat(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFractionFormat(SWIGTYPE_p_AECDefs__ScheduleFractionFormat eFractionFormat) {
    CyneNix.AECImpScheduleDataFormat_SetFractionFormat(swigCPtr, SWIGTYPE_p_AECDefs__ScheduleFractionFormat.getCPtr(eFractionFormat));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of the four suppression flags has a bool getter and setter that forward straight to
  /// CyneNix.
  /// </summary>
  public bool IsSuppressLeadingZeros() {
    bool ret = CyneNix.AECImpScheduleDataFormat_IsSuppressLeadingZeros(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSuppressLeadingZeros(bool bIsSuppressLeadingZeros) {
    CyneNix.AECImpScheduleDataFormat_SetIsSuppressLeadingZeros(swigCPtr, bIsSuppressLeadingZeros);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSuppressTrailingZeros() {
    bool ret = CyneNix.AECImpScheduleDataFormat_IsSuppressTrailingZeros(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSuppressTrailingZeros(bool bIsSuppressTrailingZeros) {
    CyneNix.AECImpScheduleDataFormat_SetIsSuppressTrailingZeros(swigCPtr, bIsSuppressTrailingZeros);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSuppress0Feet() {
    bool ret = CyneNix.AECImpScheduleDataFormat_IsSuppress0Feet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSuppress0Feet(bool bIsSuppress0Feet) {
    CyneNix.AECImpScheduleDataFormat_SetIsSuppress0Feet(swigCPtr, bIsSuppress0Feet);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSuppress0Inches() {
    bool ret = CyneNix.AECImpScheduleDataFormat_IsSuppress0Inches(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSuppress0Inches(bool bIsSuppress0Inches) {
    CyneNix.AECImpScheduleDataFormat_SetIsSuppress0Inches(swigCPtr, bIsSuppress0Inches);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The round-off amount and GetRoundOffType are separate settings, each with its own CyneNix
  /// pair. This double is passed unchanged.
  /// </summary>
  public double GetRoundOff() {
    double ret = CyneNix.AECImpScheduleDataFormat_GetRoundOff(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRoundOff(double dRoundOff) {
    CyneNix.AECImpScheduleDataFormat_SetRoundOff(swigCPtr, dRoundOff);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Zero padding is a short, forwarded like precision with no check here.
  /// </summary>
  public short GetZeroPadding() {
    short ret = CyneNix.AECImpScheduleDataFormat_GetZeroPadding(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZeroPadding(short iZeroPadding) {
    CyneNix.AECImpScheduleDataFormat_SetZeroPadding(swigCPtr, iZeroPadding);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The undefined, true, false and not-applicable texts are strings forwarded unchanged, with one
  /// getter and setter each.
  /// </summary>
  public string GetUndefinedSymbol() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetUndefinedSymbol(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUndefinedSymbol(string strUndefinedSymbol) {
    CyneNix.AECImpScheduleDataFormat_SetUndefinedSymbol(swigCPtr, strUndefinedSymbol);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetTrueText() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetTrueText(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrueText(string strTrueText) {
    CyneNix.AECImpScheduleDataFormat_SetTrueText(swigCPtr, strTrueText);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetFalseText() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetFalseText(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFalseText(string strFalseText) {
    CyneNix.AECImpScheduleDataFormat_SetFalseText(swigCPtr, strFalseText);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same separator wrapper type as GetDecimalSeparator, created with the true flag.
  /// </summary>
  public SWIGTYPE_p_AECDefs__ScheduleSeparator GetWholeNumberSeparator() {
    SWIGTYPE_p_AECDefs__ScheduleSeparator ret = new SWIGTYPE_p_AECDefs__ScheduleSeparator(CyneNix.AECImpScheduleDataFormat_GetWholeNumberSeparator(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWholeNumberSeparator(SWIGTYPE_p_AECDefs__ScheduleSeparator eWholeNumberSeparator) {
    CyneNix.AECImpScheduleDataFormat_SetWholeNumberSeparator(swigCPtr, SWIGTYPE_p_AECDefs__ScheduleSeparator.getCPtr(eWholeNumberSeparator));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The round-off type is another opaque wrapper, kept apart from the double returned by
  /// GetRoundOff.
  /// </summary>
  public SWIGTYPE_p_AECDefs__ScheduleRoundOffType GetRoundOffType() {
    SWIGTYPE_p_AECDefs__ScheduleRoundOffType ret = new SWIGTYPE_p_AECDefs__ScheduleRoundOffType(CyneNix.AECImpScheduleDataFormat_GetRoundOffType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRoundOffType(SWIGTYPE_p_AECDefs__ScheduleRoundOffType eRoundOffType) {
    CyneNix.AECImpScheduleDataFormat_SetRoundOffType(swigCPtr, SWIGTYPE_p_AECDefs__ScheduleRoundOffType.getCPtr(eRoundOffType));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scale is a double forwarded unchanged. Zero or negative values are not rejected on this side.
  /// </summary>
  public double GetScale() {
    double ret = CyneNix.AECImpScheduleDataFormat_GetScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScale(double dScale) {
    CyneNix.AECImpScheduleDataFormat_SetScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetNotApplicable() {
    string ret = CyneNix.AECImpScheduleDataFormat_GetNotApplicable(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNotApplicable(string strNotApplicable) {
    CyneNix.AECImpScheduleDataFormat_SetNotApplicable(swigCPtr, strNotApplicable);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes dVal by value and returns the double CyneNix computes with this object, so the caller's
  /// variable is never modified.
  /// </summary>
  public double ApplyUnitTypeToValue(double dVal) {
    double ret = CyneNix.AECImpScheduleDataFormat_ApplyUnitTypeToValue(swigCPtr, dVal);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate CyneNix entry from ApplyUnitTypeToValue, with the same by-value handling of
  /// dVal.
  /// </summary>
  public double ApplyUnitScaleToValue(double dVal) {
    double ret = CyneNix.AECImpScheduleDataFormat_ApplyUnitScaleToValue(swigCPtr, dVal);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns an AECVariant into text through CyneNix, using this object as the format. The setters
  /// above change the object this call works from.
  /// </summary>
  public string Format(AECVariant vValue) {
    string ret = CyneNix.AECImpScheduleDataFormat_Format(swigCPtr, AECVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
