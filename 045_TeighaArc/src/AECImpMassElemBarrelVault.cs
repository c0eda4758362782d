/*
 * A managed wrapper over a native barrel-vault mass element, handled through a stored HandleRef.
 * Every member forwards to a CyneNix function named for this class and throws afterwards if the
 * native call left an exception pending. createObject and cast build the wrapper and register a
 * twin with the current memory transaction if there is one. Width, radius and depth have getters
 * and setters that pass plain doubles, and ScaleTo and the DWG/DXF filer methods return native
 * status codes as OdResult. Dispose, also run by the finalizer, deletes the native object once,
 * under a lock, and only while swigCMemOwn is set.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class AECImpMassElemBarrelVault : AECImpMassElem {
  /// <summary>
  /// This class's own view of the native pointer. It stays distinct from the upcast pointer handed
  /// to the base and is zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the delete in Dispose. Each instance has its own lock, so disposing one wrapper never
  /// blocks another.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// CyneNix.AECImpMassElemBarrelVault_SWIGUpcast converts cPtr for the base constructor, while the
  /// raw cPtr is kept here for the calls specific to this class.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemBarrelVault(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemBarrelVault_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing a null wrapper into a native call sends a null
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemBarrelVault obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer delegates to Dispose. An explicit Dispose suppresses it, so the two never both
  /// run their bodies for an object disposed by hand.
  /// </summary>
  ~AECImpMassElemBarrelVault() {
    Dispose();
  }

  public override void Dispose() {
    // Double-checked release. The first checks skip locking when the handle is zero or not owned,
    // and the recheck inside the lock ensures delete_AECImpMassElemBarrelVault runs at most once.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing ownership before deleting means a second caller waiting on the lock fails
            // the recheck.
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemBarrelVault(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After release the handle is zero, so repeated Dispose calls do nothing here beyond the
      // base call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class handles its own upcast handle, after this class is done with its pointer.
    base.Dispose();
  }

  public static new AECImpMassElemBarrelVault cast(Teigha.Core.OdRxObject pObj) {
    // A transaction, when present, receives a wrapper built with true, and the caller receives
    // another built with false on the same pointer. Otherwise the caller's wrapper is the one
    // built with true.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBarrelVault_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemBarrelVault ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors surface only here, after wrapping, so a failing cast can still leave a wrapper
    // registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Static lookup of the class descriptor, needing no instance; isA below asks the instance
    // through swigCPtr instead.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBarrelVault_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBarrelVault_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBarrelVault_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation mirrors cast: the same split between the transaction's wrapper and the caller's, with
  /// the pointer taken from CyneNix.AECImpMassElemBarrelVault_createObject.
  /// </summary>
  public static AECImpMassElemBarrelVault createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBarrelVault_createObject();
    AECImpMassElemBarrelVault ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBarrelVault)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemBarrelVault_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemBarrelVault_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The status comes back as an int and is cast to OdResult unchecked, so an unknown code passes
    // through as a bare number.
    int ret = CyneNix.AECImpMassElemBarrelVault_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemBarrelVault_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemBarrelVault_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemBarrelVault_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base member named GetType, returning the mass-element kind. To get the CLR type
  /// of a wrapper, call it through object.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemBarrelVault_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemBarrelVault_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemBarrelVault_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemBarrelVault_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three setters pass the double through unchanged; any range rule lives on the native side.
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemBarrelVault_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemBarrelVault_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemBarrelVault_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native status cast to OdResult, as the filer reads do.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemBarrelVault_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
