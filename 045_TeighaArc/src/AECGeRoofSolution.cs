/*
 * Wraps a native roof-solution object in a managed class. Each method passes the stored native
 * handle to a matching CyneNix entry point, then rethrows any error the native side left pending
 * before returning. Instances come from the constructor with a raw pointer, from cast of another
 * object, or from createObject, and the latter two check the current memory transaction to decide
 * which wrapper owns the native object. Dispose deletes the native object only when this wrapper
 * owns it. The remaining members read and write the thickness, the normal the slope is measured
 * to, and the DXF fields.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace  Teigha.Arc {
  public class AECGeRoofSolution : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this type. The base class receives the upcast pointer instead,
  /// so the two may differ, and Dispose sets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer while this class keeps the original one, and cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeRoofSolution(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeRoofSolution_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeRoofSolution obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing on a null reference in managed code.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

    /// <summary>
    /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so a
    /// second Dispose finds a zero handle, skips the delete and only runs the base Dispose. A
    /// wrapper built without ownership never deletes the native object and only drops its handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECGeRoofSolution(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  public static AECGeRoofSolution cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECGeRoofSolution_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeRoofSolution ret = null;
    // With an active transaction, the owning wrapper is registered with the transaction and the
    // caller gets a second, non-owning wrapper over the same pointer, so the transaction rather
    // than the returned object decides when the native object is released. With no transaction,
    // the returned wrapper owns it.
    if (mt != null) {
      mt.AddObject(ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, true));
      ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, false);
    }
    else
      ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, true);
    // Every native call in this class is followed by this check, which turns an error recorded on
    // the native side into a managed exception; here it runs only after the wrappers have been
    // built and registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Passing false means the returned class descriptor never owns or deletes its native object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeRoofSolution_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeRoofSolution_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeRoofSolution_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeRoofSolution createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECGeRoofSolution_createObject();
    AECGeRoofSolution ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, true));
      ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, false);
    }
    else
      ret = (AECGeRoofSolution)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSolution), ptr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeRoofSolution_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECGeRoofSolution_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeRoofSolution_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status comes back as a plain int and is cast to OdResult without range checking.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeRoofSolution_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RoofNormal GetMeasuredNormalTo() {
    // The native value is an int cast straight to RoofNormal, and SetMeasuredNormalTo converts the
    // other way.
    RoofNormal ret = (RoofNormal)CyneNix.AECGeRoofSolution_GetMeasuredNormalTo(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMeasuredNormalTo(RoofNormal eRoofNormal) {
    CyneNix.AECGeRoofSolution_SetMeasuredNormalTo(swigCPtr, (int)eRoofNormal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetThickness() {
    double ret = CyneNix.AECGeRoofSolution_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    CyneNix.AECGeRoofSolution_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Static and given a raw pointer, so it can name the native class before any wrapper exists
    // for that pointer.
    string ret = CyneNix.AECGeRoofSolution_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
