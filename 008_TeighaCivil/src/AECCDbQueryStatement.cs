/*
 * Wraps a native query statement behind a managed handle and forwards each call through CyneNix,
 * rethrowing any exception the native side left pending. Instances come from cast or createObject,
 * which use the current memory transaction to decide whether the caller's wrapper or the
 * transaction owns the native object. Dispose deletes the native object at most once, and only
 * when this wrapper owns it, then calls the base Dispose. The query members read and change the
 * statement's lines, text, modify flag and case sensitivity on that one native object.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECCDbQueryStatement : AECCDbTreeNode {
  /// <summary>
  /// Handle to this class's view of the native object, while the base class gets the upcast
  /// pointer; Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that Dispose from the finalizer thread and Dispose from user code cannot
  /// both pass the ownership test and delete twice.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCDbQueryStatement(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbQueryStatement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbQueryStatement obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // the managed side failing on null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbQueryStatement() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // The test is repeated inside the lock because another thread may have released the
          // object after the outer check; clearing ownership before the delete makes any later
          // call skip it.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbQueryStatement(swigCPtr);
           }
        }
        swigCMemOwn = false;
      }
      // A zero handle makes repeat calls, including the finalizer's, skip the release block
      // entirely.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new 
		static AECCDbQueryStatement cast(Teigha.Core.OdRxObject pObj)
		{
			// With an active transaction, two wrappers share the pointer: the owning one is handed
			// to the transaction, and the caller gets a non-owning one, so disposing it does not
			// delete the object. With no transaction, the caller's wrapper owns it.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr retCppObj = CyneNix.AECCDbQueryStatement_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			AECCDbQueryStatement ret = null;
			if (mt != null)
			{
				mt.AddObject((AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
				ret = (AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
			}
			else
			{
				 ret = (AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
			}
			// Native errors are recorded instead of crossing the boundary, and this check turns
			// them into a managed throw after the call.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public new 
		static Teigha.Core.OdRxClass desc()
		{
			// The class descriptor is wrapped without ownership, so disposing the result never
			// deletes the native descriptor.
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbQueryStatement_desc(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbQueryStatement_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbQueryStatement_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new 
		static AECCDbQueryStatement createObject()
		{
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			// Uses the same ownership split as cast: the transaction owns the object when one is
			// active, and the caller owns it otherwise.
			IntPtr retCppObj = CyneNix.AECCDbQueryStatement_createObject();
			AECCDbQueryStatement ret = null;
			if (mt != null)
			{
				mt.AddObject((AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
				ret = (AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
			}
			else
			{
				 ret = (AECCDbQueryStatement)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbQueryStatement_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbQueryStatement_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an OdResult for the caller to inspect, and only a pending
    // native exception is thrown.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbQueryStatement_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbQueryStatement_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECCVariant GetAutomaticProperty(Teigha.TD.OdDbObjectId idObject, uint iPropId) {
    // Static, so no statement instance is needed. The variant is wrapped as owning, which makes
    // the caller responsible for disposing the returned AECCVariant.
    AECCVariant ret = new AECCVariant(CyneNix.AECCDbQueryStatement_GetAutomaticProperty(Teigha.TD.OdDbObjectId.getCPtr(idObject), iPropId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetLineCount() {
    uint ret = CyneNix.AECCDbQueryStatement_GetLineCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void DeleteLine(uint iIndex) {
    CyneNix.AECCDbQueryStatement_DeleteLine(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetQueryText() {
    string ret = CyneNix.AECCDbQueryStatement_GetQueryText(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Validate() {
    bool ret = CyneNix.AECCDbQueryStatement_Validate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetModifyQuery() {
    bool ret = CyneNix.AECCDbQueryStatement_GetModifyQuery(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifyQuery(bool bValue) {
    // Writes the flag that GetModifyQuery reads back from the same native object.
    CyneNix.AECCDbQueryStatement_SetModifyQuery(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetCaseSensitive() {
    bool ret = CyneNix.AECCDbQueryStatement_GetCaseSensitive(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCaseSensitive(bool bValue) {
    // Writes the flag that GetCaseSensitive reads back from the same native object.
    CyneNix.AECCDbQueryStatement_SetCaseSensitive(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
