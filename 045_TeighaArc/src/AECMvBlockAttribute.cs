/*
 * Wraps a native multi-view block attribute object behind the pointer in swigCPtr and forwards
 * each property read or write to a matching static function on CyneNix. After each native call,
 * the methods check CyneNix.SWIGPendingException.Pending and rethrow the stored exception, so a
 * native error surfaces as a managed exception from the same call. The factory methods cast and
 * createObject, and the three object-id getters, ask the MemoryManager for the current
 * MemoryTransaction. When a transaction exists, an owning wrapper is handed to it and a non-owning
 * wrapper is returned; otherwise the returned wrapper owns the native memory. Dispose gives up
 * that ownership once and zeroes the pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECMvBlockAttribute : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class receives a separately
  /// converted pointer. Dispose sets this to zero, and every later call passes that zero handle on
  /// to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object( );


  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECMvBlockAttribute(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMvBlockAttribute_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMvBlockAttribute obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this), so two threads disposing at once cannot both reach the delete call. The
  /// native object is deleted only when the handle is non-zero and this wrapper owns it.
  /// base.Dispose runs on every call, including repeated ones.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose, or one reached again from
          // the base class, finds swigCMemOwn false and cannot delete the object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECMvBlockAttribute(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so the outer check skips this block
        // on any later call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts pObj to this type through CyneNix.AECMvBlockAttribute_cast and wraps the resulting
  /// pointer. The ownership split below matches createObject and the id getters.
  /// </summary>
  public static AECMvBlockAttribute cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockAttribute_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECMvBlockAttribute ret = null;
    // With a transaction, two wrappers share one cPtr. The owning one (flag true) is registered
    // with mtr, and the caller gets a non-owning one (flag false), so disposing the returned
    // object does not delete the native object. Without a transaction, the caller's wrapper owns
    // it.
    if (mtr != null)
    {
        mtr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, true) as AECMvBlockAttribute);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, false) as AECMvBlockAttribute;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, true) as AECMvBlockAttribute;

    // The pending-exception check comes after the wrappers are built. If the native cast raised an
    // error, the owning wrapper may already be registered with the transaction when the exception
    // is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes it natively.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMvBlockAttribute_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Same as desc, but the class is looked up from this instance's pointer, so it reflects the
    // runtime class of the native object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMvBlockAttribute_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped odrxCreateObjectInternal, so the returned wrapper's type is whatever that
    // helper picks for the pointer. The result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECMvBlockAttribute_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same transaction-based ownership split as cast: an
  /// owning wrapper goes to mtr, and a non-owning one goes to the caller.
  /// </summary>
  public static AECMvBlockAttribute createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockAttribute_createObject();
    AECMvBlockAttribute ret = null;
    if (mtr != null)
    {
        mtr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, true) as AECMvBlockAttribute);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, false) as AECMvBlockAttribute;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockAttribute), cPtr, true) as AECMvBlockAttribute;

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    // Returns the native type code unchanged as a ushort.
    ushort ret = CyneNix.AECMvBlockAttribute_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECMvBlockAttribute_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast straight to OdResult, so a code with no matching enum member
    // is still returned.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECMvBlockAttribute_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes the fields through the given filer; a null filer becomes a zero handle via getCPtr.
    CyneNix.AECMvBlockAttribute_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetPrompt() {
    // Prompt, value and tag each pass as plain strings between this wrapper and CyneNix, with no
    // checks on the managed side.
    string ret = CyneNix.AECMvBlockAttribute_GetPrompt(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPrompt(string strPrompt) {
    CyneNix.AECMvBlockAttribute_SetPrompt(swigCPtr, strPrompt);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetValue() {
    string ret = CyneNix.AECMvBlockAttribute_GetValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValue(string strValue) {
    CyneNix.AECMvBlockAttribute_SetValue(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetTag() {
    string ret = CyneNix.AECMvBlockAttribute_GetTag(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTag(string strTag) {
    CyneNix.AECMvBlockAttribute_SetTag(swigCPtr, strTag);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdCmColor GetColor() {
    // The color wrapper is built with ownership false, so disposing it does not free the native
    // color. This differs from GetPosition, which passes true.
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECMvBlockAttribute_GetColor(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColor(Teigha.TD.OdCmColor cColor) {
    // Passes the color by its handle; a null color reaches native code as a zero pointer.
    CyneNix.AECMvBlockAttribute_SetColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetLayer() {
    // Each call builds new wrappers. With a transaction active, the owning OdDbObjectId goes to
    // mtr and the caller gets a non-owning one over the same pointer.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockAttribute_GetLayer(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtr != null)
    {
        mtr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayer(Teigha.TD.OdDbObjectId idLayer) {
    // The id is passed by handle via getCPtr, so a null id becomes a zero pointer.
    CyneNix.AECMvBlockAttribute_SetLayer(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLayer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetLinetype() {
    // Follows the same transaction-dependent ownership pattern as GetLayer.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockAttribute_GetLinetype(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtr != null)
    {
        mtr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinetype(Teigha.TD.OdDbObjectId idLinetype) {
    CyneNix.AECMvBlockAttribute_SetLinetype(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLinetype));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetTextStyle() {
    // Follows the same transaction-dependent ownership pattern as GetLayer and GetLinetype.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECMvBlockAttribute_GetTextStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtr != null)
    {
        mtr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextStyle(Teigha.TD.OdDbObjectId idTextStyle) {
    CyneNix.AECMvBlockAttribute_SetTextStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idTextStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.TextHorzMode GetTextHorzAlignment() {
    // The native int is cast to TextHorzMode with no range check.
    Teigha.Core.TextHorzMode ret = (Teigha.Core.TextHorzMode)CyneNix.AECMvBlockAttribute_GetTextHorzAlignment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextHorzAlignment(Teigha.Core.TextHorzMode eMode) {
    // The enum goes out as its int value, so an undefined TextHorzMode value is passed on
    // unchanged.
    CyneNix.AECMvBlockAttribute_SetTextHorzAlignment(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.TextVertMode GetTextVertAlignment() {
    // The native int is cast to TextVertMode with no range check.
    Teigha.Core.TextVertMode ret = (Teigha.Core.TextVertMode)CyneNix.AECMvBlockAttribute_GetTextVertAlignment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextVertAlignment(Teigha.Core.TextVertMode eMode) {
    // The enum goes out as its int value, so an undefined TextVertMode value is passed on
    // unchanged.
    CyneNix.AECMvBlockAttribute_SetTextVertAlignment(swigCPtr, (int)eMode);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetPosition() {
    // The point wrapper is built with ownership true, so it is responsible for freeing its native
    // memory when disposed.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECMvBlockAttribute_GetPosition(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPosition(Teigha.Core.OdGePoint3d ptPos) {
    // The point is passed by handle; a null point becomes a zero pointer.
    CyneNix.AECMvBlockAttribute_SetPosition(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptPos));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetAlignmentPoint() {
    // Like GetPosition, this returns an owning point wrapper.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECMvBlockAttribute_GetAlignmentPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignmentPoint(Teigha.Core.OdGePoint3d ptPoint) {
    CyneNix.AECMvBlockAttribute_SetAlignmentPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d GetNormal() {
    // The vector wrapper is built with ownership false, unlike the owning point wrappers above.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECMvBlockAttribute_GetNormal(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNormal(Teigha.Core.OdGeVector3d vNormal) {
    // The vector is passed by handle; a null vector becomes a zero pointer.
    CyneNix.AECMvBlockAttribute_SetNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vNormal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetThickness() {
    // Thickness, oblique, rotation, height, width factor and linetype scale are passed as raw
    // doubles. Zero, negative and NaN values are forwarded without any check.
    double ret = CyneNix.AECMvBlockAttribute_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    // The value goes straight to CyneNix; any limit on it would come only from native code.
    CyneNix.AECMvBlockAttribute_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOblique() {
    double ret = CyneNix.AECMvBlockAttribute_GetOblique(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOblique(double dOblique) {
    // The oblique value is forwarded unchanged, with no validation on the managed side.
    CyneNix.AECMvBlockAttribute_SetOblique(swigCPtr, dOblique);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotation() {
    double ret = CyneNix.AECMvBlockAttribute_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(double dRotation) {
    // The rotation is forwarded unchanged; this wrapper does no unit conversion.
    CyneNix.AECMvBlockAttribute_SetRotation(swigCPtr, dRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECMvBlockAttribute_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(double dHeight) {
    // A zero or negative height is forwarded as given.
    CyneNix.AECMvBlockAttribute_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidthFactor() {
    double ret = CyneNix.AECMvBlockAttribute_GetWidthFactor(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidthFactor(double dFactor) {
    // The factor is forwarded as given; for example, 0.0 reaches native code unchanged.
    CyneNix.AECMvBlockAttribute_SetWidthFactor(swigCPtr, dFactor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBackward() {
    // The backward, upside-down and invisible flags are each read and written as plain bools
    // through CyneNix.
    bool ret = CyneNix.AECMvBlockAttribute_IsBackward(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBackward(bool bBackward) {
    // The flag is passed as given; there is no interaction with the upside-down flag in this
    // wrapper.
    CyneNix.AECMvBlockAttribute_SetIsBackward(swigCPtr, bBackward);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUpsideDown() {
    bool ret = CyneNix.AECMvBlockAttribute_IsUpsideDown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUpsideDown(bool bUpsideDown) {
    // This flag is independent of IsBackward here; any link between the two would be decided
    // natively.
    CyneNix.AECMvBlockAttribute_SetIsUpsideDown(swigCPtr, bUpsideDown);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsInvisible() {
    bool ret = CyneNix.AECMvBlockAttribute_IsInvisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsInvisible(bool bInvisible) {
    // The flag is forwarded unchanged.
    CyneNix.AECMvBlockAttribute_SetIsInvisible(swigCPtr, bInvisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.LineWeight GetLineWeight() {
    // The native int is cast to LineWeight with no range check.
    Teigha.Core.LineWeight ret = (Teigha.Core.LineWeight)CyneNix.AECMvBlockAttribute_GetLineWeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineWeight(Teigha.Core.LineWeight eLineWeight) {
    // The enum goes out as its int value, so an undefined LineWeight value reaches native code as
    // is.
    CyneNix.AECMvBlockAttribute_SetLineWeight(swigCPtr, (int)eLineWeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLinetypeScale() {
    double ret = CyneNix.AECMvBlockAttribute_GetLinetypeScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinetypeScale(double dScale) {
    // The scale is forwarded unchanged, including zero or negative values.
    CyneNix.AECMvBlockAttribute_SetLinetypeScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This static method takes a raw pointer instead of an instance. The new modifier hides the base
  /// class's static method of the same name, so which one runs depends on the class named in the
  /// call.
  /// </summary>
  new protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECMvBlockAttribute_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
