/*
 * Exposes a native spiral stair creator to .NET as a subclass of AECStairCreator. Each call is
 * forwarded through CyneNix with the stored handle and is followed by a check that rethrows any
 * exception left pending by native code. createObject and cast build the wrapper, passing an
 * owning copy to the current MemoryTransaction when one exists and otherwise making the returned
 * object the owner. The spiral settings come in get/set pairs: reference point,
 * StairSpiralConstraint, clockwise flag, total angle and angle per tread. AdjustLength sends a
 * length and a tread value in one call. Dispose frees the native object only while this wrapper
 * still owns it.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Arc {
  public class AECStairCreatorSpiral : AECStairCreator {
    /// <summary>
    /// Pointer to the native spiral creator as this type. The base class was given an upcast
    /// pointer instead, and only this field is reset here in Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStairCreatorSpiral(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCreatorSpiral_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStairCreatorSpiral obj) {
      // Returns a zero handle for null, so native functions receive a null pointer instead of the
      // call throwing in C#.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        // Skipped once the handle has been zeroed, so the native delete happens at most once
        // however often Dispose is called.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Clearing swigCMemOwn first means a later call finds the flag false and will not call
            // delete_AECStairCreatorSpiral again.
            swigCMemOwn = false;
            CyneNix.delete_AECStairCreatorSpiral(swigCPtr);
          }
          // Reset for owning and non-owning wrappers alike, so later method calls pass a zero
          // handle.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always chained, even on repeat calls, while still holding the lock on this.
        base.Dispose(disposing);
      }
    }

    public static new AECStairCreatorSpiral cast(global::Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECStairCreatorSpiral_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStairCreatorSpiral r = null;
      // An open transaction receives the owning wrapper and the caller receives a non-owning one
      // over the same pointer. Without a transaction, the caller's wrapper owns the pointer.
      if (mTrans != null) {
        mTrans.AddObject((AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, true));
        r = (AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, false);
      }
      else {
        r = (AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, true);
      }

      // Checked only after the wrappers exist, so they are built even when the native cast
      // reported an error.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return r;
    }

    public static new global::Teigha.Core.OdRxClass desc() {
      // Wrapped with the ownership argument false, as in isA.
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairCreatorSpiral_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override global::Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairCreatorSpiral_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
      // The result is wrapped by the untyped odrxCreateObjectInternal with ownership false.
      global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCreatorSpiral_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new AECStairCreatorSpiral createObject() {
      global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Same ownership choice as cast, applied to a fresh native object.
      IntPtr ret = CyneNix.AECStairCreatorSpiral_createObject();
      AECStairCreatorSpiral r = null;
      if (mTrans != null) {
        mTrans.AddObject((AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, true));
        r = (AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, false);
      }
      else {
        r = (AECStairCreatorSpiral)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorSpiral), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return r;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECStairCreatorSpiral_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStairCreatorSpiral_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECStairCreatorSpiral_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (global::Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStairCreatorSpiral_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public global::Teigha.Core.OdGePoint2d GetRefPoint() {
      // The returned point wrapper is created with ownership false.
      global::Teigha.Core.OdGePoint2d ret = new global::Teigha.Core.OdGePoint2d(CyneNix.AECStairCreatorSpiral_GetRefPoint(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetRefPoint(global::Teigha.Core.OdGePoint2d pt) {
      // Passed by handle, so a null point reaches the native setter as a zero handle.
      CyneNix.AECStairCreatorSpiral_SetRefPoint(swigCPtr, global::Teigha.Core.OdGePoint2d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public StairSpiralConstraint GetConstraint() {
      // The int from native code is cast to StairSpiralConstraint unchecked, so values outside the
      // enum are returned as they are.
      int ret = CyneNix.AECStairCreatorSpiral_GetConstraint(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (StairSpiralConstraint)ret;
    }

    public void SetConstraint(StairSpiralConstraint eConstraint) {
      // Sent to native code as the enum's int value.
      CyneNix.AECStairCreatorSpiral_SetConstraint(swigCPtr, (int)eConstraint);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsClockwise() {
      bool ret = CyneNix.AECStairCreatorSpiral_IsClockwise(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsClockwise(bool bClockwise) {
      CyneNix.AECStairCreatorSpiral_SetIsClockwise(swigCPtr, bClockwise);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetAngle() {
      // The angle getters and setters pass doubles through unchanged, with no units or limits
      // applied in C#.
      double ret = CyneNix.AECStairCreatorSpiral_GetAngle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAngle(double dAngle) {
      CyneNix.AECStairCreatorSpiral_SetAngle(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetAnglePerTread() {
      double ret = CyneNix.AECStairCreatorSpiral_GetAnglePerTread(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAnglePerTread(double dAngle) {
      CyneNix.AECStairCreatorSpiral_SetAnglePerTread(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void AdjustLength(double dLength, double dTread) {
      // Only forwards dLength and dTread together, with no checks in C#.
      CyneNix.AECStairCreatorSpiral_AdjustLength(swigCPtr, dLength, dTread);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected new static string getRealClassName(IntPtr ptr) {
		// Static and working on a raw pointer, so it can report a class name without a wrapper
		// instance.
		string ret = CyneNix.AECStairCreatorSpiral_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
 	}
 }
}
