/*
 * Wraps a native grid assembly edge object for managed callers: every method forwards its
 * arguments as native handles or plain values to a CyneNix entry point, then rethrows any
 * exception the native side left pending before returning. The pointer kept by the constructor is
 * the one every instance call passes on, and Dispose releases it at most once. Methods that hand
 * out native objects (cast, createObject, GetProfileDefinition and the cleanup getters) share one
 * ownership rule that depends on the current memory transaction, while desc, isA and queryX return
 * non-owning wrappers. The remaining members are getter and setter pairs for the edge's index,
 * curve, path, assignment and definition indices, profile, cleanups and flags.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGridAssemblyEdge : AECImpObj {
  /// <summary>
  /// Native pointer of this edge as given to the constructor, before upcasting; every instance call
  /// sends it to CyneNix, and Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object ();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGridAssemblyEdge(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGridAssemblyEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGridAssemblyEdge obj) {
    // A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so two concurrent Dispose calls cannot both reach the delete.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a later Dispose on the same object
          // cannot delete it a second time; non-owning wrappers skip the delete and only drop the
          // handle.
          swigCMemOwn = false;
          CyneNix.delete_AECGridAssemblyEdge(swigCPtr);
        }
        // With the handle zeroed, any further Dispose call skips straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  public static AECGridAssemblyEdge cast(Teigha.Core.OdRxObject pObj) {

	  // When a memory transaction is current, an owning wrapper is registered with it and a
	  // separate non-owning wrapper is returned, so the transaction rather than the caller's
	  // object holds ownership; without a transaction the returned wrapper owns the native object
	  // itself.
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECGridAssemblyEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGridAssemblyEdge result = null;
    if (mt != null) 
    {
       mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, true));
	   result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, false) as Teigha.Arc.AECGridAssemblyEdge;
    } 
    else 
    {
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, true) as Teigha.Arc.AECGridAssemblyEdge;
    }
    // Checked only after the wrapper is built: if native code raised an exception it is rethrown
    // here, and in the transaction branch the owning wrapper has already been registered by then.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc() {

	// The class description is wrapped with ownership off, so disposing the returned object does
	// not delete it.
	Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGridAssemblyEdge_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {

	Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGridAssemblyEdge_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {

	// Unlike cast, this uses odrxCreateObjectInternal without a target type, and the returned
	// wrapper does not own the native object.
	Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGridAssemblyEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGridAssemblyEdge createObject() {
  	  // Same transaction-dependent ownership split as cast, applied to a newly created native
  	  // edge.
  	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECGridAssemblyEdge_createObject();
    AECGridAssemblyEdge result = null;
     if (mt != null) 
     {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, true));
	    result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, false) as Teigha.Arc.AECGridAssemblyEdge;
     } 
     else 
     {
       result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGridAssemblyEdge), ret, true) as Teigha.Arc.AECGridAssemblyEdge;
     }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public virtual ushort GetAECType() {

	ushort ret = CyneNix.AECGridAssemblyEdge_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGridAssemblyEdge_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {

	// The native status arrives as an int and is cast to OdResult without any range check.
	int ret = CyneNix.AECGridAssemblyEdge_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGridAssemblyEdge_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    uint ret = CyneNix.AECGridAssemblyEdge_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AECGridAssemblyEdge_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// ptStart and ptEnd are sent as handles to their native objects rather than as copied
  /// coordinates; dBulge is an out parameter filled by the native call, and the bool result is
  /// returned unchanged.
  /// </summary>
  public bool GetCurveParams(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, out double dBulge) {

	bool ret = CyneNix.AECGridAssemblyEdge_GetCurveParams(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), out dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCurveParams(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, double dBulge) {
    CyneNix.AECGridAssemblyEdge_SetCurveParams(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    // The caller supplies the vector and only its native handle is passed, so path data is
    // exchanged through that container rather than through a return value.
    CyneNix.AECGridAssemblyEdge_GetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGridAssemblyEdge_SetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetEdgeAssignmentIndex() {
    ushort ret = CyneNix.AECGridAssemblyEdge_GetEdgeAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEdgeAssignmentIndex(ushort iEdgeAssignmentIndex) {
    CyneNix.AECGridAssemblyEdge_SetEdgeAssignmentIndex(swigCPtr, iEdgeAssignmentIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetEdgeDefinitionIndex(out ushort iIndex) {

	// Returns the native bool together with the out index; both come straight from the native
	// call.
	bool ret = CyneNix.AECGridAssemblyEdge_GetEdgeDefinitionIndex(swigCPtr, out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEdgeDefinitionIndex(ushort iIndex) {
    CyneNix.AECGridAssemblyEdge_SetEdgeDefinitionIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetProfileDefinition() {
  	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    // The result is a new OdDbObjectId wrapper over the returned pointer, with the same
    // transaction ownership split as createObject.
    IntPtr ret = CyneNix.AECGridAssemblyEdge_GetProfileDefinition(swigCPtr);
    Teigha.TD.OdDbObjectId result = null;
     if (mt != null) 
     {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
	    result = new Teigha.TD.OdDbObjectId(ret, false);
     } 
     else 
     {
       result = new Teigha.TD.OdDbObjectId(ret, true);
     }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetProfileDefinition(Teigha.TD.OdDbObjectId hpidProfileOverride) {
    CyneNix.AECGridAssemblyEdge_SetProfileDefinition(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(hpidProfileOverride));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGaCleanup GetStartCleanup() {
  	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECGridAssemblyEdge_GetStartCleanup(swigCPtr);
    AECGaCleanup result = null;
     if (mt != null) 
     {
        // The as-cast yields null if the created wrapper is not an AECGaCleanup, while the owning
        // wrapper registered with the transaction is kept either way.
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
	    result = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGaCleanup;
     } 
     else 
     {
       result = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaCleanup;
     }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetStartCleanup(AECGaCleanup pCleanup) {
    CyneNix.AECGridAssemblyEdge_SetStartCleanup(swigCPtr, AECGaCleanup.getCPtr(pCleanup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGaCleanup GetEndCleanup() {
  	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    // Mirrors GetStartCleanup, including the null result from the as-cast, but reads the end
    // cleanup.
    IntPtr ret = CyneNix.AECGridAssemblyEdge_GetEndCleanup(swigCPtr);
    AECGaCleanup result = null;
     if (mt != null) 
     {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
	    result = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGaCleanup;
     } 
     else 
     {
       result = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGaCleanup;
     }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public void SetEndCleanup(AECGaCleanup pCleanup) {
    CyneNix.AECGridAssemblyEdge_SetEndCleanup(swigCPtr, AECGaCleanup.getCPtr(pCleanup));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMullion() {

	bool ret = CyneNix.AECGridAssemblyEdge_IsMullion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMullion(bool bOn) {
    CyneNix.AECGridAssemblyEdge_SetIsMullion(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each of the four miter cut flags has its own pair of native getter and setter entry points.
  /// </summary>
  public bool IsCutStartWithStartMiter() {

	bool ret = CyneNix.AECGridAssemblyEdge_IsCutStartWithStartMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutStartWithStartMiter(bool bOn) {
    CyneNix.AECGridAssemblyEdge_SetIsCutStartWithStartMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutStartWithEndMiter() {

	bool ret = CyneNix.AECGridAssemblyEdge_IsCutStartWithEndMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutStartWithEndMiter(bool bOn) {
    CyneNix.AECGridAssemblyEdge_SetIsCutStartWithEndMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutEndWithStartMiter() {

	bool ret = CyneNix.AECGridAssemblyEdge_IsCutEndWithStartMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutEndWithStartMiter(bool bOn) {
    CyneNix.AECGridAssemblyEdge_SetIsCutEndWithStartMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCutEndWithEndMiter() {

	bool ret = CyneNix.AECGridAssemblyEdge_IsCutEndWithEndMiter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCutEndWithEndMiter(bool bOn) {
    CyneNix.AECGridAssemblyEdge_SetIsCutEndWithEndMiter(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {

		// Static and taking a raw pointer, so the class name can be read from native code without
		// a wrapper instance.
		string ret = CyneNix.AECGridAssemblyEdge_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
