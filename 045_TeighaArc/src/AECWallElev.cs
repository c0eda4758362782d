/*
 * Wraps a native wall-elevation object so .NET code can create it, downcast to it, read and write
 * its fields through DXF filers, and get or set an elevation offset and the reference it is
 * measured from. Each method passes its stored handle to a matching CyneNix entry point, then
 * rethrows any exception the native side left pending. The factory methods decide who owns the
 * native object by checking for a current MemoryTransaction, and Dispose deletes the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECWallElev : AECImpObj {
  /// <summary>
  /// Hides the base handle. The base keeps the pointer after SWIGUpcast, while this field keeps the
  /// original pointer that the AECWallElev entry points expect.
  /// </summary>
  private new HandleRef swigCPtr;
  private new object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base and decides whether Dispose later calls delete_AECWallElev.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallElev(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallElev_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallElev obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer and nothing
    // is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the delete, and the handle is zeroed afterwards. A
    // second Dispose therefore deletes nothing, while base.Dispose still runs every time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallElev(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallElev cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallElev_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECWallElev ret = null;
      // With a transaction open, an owning wrapper is handed to the transaction and the caller
      // gets a second, non-owning wrapper over the same pointer, so disposing the returned object
      // does not delete the native one. With no transaction open, the caller's wrapper is the
      // owner.
      if (mt != null) {
        mt.AddObject((AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true));
        ret = (AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, false);
      }
      else {
        ret = (AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true);
      }
      // Native errors are stored rather than thrown across the boundary, and this check rethrows
      // them once the wrapper has been built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing it leaves the native
      // descriptor in place.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallElev_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallElev_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result of queryX is wrapped without ownership, like the descriptors.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallElev_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECWallElev createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECWallElev_createObject();
      AECWallElev ret = null;
      if (mt != null) {
        mt.AddObject((AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true));
        ret = (AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, false);
      }
      else {
        ret = (AECWallElev)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallElev), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallElev_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallElev_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is cast straight to OdResult, so a failed read comes back as a value
    // unless the native side also set a pending exception.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECWallElev_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallElev_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetElevationOffset() {
    double ret = CyneNix.AECWallElev_GetElevationOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetElevationOffset(double dElevationOffset) {
    CyneNix.AECWallElev_SetElevationOffset(swigCPtr, dElevationOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallElev.From MeasureFrom() {
    AECWallElev.From ret = (AECWallElev.From)CyneNix.AECWallElev_MeasureFrom(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMeasureFrom(AECWallElev.From eFrom) {
    // The enum crosses as its integer, so renumbering From changes which value the native object
    // receives.
    CyneNix.AECWallElev_SetMeasureFrom(swigCPtr, (int)eFrom);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
      // Static and takes a raw pointer, so no wrapper instance is needed to ask for the native
      // class name.
      string ret = CyneNix.AECWallElev_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The numbers are what SetMeasureFrom sends and what MeasureFrom casts back.
  /// </summary>
  public enum From {
    eBaseline = 0,
    eBaseHeight = 1,
    eTop = 2,
    eBottom = 3
  }

}

}
