/*
 * Wraps a native variant value in a disposable .NET object. Every method forwards the stored
 * native handle to a CyneNix entry point, then rethrows any exception that call left pending. A
 * variant holds one value tagged with a Type. The set, setWithId and static to* members write that
 * value along with optional uint arguments (iId, iTY), and the get* members read it back, usually
 * as new wrappers that own the native objects they wrap. Ownership is tracked per wrapper by
 * swigCMemOwn: an owning wrapper frees its native object once, in Dispose or the finalizer, and a
 * borrowed wrapper never frees it. The nested Expression and ExpressionData classes follow the
 * same handle and ownership pattern, and an Expression enters a variant through set(Expression).
 */
using Teigha.Arc;
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Holds no value of its own in managed memory; all state lives in the native object behind
/// swigCPtr. Each call therefore reflects the current native contents, and two wrappers around the
/// same pointer see each other's changes.
/// </summary>
public class AECCVariant : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef whose wrapper is this object, so the object stays
  /// reachable while a native call that received the HandleRef is running. Dispose replaces it with
  /// a zero handle, after which every method passes a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose, so two threads disposing the same wrapper cannot both
  /// see swigCMemOwn as true and delete the native object twice.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// True only when this wrapper is responsible for deleting the native object. It is cleared
  /// before the delete call in Dispose, so a repeated Dispose skips the delete. It is protected, so
  /// a derived class can read or change it.
  /// </summary>
  protected bool swigCMemOwn;

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCVariant(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It deletes the
  /// native object only while this wrapper still owns it, so borrowed wrappers such as the one from
  /// kUndefined free nothing here.
  /// </summary>
  ~AECCVariant() {
    Dispose();
  }

  /// <summary>
  /// The numeric values are not contiguous: 20, 23, 27 to 31 and 34 have no member. Because type()
  /// casts the native int straight to this enum, a switch over its result should keep a default
  /// branch for unnamed values.
  /// </summary>
  public enum Type {
    eUndefined = 0,
    eInt32 = 1,
    eDouble = 2,
    eBool = 3,
    eString = 4,
    eObjectId = 5,
    ePoint2d = 6,
    eVector2d = 7,
    ePoint3d = 8,
    eVector3d = 9,
    eSmartString = 10,
    eInt32List = 11,
    eDoubleList = 12,
    eEnumeration = 13,
    eColor = 14,
    eSoftPointerId = 15,
    eHardPointerId = 16,
    eSoftOwnershipId = 17,
    eHardOwnershipId = 18,
    eInt64 = 19,
    eGuid = 21,
    eDate = 22,
    eMText = 24,
    eVariantList = 25,
    eSoftPointerXRef = 26,
    eExpression = 32,
    eVariant = 33,
    eUnknownBytes1 = 35,
    eExpressionUnk01 = 36
  }

  /// <summary>
  /// Builds a new native variant from vValue's handle and takes ownership of it. Disposing this
  /// wrapper deletes only that new object, never the one behind vValue. A null vValue is passed on
  /// as a zero handle, and the native side decides what that means.
  /// </summary>
  public AECCVariant(AECCVariant vValue) : this(CyneNix.new_AECCVariant__SWIG_1(AECCVariant.getCPtr(vValue)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites this wrapper's native variant from vValue's in place; the handle and the ownership
  /// flag of this wrapper are unchanged, and vValue keeps its own object.
  /// </summary>
  public void Assign(AECCVariant vValue) {
    CyneNix.AECCVariant_Assign(swigCPtr, AECCVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Equality is decided entirely by the native call; no managed comparison or reference check
  /// happens here, and a null argument is passed on as a zero handle.
  /// </summary>
  public bool IsEqual(AECCVariant vValue) {
    bool ret = CyneNix.AECCVariant_IsEqual(swigCPtr, AECCVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A separate native call, not the negation of IsEqual computed in C#. Both results come straight
  /// from the native side.
  /// </summary>
  public bool IsNotEqual(AECCVariant vValue) {
    bool ret = CyneNix.AECCVariant_IsNotEqual(swigCPtr, AECCVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casts the native int without validation. For example, a native 14 comes back as eColor, while
  /// a native 20 comes back as (Type)20, which matches no named member.
  /// </summary>
  public AECCVariant.Type type() {
    int ret = CyneNix.AECCVariant_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECCVariant.Type)ret;
  }

  /// <summary>
  /// Returns the native uint unchanged; no translation or range check happens in managed code.
  /// </summary>
  public uint id() {
    uint ret = CyneNix.AECCVariant_id(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like id(), a raw uint read straight from the native object with no interpretation in C#.
  /// </summary>
  public uint typeInformation() {
    uint ret = CyneNix.AECCVariant_typeInformation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports a flag kept on the native object. Nothing in this wrapper consults it before calling a
  /// setter, so any effect it has on set calls comes from the native side.
  /// </summary>
  public bool isLocked() {
    bool ret = CyneNix.AECCVariant_isLocked(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the flag natively; the wrapper keeps no copy, so isLocked always re-reads it.
  /// </summary>
  public void setIsLocked(bool bLocked) {
    CyneNix.AECCVariant_setIsLocked(swigCPtr, bLocked);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads a native flag; customDesc is a separate native read and is not gated on this result in
  /// managed code.
  /// </summary>
  public bool isCustom() {
    bool ret = CyneNix.AECCVariant_isCustom(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native string as marshalled; an empty or null result is passed through unchanged.
  /// </summary>
  public string customDesc() {
    string ret = CyneNix.AECCVariant_customDesc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever the native side yields for an int read. No managed check compares type() with
  /// eInt32 first, so callers that need a specific kind should test type() themselves.
  /// </summary>
  public int getInt32() {
    int ret = CyneNix.AECCVariant_getInt32(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like getInt32, no type() check is made here before reading the value as a double.
  /// </summary>
  public double getDouble() {
    double ret = CyneNix.AECCVariant_getDouble(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool getBool() {
    bool ret = CyneNix.AECCVariant_getBool(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native string directly; unlike the object getters there is no wrapper to dispose.
  /// </summary>
  public string getString() {
    string ret = CyneNix.AECCVariant_getString(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned AECCSmartString owns its native object, so the caller should dispose it. If a
  /// pending exception is thrown, the wrapper already built is not returned and is left for its
  /// finalizer.
  /// </summary>
  public AECCSmartString getSmartString() {
    AECCSmartString ret = new AECCSmartString(CyneNix.AECCVariant_getSmartString(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each geometry getter wraps the native result in a new owning object, so separate calls give
  /// independent wrappers that must each be disposed or finalized.
  /// </summary>
  public Teigha.Core.OdGePoint2d getPoint2d() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECCVariant_getPoint2d(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint3d getPoint3d() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECCVariant_getPoint3d(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector2d getVector2d() {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(CyneNix.AECCVariant_getVector2d(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d getVector3d() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECCVariant_getVector3d(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning StdVectorOdUInt32. Later changes to the variant do not alter this wrapper's
  /// handle, since it points at the object the call returned.
  /// </summary>
  public Teigha.Core.StdVectorOdUInt32 getInt32List() {
    Teigha.Core.StdVectorOdUInt32 ret = new Teigha.Core.StdVectorOdUInt32(CyneNix.AECCVariant_getInt32List(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership pattern as getInt32List, but wrapping a doubleVecArray.
  /// </summary>
  public doubleVecArray getDoubleList() {
    doubleVecArray ret = new doubleVecArray(CyneNix.AECCVariant_getDoubleList(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The list elements are themselves variants; the returned owning AECCVariantVecArray is disposed
  /// independently of this variant.
  /// </summary>
  public AECCVariantVecArray getVariantList() {
    AECCVariantVecArray ret = new AECCVariantVecArray(CyneNix.AECCVariant_getVariantList(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning OdDbObjectId wrapper. Whichever set variant stored the id (soft or hard,
  /// pointer or ownership), this getter reads it the same way from managed code.
  /// </summary>
  public Teigha.TD.OdDbObjectId getObjectId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCVariant_getObjectId(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning wrapper around the native colour result; the caller disposes it.
  /// </summary>
  public Teigha.TD.OdCmColor getColor() {
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECCVariant_getColor(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the expression value as a plain string, so there is no wrapper to dispose, unlike the
  /// object getters.
  /// </summary>
  public string getExprValue() {
    string ret = CyneNix.AECCVariant_getExprValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning AECSmartReference wrapper, the read-side counterpart of setSoftPointerXRef and
  /// toSoftPointerXRef.
  /// </summary>
  public AECSmartReference getSmartReference() {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECCVariant_getSmartReference(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning AECCGuid wrapper, read back after set(AECCGuid), setWithId(AECCGuid) or toGUID.
  /// </summary>
  public AECCGuid getGuid() {
    AECCGuid ret = new AECCGuid(CyneNix.AECCVariant_getGuid(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the raw bytes as an owning OdBinaryData; nothing is decoded or validated in managed
  /// code.
  /// </summary>
  public Teigha.Core.OdBinaryData getBytes() {
    Teigha.Core.OdBinaryData ret = new Teigha.Core.OdBinaryData(CyneNix.AECCVariant_getBytes(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every setter comes as a pair: one overload passes iTY and one omits it. Each calls a distinct
  /// native entry point, so what is stored when iTY is absent is decided natively, not by a managed
  /// default.
  /// </summary>
  public void set(int iValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_0(swigCPtr, iValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits iTY and calls its own native entry point rather than forwarding to the two-argument
  /// overload.
  /// </summary>
  public void set(int iValue) {
    CyneNix.AECCVariant_set__SWIG_1(swigCPtr, iValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(double dValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_2(swigCPtr, dValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(double dValue) {
    CyneNix.AECCVariant_set__SWIG_3(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(bool bValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_4(swigCPtr, bValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(bool bValue) {
    CyneNix.AECCVariant_set__SWIG_5(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Named setString rather than set because setSmartString and setMText take the same (string,
  /// uint) parameters, and C# cannot overload methods whose parameter lists are identical.
  /// </summary>
  public void setString(string strValue, uint iTY) {
    CyneNix.AECCVariant_setString__SWIG_0(swigCPtr, strValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setString(string strValue) {
    CyneNix.AECCVariant_setString__SWIG_1(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same string argument as setString, but routed to a different native entry point, so the stored
  /// kind depends on which of the three string setters is called.
  /// </summary>
  public void setSmartString(string strValue, uint iTY) {
    CyneNix.AECCVariant_setSmartString__SWIG_0(swigCPtr, strValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setSmartString(string strValue) {
    CyneNix.AECCVariant_setSmartString__SWIG_1(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setMText(string strValue, uint iTY) {
    CyneNix.AECCVariant_setMText__SWIG_0(swigCPtr, strValue, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setMText(string strValue) {
    CyneNix.AECCVariant_setMText__SWIG_1(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The point is passed as its HandleRef. A null ptValue becomes a zero handle through getCPtr,
  /// and the native side handles it.
  /// </summary>
  public void set(Teigha.Core.OdGePoint2d ptValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_6(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGePoint2d ptValue) {
    CyneNix.AECCVariant_set__SWIG_7(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGePoint3d ptValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_8(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGePoint3d ptValue) {
    CyneNix.AECCVariant_set__SWIG_9(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other object setters, this one passes the raw IntPtr taken from the HandleRef
  /// (getCPtr(...).Handle) instead of the HandleRef itself. The same holds for every OdGeVector2d
  /// overload in this class.
  /// </summary>
  public void set(Teigha.Core.OdGeVector2d ptValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_10(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGeVector2d ptValue) {
    CyneNix.AECCVariant_set__SWIG_11(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGeVector3d ptValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_12(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(ptValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.OdGeVector3d ptValue) {
    CyneNix.AECCVariant_set__SWIG_13(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(ptValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same StdVectorOdUInt32 type that getInt32List returns, so a list read from one
  /// variant can be passed straight into another.
  /// </summary>
  public void set(Teigha.Core.StdVectorOdUInt32 aValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_14(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.Core.StdVectorOdUInt32 aValue) {
    CyneNix.AECCVariant_set__SWIG_15(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(doubleVecArray aValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_16(swigCPtr, doubleVecArray.getCPtr(aValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(doubleVecArray aValue) {
    CyneNix.AECCVariant_set__SWIG_17(swigCPtr, doubleVecArray.getCPtr(aValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores a list of variants; the argument's handle is passed, and this wrapper takes no
  /// ownership of aValue.
  /// </summary>
  public void set(AECCVariantVecArray aValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_18(swigCPtr, AECCVariantVecArray.getCPtr(aValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(AECCVariantVecArray aValue) {
    CyneNix.AECCVariant_set__SWIG_19(swigCPtr, AECCVariantVecArray.getCPtr(aValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four object-id setters need distinct names because they share the (OdDbObjectId, uint)
  /// signature. Each routes the same id to a different native entry point.
  /// </summary>
  public void setSoftPointerId(Teigha.TD.OdDbObjectId idValue, uint iTY) {
    CyneNix.AECCVariant_setSoftPointerId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setSoftPointerId(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCVariant_setSoftPointerId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same arguments as setSoftPointerId; only the native entry point differs.
  /// </summary>
  public void setHardPointerId(Teigha.TD.OdDbObjectId idValue, uint iTY) {
    CyneNix.AECCVariant_setHardPointerId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setHardPointerId(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCVariant_setHardPointerId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same arguments as the pointer variants; only the native entry point differs.
  /// </summary>
  public void setSoftOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iTY) {
    CyneNix.AECCVariant_setSoftOwnershipId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setSoftOwnershipId(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCVariant_setSoftOwnershipId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Last of the four id setters; it also passes only the id handle and iTY.
  /// </summary>
  public void setHardOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iTY) {
    CyneNix.AECCVariant_setHardOwnershipId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setHardOwnershipId(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCVariant_setHardOwnershipId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads on OdCmColor, so the plain set name works here because no other setter shares this
  /// parameter type.
  /// </summary>
  public void set(Teigha.TD.OdCmColor cValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_20(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(Teigha.TD.OdCmColor cValue) {
    CyneNix.AECCVariant_set__SWIG_21(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null cValue becomes a zero handle; what happens then is decided natively.
  /// </summary>
  public void set(AECCGuid cValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_22(swigCPtr, AECCGuid.getCPtr(cValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(AECCGuid cValue) {
    CyneNix.AECCVariant_set__SWIG_23(swigCPtr, AECCGuid.getCPtr(cValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Named separately although no other setter takes AECSmartReference, matching getSmartReference
  /// and toSoftPointerXRef on the read and factory side.
  /// </summary>
  public void setSoftPointerXRef(AECSmartReference srValue, uint iTY) {
    CyneNix.AECCVariant_setSoftPointerXRef__SWIG_0(swigCPtr, AECSmartReference.getCPtr(srValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setSoftPointerXRef(AECSmartReference srValue) {
    CyneNix.AECCVariant_setSoftPointerXRef__SWIG_1(swigCPtr, AECSmartReference.getCPtr(srValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores an AECCVariant.Expression by passing its handle; the Expression wrapper keeps its own
  /// ownership, so disposing it after this call frees only its own native object.
  /// </summary>
  public void set(AECCVariant.Expression sValue, uint iTY) {
    CyneNix.AECCVariant_set__SWIG_24(swigCPtr, AECCVariant.Expression.getCPtr(sValue), iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void set(AECCVariant.Expression sValue) {
    CyneNix.AECCVariant_set__SWIG_25(swigCPtr, AECCVariant.Expression.getCPtr(sValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The setWithId family mirrors the set family, with an extra iId passed between the value and
  /// iTY. As with set, the overload without iTY calls its own native entry point.
  /// </summary>
  public void setWithId(int iValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_0(swigCPtr, iValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes iId but not iTY; the native entry point decides the remaining setting.
  /// </summary>
  public void setWithId(int iValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_1(swigCPtr, iValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(double dValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_2(swigCPtr, dValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(double dValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_3(swigCPtr, dValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(bool bValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_4(swigCPtr, bValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(bool bValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_5(swigCPtr, bValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Separate names for the three string forms again avoid identical (string, uint, uint) parameter
  /// lists.
  /// </summary>
  public void setWithIdString(string strValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdString__SWIG_0(swigCPtr, strValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdString(string strValue, uint iId) {
    CyneNix.AECCVariant_setWithIdString__SWIG_1(swigCPtr, strValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSmartString(string strValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdSmartString__SWIG_0(swigCPtr, strValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSmartString(string strValue, uint iId) {
    CyneNix.AECCVariant_setWithIdSmartString__SWIG_1(swigCPtr, strValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdMText(string strValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdMText__SWIG_0(swigCPtr, strValue, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdMText(string strValue, uint iId) {
    CyneNix.AECCVariant_setWithIdMText__SWIG_1(swigCPtr, strValue, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGePoint2d ptValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_6(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGePoint2d ptValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_7(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGePoint3d ptValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_8(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGePoint3d ptValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_9(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like set(OdGeVector2d, uint), this passes the raw IntPtr rather than the HandleRef.
  /// </summary>
  public void setWithId(Teigha.Core.OdGeVector2d ptValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_10(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle, iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGeVector2d ptValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_11(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle, iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGeVector3d ptValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_12(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(ptValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.OdGeVector3d ptValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_13(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(ptValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.StdVectorOdUInt32 aValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_14(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.Core.StdVectorOdUInt32 aValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_15(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(doubleVecArray aValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_16(swigCPtr, doubleVecArray.getCPtr(aValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(doubleVecArray aValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_17(swigCPtr, doubleVecArray.getCPtr(aValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(AECCVariantVecArray aValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_18(swigCPtr, AECCVariantVecArray.getCPtr(aValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(AECCVariantVecArray aValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_19(swigCPtr, AECCVariantVecArray.getCPtr(aValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four id forms carry distinct names for the same reason as setSoftPointerId and its
  /// siblings: their parameter lists are identical.
  /// </summary>
  public void setWithIdSoftPointerId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdSoftPointerId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSoftPointerId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    CyneNix.AECCVariant_setWithIdSoftPointerId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdHardPointerId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdHardPointerId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdHardPointerId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    CyneNix.AECCVariant_setWithIdHardPointerId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSoftOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdSoftOwnershipId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSoftOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    CyneNix.AECCVariant_setWithIdSoftOwnershipId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdHardOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdHardOwnershipId__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdHardOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    CyneNix.AECCVariant_setWithIdHardOwnershipId__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.TD.OdCmColor cValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_20(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(Teigha.TD.OdCmColor cValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_21(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(AECCGuid cValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithId__SWIG_22(swigCPtr, AECCGuid.getCPtr(cValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithId(AECCGuid cValue, uint iId) {
    CyneNix.AECCVariant_setWithId__SWIG_23(swigCPtr, AECCGuid.getCPtr(cValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Completes the setWithId family; there is no setWithId overload for Expression, which can only
  /// be stored through set.
  /// </summary>
  public void setWithIdSoftPointerXRef(AECSmartReference srValue, uint iId, uint iTY) {
    CyneNix.AECCVariant_setWithIdSoftPointerXRef__SWIG_0(swigCPtr, AECSmartReference.getCPtr(srValue), iId, iTY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setWithIdSoftPointerXRef(AECSmartReference srValue, uint iId) {
    CyneNix.AECCVariant_setWithIdSoftPointerXRef__SWIG_1(swigCPtr, AECSmartReference.getCPtr(srValue), iId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A single native call with no arguments. The managed wrapper keeps its handle and ownership
  /// flag, so the variant stays usable afterwards.
  /// </summary>
  public void setUndefined() {
    CyneNix.AECCVariant_setUndefined(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factories build a fresh native variant and return it in an owning wrapper that the
  /// caller must dispose. Each kind comes in three overloads: value plus iId and iTY, value plus
  /// iId, and value only, each calling its own native entry point.
  /// </summary>
  public static AECCVariant toInt(int iValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toInt__SWIG_0(iValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toInt(int iValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toInt__SWIG_1(iValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Value-only form; both iId and iTY are left to the native side.
  /// </summary>
  public static AECCVariant toInt(int iValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toInt__SWIG_2(iValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload pattern as toInt, for double values.
  /// </summary>
  public static AECCVariant toDouble(double dValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toDouble__SWIG_0(dValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toDouble(double dValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toDouble__SWIG_1(dValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toDouble(double dValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toDouble__SWIG_2(dValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same three-overload pattern, for bool values.
  /// </summary>
  public static AECCVariant toBool(bool bValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toBool__SWIG_0(bValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toBool(bool bValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toBool__SWIG_1(bValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toBool(bool bValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toBool__SWIG_2(bValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A static method with a string parameter, so it neither overrides nor hides object.ToString,
  /// which differs in case and is an instance method.
  /// </summary>
  public static AECCVariant toString(string strValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toString__SWIG_0(strValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toString(string strValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toString__SWIG_1(strValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toString(string strValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toString__SWIG_2(strValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same string input as toString, but the native entry point is different.
  /// </summary>
  public static AECCVariant toMText(string strValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toMText__SWIG_0(strValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toMText(string strValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toMText__SWIG_1(strValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toMText(string strValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toMText__SWIG_2(strValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point is passed by handle, and the returned variant is a separate owning wrapper, so
  /// disposing ptValue afterwards does not dispose the result.
  /// </summary>
  public static AECCVariant toPoint2d(Teigha.Core.OdGePoint2d ptValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint2d__SWIG_0(Teigha.Core.OdGePoint2d.getCPtr(ptValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toPoint2d(Teigha.Core.OdGePoint2d ptValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint2d__SWIG_1(Teigha.Core.OdGePoint2d.getCPtr(ptValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toPoint2d(Teigha.Core.OdGePoint2d ptValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint2d__SWIG_2(Teigha.Core.OdGePoint2d.getCPtr(ptValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toPoint3d(Teigha.Core.OdGePoint3d ptValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint3d__SWIG_0(Teigha.Core.OdGePoint3d.getCPtr(ptValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toPoint3d(Teigha.Core.OdGePoint3d ptValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint3d__SWIG_1(Teigha.Core.OdGePoint3d.getCPtr(ptValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toPoint3d(Teigha.Core.OdGePoint3d ptValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toPoint3d__SWIG_2(Teigha.Core.OdGePoint3d.getCPtr(ptValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the OdGeVector2d setters, these factories pass the raw IntPtr from the HandleRef.
  /// </summary>
  public static AECCVariant toVector2d(Teigha.Core.OdGeVector2d ptValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector2d__SWIG_0(Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toVector2d(Teigha.Core.OdGeVector2d ptValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector2d__SWIG_1(Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toVector2d(Teigha.Core.OdGeVector2d ptValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector2d__SWIG_2(Teigha.Core.OdGeVector2d.getCPtr(ptValue).Handle), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toVector3d(Teigha.Core.OdGeVector3d ptValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector3d__SWIG_0(Teigha.Core.OdGeVector3d.getCPtr(ptValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toVector3d(Teigha.Core.OdGeVector3d ptValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector3d__SWIG_1(Teigha.Core.OdGeVector3d.getCPtr(ptValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toVector3d(Teigha.Core.OdGeVector3d ptValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toVector3d__SWIG_2(Teigha.Core.OdGeVector3d.getCPtr(ptValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a plain int, not a C# enum; the native entry point, not the argument type, decides how
  /// the value is tagged.
  /// </summary>
  public static AECCVariant toEnum(int iValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toEnum__SWIG_0(iValue, iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toEnum(int iValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toEnum__SWIG_1(iValue, iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toEnum(int iValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toEnum__SWIG_2(iValue), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each object-id kind has its own factory name because all of them take an OdDbObjectId.
  /// </summary>
  public static AECCVariant toSoftPointerId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerId__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftPointerId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerId__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftPointerId(Teigha.TD.OdDbObjectId idValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerId__SWIG_2(Teigha.TD.OdDbObjectId.getCPtr(idValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardPointerId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardPointerId__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardPointerId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardPointerId__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardPointerId(Teigha.TD.OdDbObjectId idValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardPointerId__SWIG_2(Teigha.TD.OdDbObjectId.getCPtr(idValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftOwnershipId__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftOwnershipId__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftOwnershipId(Teigha.TD.OdDbObjectId idValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftOwnershipId__SWIG_2(Teigha.TD.OdDbObjectId.getCPtr(idValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardOwnershipId__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardOwnershipId(Teigha.TD.OdDbObjectId idValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardOwnershipId__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toHardOwnershipId(Teigha.TD.OdDbObjectId idValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toHardOwnershipId__SWIG_2(Teigha.TD.OdDbObjectId.getCPtr(idValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates from an AECCGuid handle; a null cValue becomes a zero handle.
  /// </summary>
  public static AECCVariant toGUID(AECCGuid cValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toGUID__SWIG_0(AECCGuid.getCPtr(cValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toGUID(AECCGuid cValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toGUID__SWIG_1(AECCGuid.getCPtr(cValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toGUID(AECCGuid cValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toGUID__SWIG_2(AECCGuid.getCPtr(cValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Factory counterpart of setSoftPointerXRef, with the same three-overload pattern.
  /// </summary>
  public static AECCVariant toSoftPointerXRef(AECSmartReference srValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerXRef__SWIG_0(AECSmartReference.getCPtr(srValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftPointerXRef(AECSmartReference srValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerXRef__SWIG_1(AECSmartReference.getCPtr(srValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toSoftPointerXRef(AECSmartReference srValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toSoftPointerXRef__SWIG_2(AECSmartReference.getCPtr(srValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The last factory family. As with the others, a pending native exception is rethrown after the
  /// wrapper is built, and that wrapper is left for its finalizer.
  /// </summary>
  public static AECCVariant toColor(Teigha.TD.OdCmColor cValue, uint iId, uint iTY) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toColor__SWIG_0(Teigha.TD.OdCmColor.getCPtr(cValue), iId, iTY), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toColor(Teigha.TD.OdCmColor cValue, uint iId) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toColor__SWIG_1(Teigha.TD.OdCmColor.getCPtr(cValue), iId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCVariant toColor(Teigha.TD.OdCmColor cValue) {
    AECCVariant ret = new AECCVariant(CyneNix.AECCVariant_toColor__SWIG_2(Teigha.TD.OdCmColor.getCPtr(cValue)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so a derived wrapper can extend cleanup. For an owning wrapper, the first call clears
  /// swigCMemOwn, deletes the native object and zeroes the handle; a second call finds a zero
  /// handle and deletes nothing. A non-owning wrapper never deletes, but its handle is still
  /// zeroed, so it becomes unusable while the native object survives.
  /// </summary>
  public virtual void Dispose() {
      lock(locker) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECCVariant(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called outside the lock. After an explicit Dispose the finalizer will not run, so cleanup
      // happens at most once through either path.
      GC.SuppressFinalize(this);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCVariant obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Creates a native variant with no value supplied and owns it. Its initial type is whatever the
  /// native constructor sets.
  /// </summary>
  public AECCVariant() : this(CyneNix.new_AECCVariant__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every read calls the native getter and builds a new non-owning wrapper, so two reads give
  /// distinct wrapper objects around the same pointer. It returns null if the native pointer is
  /// zero. Disposing the result frees nothing, but it zeroes that wrapper's handle.
  /// </summary>
  public static AECCVariant kUndefined {
    get {
      IntPtr cPtr = CyneNix.AECCVariant_kUndefined_get();
      AECCVariant ret = (cPtr == IntPtr.Zero) ? null : new AECCVariant(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Nested wrapper with the same handle, lock and ownership scheme as AECCVariant. Its fields are
  /// exposed as properties that read and write the native structure directly.
  /// </summary>
  public class ExpressionData : IDisposable {
    private HandleRef swigCPtr;
    private object locker = new object();
    protected bool swigCMemOwn;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public ExpressionData(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECCVariant.ExpressionData obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was not called, and deletes nothing for non-owning wrappers such as
    /// those from Expression.ExprData.
    /// </summary>
    ~ExpressionData() {
      Dispose();
    }

    /// <summary>
    /// Same once-only deletion as AECCVariant.Dispose: the flag is cleared before the delete, and
    /// the handle is zeroed even when nothing is freed.
    /// </summary>
    public virtual void Dispose() {
          lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCVariant_ExpressionData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Resets the native fields in one call; what the defaults are is decided natively.
    /// </summary>
    public void initDefault() {
      CyneNix.AECCVariant_ExpressionData_initDefault(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The setter passes the vector's handle; the getter wraps the native pointer without
    /// ownership, or returns null for a zero pointer, so disposing the result never frees the ids.
    /// </summary>
    public Teigha.Core.StdVectorOdUInt32 Ids {
      set {
        CyneNix.AECCVariant_ExpressionData_Ids_set(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.AECCVariant_ExpressionData_Ids_get(swigCPtr);
        Teigha.Core.StdVectorOdUInt32 ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.StdVectorOdUInt32(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Read and written as a marshalled string, so each get returns a new managed string and each
    /// set hands a new one to the native side.
    /// </summary>
    public string Value {
      set {
        CyneNix.AECCVariant_ExpressionData_Value_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = CyneNix.AECCVariant_ExpressionData_Value_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Same non-owning getter pattern as Ids: the returned OdBinaryData does not delete the native
    /// bytes when disposed.
    /// </summary>
    public Teigha.Core.OdBinaryData Data {
      set {
        CyneNix.AECCVariant_ExpressionData_Data_set(swigCPtr, Teigha.Core.OdBinaryData.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.AECCVariant_ExpressionData_Data_get(swigCPtr);
        Teigha.Core.OdBinaryData ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdBinaryData(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A plain double field; no range or validity check is applied on either side of the property
    /// in managed code.
    /// </summary>
    public double Default {
      set {
        CyneNix.AECCVariant_ExpressionData_Default_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        double ret = CyneNix.AECCVariant_ExpressionData_Default_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// A plain uint field passed through unchanged in both directions.
    /// </summary>
    public uint Unknown {
      set {
        CyneNix.AECCVariant_ExpressionData_Unknown_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.AECCVariant_ExpressionData_Unknown_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns a fresh native ExpressionData; fields can then be filled through the
    /// properties or initDefault.
    /// </summary>
    public ExpressionData() : this(CyneNix.new_AECCVariant_ExpressionData(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Pairs an attribute name with an ExpressionData. An instance can be stored in a variant through
  /// AECCVariant.set(Expression), and the variant's value read back as text through getExprValue.
  /// </summary>
  public class Expression : IDisposable {
    private HandleRef swigCPtr;
    private object locker = new object();
    protected bool swigCMemOwn;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public Expression(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECCVariant.Expression obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was not called, and frees the native object only while this wrapper
    /// still owns it.
    /// </summary>
    ~Expression() {
      Dispose();
    }

    /// <summary>
    /// Deletes at most once; the lock keeps concurrent calls from both reaching the delete.
    /// </summary>
    public virtual void Dispose() {
          lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCVariant_Expression(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A marshalled string on both get and set; no managed copy is cached.
    /// </summary>
    public string AttributeName {
      set {
        CyneNix.AECCVariant_Expression_AttributeName_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = CyneNix.AECCVariant_Expression_AttributeName_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The setter passes the given ExpressionData's handle, and that wrapper keeps its own
    /// ownership. The getter returns a non-owning wrapper, or null for a zero pointer, so disposing
    /// it leaves the Expression's data intact.
    /// </summary>
    public AECCVariant.ExpressionData ExprData {
      set {
        CyneNix.AECCVariant_Expression_ExprData_set(swigCPtr, AECCVariant.ExpressionData.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.AECCVariant_Expression_ExprData_get(swigCPtr);
        AECCVariant.ExpressionData ret = (cPtr == IntPtr.Zero) ? null : new AECCVariant.ExpressionData(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates and owns an empty native Expression; fill it through AttributeName and ExprData.
    /// </summary>
    public Expression() : this(CyneNix.new_AECCVariant_Expression__SWIG_0(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds the native Expression from sData's handle and owns only the new Expression; sData
    /// keeps its own ownership, and a null sData is passed as a zero handle.
    /// </summary>
    public Expression(AECCVariant.ExpressionData sData) : this(CyneNix.new_AECCVariant_Expression__SWIG_1(AECCVariant.ExpressionData.getCPtr(sData)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}

}
