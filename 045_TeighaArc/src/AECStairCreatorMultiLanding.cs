/*
 * Wraps a native multi-landing stair creator object behind a .NET class derived from
 * AECStairCreator. Every public method passes the stored handle to a matching CyneNix function,
 * then checks CyneNix.SWIGPendingException and rethrows any exception the native side left
 * pending. Instances come from createObject or cast, which choose the wrapper's ownership based on
 * whether a MemoryTransaction is current. Dispose deletes the native object only when this wrapper
 * owns it. The vertex accessors, SetStraight, SetMulti and IsStraight read and write the stair's
 * layout, with points passed as OdGePoint2d and a multi-segment baseline passed as a Contour2D.
 */
using System;
using System.Runtime.InteropServices;
namespace Teigha.Arc {
  public class AECStairCreatorMultiLanding : AECStairCreator {
    /// <summary>
    /// Handle to the native object as this derived type, kept apart from the upcast pointer given
    /// to the base class; Dispose resets it to zero before base.Dispose runs.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStairCreatorMultiLanding(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCreatorMultiLanding_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStairCreatorMultiLanding obj) {
      // A null wrapper maps to a zero handle, so callers can pass null through to native functions
      // instead of failing on obj.swigCPtr in C#.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed, so repeated Dispose calls skip the
        // native delete.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before delete_AECStairCreatorMultiLanding runs, so a
            // second Dispose, even a re-entrant one on the same thread, finds it false and cannot
            // delete the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECStairCreatorMultiLanding(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
          // wrapper also stops referring to it.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // base.Dispose runs on every call, including when the handle was already zero, and stays
        // inside the same lock.
        base.Dispose(disposing);
      }
    }

    public static new AECStairCreatorMultiLanding cast(global::Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECStairCreatorMultiLanding_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStairCreatorMultiLanding r = null;
      // With a transaction open, two wrappers are built over the same pointer. The one created
      // with ownership true goes to the transaction, and the caller gets one created with false.
      // With no transaction, the caller's wrapper is the owning one.
      if (mTrans != null) {
        mTrans.AddObject((AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, true));
        r = (AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, false);
      }
      else {
        r = (AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, true);
      }

      // The pending-exception check comes after the wrappers are built, so a failed native cast
      // still creates them before the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return r;
    }

    public static new global::Teigha.Core.OdRxClass desc() {
      // The descriptor wrapper is created with the ownership argument false, unlike the owning
      // wrappers made in cast and createObject.
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairCreatorMultiLanding_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override global::Teigha.Core.OdRxClass isA() {
      global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairCreatorMultiLanding_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
      // The result is built with odrxCreateObjectInternal rather than the typed Universal variant
      // used elsewhere, and with ownership false.
      global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCreatorMultiLanding_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new AECStairCreatorMultiLanding createObject() {
      global::Teigha.Core.MemoryTransaction mTrans = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Applies the same transaction rule as cast, but to a newly created native object instead of
      // a converted one.
      IntPtr ret = CyneNix.AECStairCreatorMultiLanding_createObject();
      AECStairCreatorMultiLanding r = null;
      if (mTrans != null) {
        mTrans.AddObject((AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, true));
        r = (AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, false);
      }
      else {
        r = (AECStairCreatorMultiLanding)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorMultiLanding), ret, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return r;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECStairCreatorMultiLanding_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStairCreatorMultiLanding_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECStairCreatorMultiLanding_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (global::Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStairCreatorMultiLanding_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Together with GetVertexByIndex, GetTypeByIndex and SetVertexByIndex, this gives indexed
    /// access to the vertices. No index check is made in C#, so an index at or past this count is
    /// handled only by the native side.
    /// </summary>
    public uint GetVertexCount() {
      uint ret = CyneNix.AECStairCreatorMultiLanding_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::Teigha.Core.OdGePoint2d GetVertexByIndex(uint iIndex) {
      // The returned point is wrapped with ownership false.
      global::Teigha.Core.OdGePoint2d ret = new global::Teigha.Core.OdGePoint2d(CyneNix.AECStairCreatorMultiLanding_GetVertexByIndex(swigCPtr, iIndex), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetVertexByIndex(uint iIndex, global::Teigha.Core.OdGePoint2d ptVertex) {
      CyneNix.AECStairCreatorMultiLanding_SetVertexByIndex(swigCPtr, iIndex, global::Teigha.Core.OdGePoint2d.getCPtr(ptVertex));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public StairCreatorPointType GetTypeByIndex(uint iIndex) {
      int ret = CyneNix.AECStairCreatorMultiLanding_GetTypeByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The native int is cast straight to StairCreatorPointType with no range check, so a value
      // outside the enum's members comes back unchanged.
      return (StairCreatorPointType)ret;
    }

    public override StairCreatorPointType GetTurnType() {
      int ret = CyneNix.AECStairCreatorMultiLanding_GetTurnType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (StairCreatorPointType)ret;
    }

    public void SetStraight(double dWidth, global::Teigha.Core.OdGePoint2d ptStart, global::Teigha.Core.OdGePoint2d ptEnd) {
      // Both points are passed as handles via OdGePoint2d.getCPtr, so a null point becomes a zero
      // handle.
      CyneNix.AECStairCreatorMultiLanding_SetStraight(swigCPtr, dWidth, global::Teigha.Core.OdGePoint2d.getCPtr(ptStart), global::Teigha.Core.OdGePoint2d.getCPtr(ptEnd));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetMulti(double dWidth, StairCreatorPointType eType, global::Teigha.FacetModeler.Contour2D rBaseline) {
      // The point type crosses to native code as its int value, and the baseline is passed by its
      // handle without any conversion in C#.
      CyneNix.AECStairCreatorMultiLanding_SetMulti(swigCPtr, dWidth, (int)eType, global::Teigha.FacetModeler.Contour2D.getCPtr(rBaseline));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsStraight() {
      bool ret = CyneNix.AECStairCreatorMultiLanding_IsStraight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    protected new static string getRealClassName(IntPtr ptr) {
		// Static and taking a raw pointer, so a class name can be read before any wrapper exists
		// for that pointer.
		string ret = CyneNix.AECStairCreatorMultiLanding_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
 	}
 }
}
