/*
 * Wraps a native AECGaCleanupButt object so managed code can create it, cast to it, query its
 * runtime class, file it to and from DXF, and read or change its single cut offset. Each method
 * passes the stored native pointer to a matching CyneNix entry and then rethrows any exception the
 * native side left pending. Wrappers come from createObject or cast, which choose the owner of the
 * native object from the current memory transaction. Dispose deletes the native object only when
 * this wrapper owns it, then lets the base release its own pointer.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGaCleanupButt : AECGaCleanup {
  /// <summary>
  /// Hides the base field, so this level keeps the pointer for its own type while the base keeps
  /// the upcast pointer passed to it in the constructor.
  /// </summary>
  private new HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGaCleanupButt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaCleanupButt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaCleanupButt obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer rather than
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call, so a repeated Dispose cannot delete twice;
        // a non-owning wrapper only drops its pointer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGaCleanupButt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after this level is cleared, so the base releases its upcast pointer last.
      base.Dispose(disposing);
    }
  }

  public static AECGaCleanupButt cast(Teigha.Core.OdRxObject pObj) {
    {
      Teigha.Core.MemoryTransaction instance = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGaCleanupButt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGaCleanupButt tmp_ret = null;
      // With an active transaction, two wrappers share cPtr: the owning one goes to the
      // transaction, which then governs the native lifetime, and the returned one does not own it.
      // Without a transaction, the returned wrapper owns the object.
      if (instance != null) {
        instance.AddObject((AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, true));
        tmp_ret = (AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, false);
      } else {
        tmp_ret = (AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, true);
      }
      // Checked after the wrapper is built, so a native failure surfaces as a managed exception
      // and no result is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public static Teigha.Core.OdRxClass desc() {
    {
      Teigha.Core.OdRxClass tmp_ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCleanupButt_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override Teigha.Core.OdRxClass isA() {
    {
      Teigha.Core.OdRxClass tmp_ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCleanupButt_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    {
      Teigha.Core.OdRxObject tmp_ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGaCleanupButt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public static AECGaCleanupButt createObject() {
    {
      Teigha.Core.MemoryTransaction instance = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGaCleanupButt_createObject();
      AECGaCleanupButt tmp_ret = null;
      if (instance != null) {
        instance.AddObject((AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, true));
        tmp_ret = (AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, false);
      } else {
        tmp_ret = (AECGaCleanupButt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupButt), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override ushort GetAECType() {
    ushort tmp_ret = CyneNix.AECGaCleanupButt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }

  /// <summary>
  /// Declared new rather than override, so a call through a base-typed reference runs the base
  /// version, not this entry.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECGaCleanupButt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    {
      // The native result code is returned as an OdResult rather than thrown, so callers must
      // check it; only a pending exception throws.
      Teigha.Core.OdResult tmp_ret = (Teigha.Core.OdResult)CyneNix.AECGaCleanupButt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGaCleanupButt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetCutOffset() {
    double tmp_ret = CyneNix.AECGaCleanupButt_GetCutOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }

  public void SetCutOffset(double dOffset) {
    CyneNix.AECGaCleanupButt_SetCutOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it needs no wrapper instance to name the native class.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string tmp_ret = CyneNix.AECGaCleanupButt_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }
}

}
