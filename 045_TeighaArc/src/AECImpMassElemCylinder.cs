/*
 * Wraps a native cylinder mass element and forwards each call through CyneNix using the pointer in
 * swigCPtr, then rethrows any pending native exception. Compared with the cone and dome wrappers,
 * it also exposes width and depth accessors alongside height and radius. Ownership works the same
 * way: createObject and cast register an owning wrapper with an open MemoryTransaction and return
 * a non-owning one, or return an owning wrapper when no transaction exists. Dispose deletes the
 * native object under a lock only while this wrapper owns it, clears the pointer, suppresses
 * finalization and then calls the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;

public class AECImpMassElemCylinder : AECImpMassElem {
  /// <summary>
  /// Holds the cylinder pointer itself, while the base class holds the pointer produced by
  /// AECImpMassElemCylinder_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the check-and-delete in Dispose against running on two threads at once.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpMassElemCylinder(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemCylinder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemCylinder obj) {
    // Returns a zero handle for null, so a missing wrapper reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

 /// <summary>
 /// The finalizer route into Dispose. GC.SuppressFinalize inside Dispose stops it from running
 /// after an explicit Dispose.
 /// </summary>
 ~AECImpMassElemCylinder() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
        // Double-checked under the lock. Whichever caller first finds ownership still set clears
        // it and deletes, and any later caller skips the delete.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpMassElemCylinder(swigCPtr);
        }
      }
        swigCMemOwn = false;
      }
      // After this, getCPtr returns a zero handle and the outer test skips cleanup on a repeat
      // call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class releases its own upcast pointer state after this class has finished.
    base.Dispose();
  }

  public static new AECImpMassElemCylinder cast(OdRxObject pObj) {
    // The transaction is looked up before the native cast, so ownership is decided by the
    // transaction active at the moment of the call.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemCylinder_cast(OdRxObject.getCPtr(pObj));
    AECImpMassElemCylinder ret = null;
    if(mt != null) {
      // With mt present, two wrappers share cPtr: the one created with true is registered with the
      // transaction and frees the object, and the one created with false goes to the caller.
      mt.AddObject(((AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, true);
    // Each method checks for a pending exception after its native call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdRxClass desc() {
    // The descriptor wrapper is created with ownership false, so it never deletes the native class
    // object.
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCylinder_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxClass isA() {
    OdRxClass smartPtr = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCylinder_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject smartPtr = Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemCylinder_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return smartPtr;
  }

  public static AECImpMassElemCylinder createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates a new native cylinder and wraps it under the same transaction rule as cast.
    IntPtr cPtr = CyneNix.AECImpMassElemCylinder_createObject();
    AECImpMassElemCylinder ret = null;
    if(mt != null) {
      mt.AddObject(((AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else
      ret = (AECImpMassElemCylinder)Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemCylinder_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemCylinder_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // Reads fields from the filer and returns the native int status as OdResult.
    int ret = CyneNix.AECImpMassElemCylinder_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemCylinder_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemCylinder_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemCylinder_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override AECDbMassElem.Type GetType() {
    // Converts the native integer straight to AECDbMassElem.Type.
    AECDbMassElem.Type ret = (AECDbMassElem.Type)CyneNix.AECImpMassElemCylinder_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemCylinder_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemCylinder_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetWidth() {
    // Width and depth are read and set through their own native entry points. This wrapper keeps
    // no cached copy, so each call reads the native value.
    double ret = CyneNix.AECImpMassElemCylinder_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemCylinder_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the value unchanged to native code without validating it here.
  /// </summary>
  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemCylinder_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemCylinder_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemCylinder_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemCylinder_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult ScaleTo(OdGeScale3d sScale) {
    // The scale crosses to native code as its pointer, and the status comes back as an OdResult.
    int ret = CyneNix.AECImpMassElemCylinder_ScaleTo(swigCPtr, OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

}

}
