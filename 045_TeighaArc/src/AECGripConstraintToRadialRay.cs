/*
 * Managed wrapper over a native grip constraint object: every method passes its arguments as
 * native handles to a CyneNix entry point, then rethrows any native error left pending. Instances
 * come from createObject or cast, and who owns them depends on whether a MemoryTransaction is
 * current. setRadialRay passes a ray to the native object, and apply and transformBy route the
 * AECGripConstraintCursorBased members to their native counterparts.
 */
namespace Teigha.Arc {
       using System;
       using System.Runtime.InteropServices;
       using System.ComponentModel;
using Teigha.Core;
    

public class AECGripConstraintToRadialRay : AECGripConstraintCursorBased {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGripConstraintToRadialRay(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripConstraintToRadialRay_SWIGUpcast(cPtr), cMemoryOwn)
   {
    // The base receives the upcast pointer while this field keeps the original one, so each class
    // level calls native code with the pointer type it expects.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripConstraintToRadialRay obj) {
    // A null wrapper yields a zero handle rather than a NullReferenceException, so native code is
    // handed a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, and this inherited flag is the one
          // base.Dispose sees afterwards.
          swigCMemOwn = false;
          CyneNix.delete_AECGripConstraintToRadialRay(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip native cleanup, while base.Dispose
        // still runs every time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECGripConstraintToRadialRay cast(OdRxObject pObj) {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripConstraintToRadialRay_cast(OdRxObject.getCPtr(pObj));
  AECGripConstraintToRadialRay ret_ = null;
            // With a MemoryTransaction current, two wrappers are made over the same pointer: the
            // owning one is registered with the transaction, which then governs the native
            // lifetime, and the caller gets a non-owning view. Without a transaction, the caller's
            // wrapper owns the object and deletes it on Dispose.
            if (_point0 != null)
            {
                _point0.AddObject((AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, true));
                ret_ = (AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, false);
            }
            else
            {
                ret_ = (AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, true);
            }
    // Native errors are recorded rather than thrown across the boundary, so each call checks
    // afterwards; in the transaction case the wrapper is already registered when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public static new OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the result never deletes the
    // native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToRadialRay_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripConstraintToRadialRay_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripConstraintToRadialRay_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECGripConstraintToRadialRay createObject() {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripConstraintToRadialRay_createObject();
  AECGripConstraintToRadialRay ret_ = null;
            if (_point0 != null)
            {
                _point0.AddObject((AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, true));
                ret_ = (AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, false);
            }
            else
            {
                ret_ = (AECGripConstraintToRadialRay)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripConstraintToRadialRay), ret, true);
            }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public void setRadialRay(OdGeRay3dExt cRay) {
    CyneNix.AECGripConstraintToRadialRay_setRadialRay(swigCPtr, OdGeRay3dExt.getCPtr(cRay));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native return value is cast directly to AECGr_Result, with no range check on the managed
  /// side.
  /// </summary>
  public override AECGr_Result apply(OdGeVector3d vViewDir, OdGePoint3d ptGrip, OdGePoint3d ptNew) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripConstraintToRadialRay_apply(swigCPtr, OdGeVector3d.getCPtr(vViewDir), OdGePoint3d.getCPtr(ptGrip), OdGePoint3d.getCPtr(ptNew));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transformBy(OdGeMatrix3d mTr) {
    CyneNix.AECGripConstraintToRadialRay_transformBy(swigCPtr, OdGeMatrix3d.getCPtr(mTr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, it needs no wrapper instance to report the native object's
  /// class name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripConstraintToRadialRay_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
