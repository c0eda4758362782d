/*
 * Wraps a railing vertical component held on the unmanaged side, exposing its profile, sizing,
 * placement and material settings through one CyneNix call each. Every method passes the stored
 * handle, then checks for an exception left pending by that call and rethrows it in C#, so
 * failures reach callers as ordinary exceptions. Methods that return a new owned pointer follow
 * one rule: with a memory transaction open, an owning wrapper goes to the transaction and a
 * non-owning wrapper is returned; otherwise the returned wrapper owns the pointer. Dispose deletes
 * the object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECRailingVerticalComponent : AECImpObj {
  /// <summary>
  /// Converts any OdRxObject wrapper to this type by passing its handle to CyneNix. The wrapper is
  /// then built by odrxCreateObjectInternalUniversal from the requested type and the returned
  /// pointer.
  /// </summary>
  public new static AECRailingVerticalComponent cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingVerticalComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); 
    AECRailingVerticalComponent ret = null;
    // With a transaction open, two wrappers share one pointer. The owning one is handed to the
    // transaction, and the caller gets one that does not own it, so disposing the result frees
    // nothing.
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, true));
      ret = (AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, false);
    } else {
      ret = (AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, true);
    }
    // This check runs after the wrappers are built. If an exception is pending, the transaction
    // has already received its owning wrapper before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECRailingVerticalComponent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRailingVerticalComponent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECRailingVerticalComponent obj) {
    // A null wrapper maps to a zero handle, so null arguments pass through to CyneNix instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
        // Deletes only when the handle is non-zero and this wrapper owns it. The flag is cleared
        // before the delete, so a second Dispose skips it.
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECRailingVerticalComponent(swigCPtr);
        }
        // The handle is zeroed whether or not anything was deleted, so any later call on this
        // wrapper passes a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      // The base Dispose runs inside the same lock, after this level has been cleared.
      base.Dispose(disposing);
    }
  }

  public static Teigha.Core.OdRxClass desc() {
    // desc needs no instance and describes the class itself, whereas isA asks the object behind
    // swigCPtr. Both wrap the descriptor without ownership, so disposing it never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECRailingVerticalComponent_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECRailingVerticalComponent_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The concrete wrapper type is left to odrxCreateObjectInternal, and the result does not own
    // its pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECRailingVerticalComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECRailingVerticalComponent createObject() {
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Makes a new object through CyneNix and wraps it with the same transaction ownership split as
    // cast.
    IntPtr cPtr = CyneNix.AECRailingVerticalComponent_createObject(); 
    AECRailingVerticalComponent ret = null;
    if (autoTransaction != null) {
      autoTransaction.AddObject((AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, true));
      ret = (AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, false);
    } else {
      ret = (AECRailingVerticalComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingVerticalComponent), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECRailingVerticalComponent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECRailingVerticalComponent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The CyneNix integer is cast to OdResult, so a failed read comes back as a code and is not
    // thrown, unless an exception is also pending.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRailingVerticalComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECRailingVerticalComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingProfile GetProfileType() {
    // The enum travels as an int both ways. Any int the call returns is cast without a range
    // check, even one matching no named RailingProfile member.
    RailingProfile ret = (RailingProfile)CyneNix.AECRailingVerticalComponent_GetProfileType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProfileType(RailingProfile eType) {
    // The enum is sent as its underlying int, with no check on this side.
    CyneNix.AECRailingVerticalComponent_SetProfileType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingProfileScaling GetProfileScaling() {
    RailingProfileScaling ret = (RailingProfileScaling)CyneNix.AECRailingVerticalComponent_GetProfileScaling(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProfileScaling(RailingProfileScaling eType) {
    CyneNix.AECRailingVerticalComponent_SetProfileScaling(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingJustification GetJustification() {
    RailingJustification ret = (RailingJustification)CyneNix.AECRailingVerticalComponent_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(RailingJustification eJustification) {
    CyneNix.AECRailingVerticalComponent_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECRailingVerticalComponent_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(double dWidth) {
    // The width is passed unchanged, with no range or sign check here. The same holds for the
    // depth, rotation and extension setters below.
    CyneNix.AECRailingVerticalComponent_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDepth() {
    double ret = CyneNix.AECRailingVerticalComponent_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDepth(double dDepth) {
    CyneNix.AECRailingVerticalComponent_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotation() {
    double ret = CyneNix.AECRailingVerticalComponent_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(double dRotation) {
    CyneNix.AECRailingVerticalComponent_SetRotation(swigCPtr, dRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTopExtension() {
    double ret = CyneNix.AECRailingVerticalComponent_GetTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTopExtension(double dExtension) {
    CyneNix.AECRailingVerticalComponent_SetTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomExtension() {
    double ret = CyneNix.AECRailingVerticalComponent_GetBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomExtension(double dExtension) {
    CyneNix.AECRailingVerticalComponent_SetBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetProfile() {
    // The profile id comes back as a new pointer and follows the ownership split. For example,
    // with a transaction open, the transaction's OdDbObjectId owns cPtr and the returned one does
    // not.
    Teigha.Core.MemoryTransaction autoTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingVerticalComponent_GetProfile(swigCPtr); 
    Teigha.TD.OdDbObjectId ret = null;
    if (autoTransaction != null) {
      autoTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetProfile(Teigha.TD.OdDbObjectId idProfile) {
    CyneNix.AECRailingVerticalComponent_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // Unlike GetProfile, the material id is wrapped without ownership and without regard to any
    // open transaction, so disposing the result never frees its pointer.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECRailingVerticalComponent_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECRailingVerticalComponent_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetBaseProfile(Teigha.FacetModeler.Profile2D cProfile) {
    // Returns nothing, so any result can only reach the caller through the Profile2D passed in,
    // which the caller must create first.
    CyneNix.AECRailingVerticalComponent_GetBaseProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /* --- Class utility methods --- */
  /* Wrapper method to return real class name by pointer */
  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so a class name can be looked up without first
    // building a wrapper.
    string ret = CyneNix.AECRailingVerticalComponent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /* --- End utility methods --- */
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
