/*
 * Wraps a native railing display component object so managed code can read and set its placement,
 * mirroring, scale-to-fit and attachment settings and its per-component flags. Each instance
 * method passes swigCPtr to the matching CyneNix entry point, then rethrows any exception the
 * native side left pending, so native errors surface as managed exceptions once the call returns.
 * Instances come from cast or createObject, which decide which wrapper owns the native object
 * depending on whether a MemoryTransaction is current. Dispose deletes the native object only when
 * this wrapper owns it, and the enums cross the boundary as plain int codes.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECCustomRailingRepresentation : AECDispCompEnt {
  /// <summary>
  /// Handle typed as this class, holding cPtr unchanged, while the base class holds the upcast
  /// pointer; both refer to the same native object, and Dispose sets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base constructor receives
  /// the pointer returned by AECCustomRailingRepresentation_SWIGUpcast, not cPtr itself.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCustomRailingRepresentation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomRailingRepresentation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a null argument reaches the native call as a null
  /// pointer instead of raising a NullReferenceException here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomRailingRepresentation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads cannot both delete. The ownership flag is cleared before
  /// the delete call, so a repeated Dispose finds it false and skips deleting; the handle is set to
  /// zero even for a non-owning wrapper, so the null check fails on later calls. base.Dispose runs
  /// in every case, including when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCustomRailingRepresentation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Sent to SetAttachTo as int and cast back by GetAttachTo; the cast does no validation, so a
  /// native code outside 0 to 3 comes back as an unnamed enum value rather than an error.
  /// </summary>
  public enum AttachTo {
    eAll = 0,
    eFirst = 1,
    eLast = 2,
    eSelection = 3
  }

  /// <summary>
  /// XPosition and YPosition follow the same int round trip as AttachTo, through their own getter
  /// and setter pairs.
  /// </summary>
  public enum XPosition {
    eXCenter = 0,
    eXLeft = 1,
    eXRight = 2
  }

  public enum YPosition {
    eYCenter = 0,
    eYFront = 1,
    eYBack = 2
  }

  public enum ZPosition {
    eZBottom = 0,
    eZMiddle = 1,
    eZTop = 2
  }

  /// <summary>
  /// Views pObj as this type on the native side. With a current transaction, two wrappers share
  /// cPtr: an owning one is added to the transaction and a non-owning one is returned, so disposing
  /// the result leaves the native object alive. Without a transaction, the returned wrapper owns
  /// the object and its Dispose deletes it.
  /// </summary>
  public new static AECCustomRailingRepresentation cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCustomRailingRepresentation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCustomRailingRepresentation ret = null;

    if (mtr != null)
    {
      mtr.AddObject(((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, true)));
      ret = ((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, false));
    }
    else
    {
      ret = ((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, true));
    }

    // The pending-exception check comes after the wrappers are built, so on a native failure an
    // owning wrapper may already be registered with the transaction before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned object never
  /// deletes the native descriptor; isA below does the same for the instance's own class.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomRailingRepresentation_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomRailingRepresentation_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership through odrxCreateObjectInternal, not the typed
  /// universal helper used elsewhere in this class.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomRailingRepresentation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and splits ownership in the same way as cast: the transaction's
  /// wrapper owns it when a transaction is current, otherwise the returned wrapper does.
  /// </summary>
  public new static AECCustomRailingRepresentation createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCustomRailingRepresentation_createObject();
    AECCustomRailingRepresentation ret = null;

    if (mtr != null)
    {
      mtr.AddObject(((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, true)));
      ret = ((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, false));
    }
    else
    {
      ret = ((AECCustomRailingRepresentation)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingRepresentation), cPtr, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomRailingRepresentation_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCustomRailingRepresentation_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as int and is cast to OdResult unchecked; unless the native side set
  /// a pending exception, a failure is reported only through this value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCustomRailingRepresentation_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCustomRailingRepresentation_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each scale-to-fit getter and setter reads or writes the native flag directly with no managed
  /// copy, so a read always reflects native state at call time.
  /// </summary>
  public bool IsScaleToFitWidth() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsScaleToFitWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScaleToFitWidth(bool bScale) {
    CyneNix.AECCustomRailingRepresentation_SetIsScaleToFitWidth(swigCPtr, bScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsScaleToFitDepth() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsScaleToFitDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScaleToFitDepth(bool bScale) {
    CyneNix.AECCustomRailingRepresentation_SetIsScaleToFitDepth(swigCPtr, bScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsScaleToFitLockXYRatio() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsScaleToFitLockXYRatio(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScaleToFitLockXYRatio(bool bScale) {
    CyneNix.AECCustomRailingRepresentation_SetIsScaleToFitLockXYRatio(swigCPtr, bScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBetweenComps() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsBetweenComps(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBetweenComps(bool bBetween) {
    CyneNix.AECCustomRailingRepresentation_SetIsBetweenComps(swigCPtr, bBetween);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCustomRailingRepresentation.XPosition GetXPosition() {
    int ret = CyneNix.AECCustomRailingRepresentation_GetXPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECCustomRailingRepresentation.XPosition)ret;
  }

  public void SetXPosition(AECCustomRailingRepresentation.XPosition ePosition) {
    CyneNix.AECCustomRailingRepresentation_SetXPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCustomRailingRepresentation.YPosition GetYPosition() {
    int ret = CyneNix.AECCustomRailingRepresentation_GetYPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECCustomRailingRepresentation.YPosition)ret;
  }

  public void SetYPosition(AECCustomRailingRepresentation.YPosition ePosition) {
    CyneNix.AECCustomRailingRepresentation_SetYPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMirrorX() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsMirrorX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMirrorX(bool bMirror) {
    CyneNix.AECCustomRailingRepresentation_SetIsMirrorX(swigCPtr, bMirror);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMirrorY() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsMirrorY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMirrorY(bool bMirror) {
    CyneNix.AECCustomRailingRepresentation_SetIsMirrorY(swigCPtr, bMirror);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsReplace() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsReplace(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsReplace(bool bReplace) {
    CyneNix.AECCustomRailingRepresentation_SetIsReplace(swigCPtr, bReplace);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each component kind has its own get and set pair; nothing on the managed side enforces any
  /// combination of these flags.
  /// </summary>
  public bool IsHandrailComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsHandrailComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHandrailComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsHandrailComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsGuardrailComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsGuardrailComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsGuardrailComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsGuardrailComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBottomrailComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsBottomrailComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBottomrailComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsBottomrailComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFixedPostComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsFixedPostComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFixedPostComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsFixedPostComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDynamicPostComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsDynamicPostComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDynamicPostComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsDynamicPostComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBalusterComponent() {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsBalusterComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBalusterComponent(bool bOn) {
    CyneNix.AECCustomRailingRepresentation_SetIsBalusterComponent(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCustomRailingRepresentation.AttachTo GetAttachTo() {
    int ret = CyneNix.AECCustomRailingRepresentation_GetAttachTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECCustomRailingRepresentation.AttachTo)ret;
  }

  public void SetAttachTo(AECCustomRailingRepresentation.AttachTo eType) {
    CyneNix.AECCustomRailingRepresentation_SetAttachTo(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Selection indexes are ushort, so 0 to 65535; this wrapper does not check that start stays at
  /// or below end.
  /// </summary>
  public ushort GetSelectionStart() {
    ushort ret = CyneNix.AECCustomRailingRepresentation_GetSelectionStart(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSelectionStart(ushort iIndex) {
    CyneNix.AECCustomRailingRepresentation_SetSelectionStart(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetSelectionEnd() {
    ushort ret = CyneNix.AECCustomRailingRepresentation_GetSelectionEnd(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSelectionEnd(ushort iIndex) {
    CyneNix.AECCustomRailingRepresentation_SetSelectionEnd(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The rotation value passes through unchanged; its unit and range are whatever the native side
  /// uses.
  /// </summary>
  public double GetZRotation() {
    double ret = CyneNix.AECCustomRailingRepresentation_GetZRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZRotation(double dRotation) {
    CyneNix.AECCustomRailingRepresentation_SetZRotation(swigCPtr, dRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both indexes pass to native code unchecked; IsDrawnForComponent below takes the same pair of
  /// arguments.
  /// </summary>
  public bool IsSkippedComponent(uint iOverall, uint iIndex) {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsSkippedComponent(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsDrawnForComponent(uint iOverall, uint iIndex) {
    bool ret = CyneNix.AECCustomRailingRepresentation_IsDrawnForComponent(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can run before any wrapper exists; new hides the base
  /// class version of the same name.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomRailingRepresentation_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
