/*
 * Wraps a native style object behind a managed handle with the same ownership and disposal scheme
 * as the query statement wrapper. It forwards type information, DXF reading and writing, and the
 * AEC type query to CyneNix. cast and createObject choose ownership from the current memory
 * transaction, and the forwarding members rethrow any pending native exception after their call.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECCDbStyle : AECCDbXTreeNode {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Numbering starts at 1, so default(DisplayOrientation), which is 0, matches no named
  /// orientation; an uninitialized value must be checked before use.
  /// </summary>
  public enum DisplayOrientation {
    edoPlan = 1,
    edoModel = 2,
    edoProfile = 3,
    edoSection = 4
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCDbStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbStyle() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The test is repeated under the lock because another thread may have released the
          // object after the outer check; ownership is cleared before the delete so the delete
          // cannot run twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbStyle(swigCPtr);
           }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls, including the finalizer's, skip the release
      // block.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new 
		static AECCDbStyle cast(Teigha.Core.OdRxObject pObj)
		{
			// With an active transaction, an owning wrapper goes to the transaction and the caller
			// gets a non-owning one over the same pointer. With no transaction, the caller's
			// wrapper owns the object.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr retCppObj = CyneNix.AECCDbStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			AECCDbStyle ret = null;
			if (mt != null)
			{
				mt.AddObject((AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
				ret = (AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
			}
			else
			{
				 ret = (AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public new 
		static Teigha.Core.OdRxClass desc()
		{
			// Wrapped without ownership, so disposing the returned descriptor leaves the native
			// one in place.
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbStyle_desc(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new 
		static AECCDbStyle createObject()
		{
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			// Follows the same ownership rule as cast for the newly created native style.
			IntPtr retCppObj = CyneNix.AECCDbStyle_createObject();
			AECCDbStyle ret = null;
			if (mt != null)
			{
				mt.AddObject((AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
				ret = (AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
			}
			else
			{
				 ret = (AECCDbStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is returned as an OdResult value, and only a pending native exception
    // becomes a throw.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
