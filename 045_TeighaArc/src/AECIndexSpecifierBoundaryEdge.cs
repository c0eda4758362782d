/*
 * Wraps a native index specifier whose state is four boolean edge flags (top, bottom, left, right)
 * and answers whether it applies to a given element or edge location. Every member passes swigCPtr
 * to a matching CyneNix entry point and then checks SWIGPendingException, so an error recorded on
 * the native side surfaces as a managed exception right after the call. Instances come from the
 * constructor given a raw pointer, or from cast and createObject, which choose the ownership flag
 * by whether MemoryManager reports a current transaction. Dispose deletes the native object only
 * while this wrapper still owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECIndexSpecifierBoundaryEdge : AECIndexSpecifier {
  /// <summary>
  /// Pointer to the native object as this derived type, wrapped in a HandleRef so the wrapper stays
  /// reachable while a native call is using it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the upcast pointer while this class keeps the original one, because a
  /// C++ base-class pointer can differ in address from the derived pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECIndexSpecifierBoundaryEdge(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECIndexSpecifierBoundaryEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECIndexSpecifierBoundaryEdge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads disposing at once cannot both delete the same native
  /// object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a second Dispose, or a base Dispose
          // that checks the same flag, skips the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECIndexSpecifierBoundaryEdge(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls on a disposed object
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs whether or not this level held a handle, letting the base release its
      // own upcast pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active transaction, two wrappers are built from the same smart pointer: the one
  /// created with true goes to the transaction and the one created with false is returned. Without
  /// a transaction, the caller gets the wrapper created with true.
  /// </summary>
  public static AECIndexSpecifierBoundaryEdge cast(OdRxObject pObj) {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var smartPtr = CyneNix.AECIndexSpecifierBoundaryEdge_cast(OdRxObject.getCPtr(pObj));
    AECIndexSpecifierBoundaryEdge ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, true));
      ret = (AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, true);
    }
      
    // Checked only after the wrappers are built, so a native failure in the cast still throws, but
    // only after any transaction registration has happened.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

  }

  /// <summary>
  /// Class descriptor wrappers are created with false in both desc and isA.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierBoundaryEdge_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierBoundaryEdge_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped helper, so the returned wrapper's runtime type is left to Helpers rather than
  /// fixed here.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECIndexSpecifierBoundaryEdge_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast: a wrapper created with true is registered with the
  /// transaction, and one created with false is returned.
  /// </summary>
  public static AECIndexSpecifierBoundaryEdge createObject() {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();

    var smartPtr = CyneNix.AECIndexSpecifierBoundaryEdge_createObject();
    AECIndexSpecifierBoundaryEdge ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, true));
      ret = (AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierBoundaryEdge)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierBoundaryEdge), smartPtr, true);
    }
      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECIndexSpecifierBoundaryEdge_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECIndexSpecifierBoundaryEdge_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as int and is cast to OdResult, so any status code the enum does not
  /// name passes through as a raw number.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECIndexSpecifierBoundaryEdge_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECIndexSpecifierBoundaryEdge_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each edge flag has its own getter and setter and is stored independently, so setting one does
  /// not clear the others.
  /// </summary>
  public bool IsTop() {
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsTop(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsTop(bool bIsTop) {
    CyneNix.AECIndexSpecifierBoundaryEdge_SetIsTop(swigCPtr, bIsTop);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBottom() {
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsBottom(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBottom(bool bIsBottom) {
    CyneNix.AECIndexSpecifierBoundaryEdge_SetIsBottom(swigCPtr, bIsBottom);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsLeft() {
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsLeft(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLeft(bool bIsLeft) {
    CyneNix.AECIndexSpecifierBoundaryEdge_SetIsLeft(swigCPtr, bIsLeft);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRight() {
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsRight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRight(bool bIsRight) {
    CyneNix.AECIndexSpecifierBoundaryEdge_SetIsRight(swigCPtr, bIsRight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload takes an element index and a total element count; the native code alone decides
  /// whether the flags match that position.
  /// </summary>
  public override bool IsAppliedTo(ushort iIndex, ushort iNumOfElements) {
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsAppliedTo__SWIG_0(swigCPtr, iIndex, iNumOfElements);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAppliedTo(AECIndexSpecifierBoundaryEdge.Location eLocation) {
    // The enum is passed as its ordinal int, so eTop is sent as 2 and eLeft as 3; reordering
    // Location changes the values the native side receives.
    bool ret = CyneNix.AECIndexSpecifierBoundaryEdge_IsAppliedTo__SWIG_1(swigCPtr, (int)eLocation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can report a class name before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECIndexSpecifierBoundaryEdge_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Implicit values are eBottom 0, eRight 1, eTop 2, eLeft 3, in declaration order; keep this
  /// order, since IsAppliedTo sends these numbers to native code.
  /// </summary>
  public enum Location {
    eBottom,
    eRight,
    eTop,
    eLeft
  }

}

}
