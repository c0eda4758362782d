/*
 * Wraps a native block view instance so managed code can create it, cast to it, read and write its
 * block id, offset and attributes, and stream its fields through DXF filers. Each member passes
 * the pointer held in swigCPtr to a matching CyneNix entry point, then rethrows any error the
 * native side left pending. Members that return new wrappers check the current MemoryManager
 * transaction to decide which wrapper owns the native object. Dispose deletes the native object
 * only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECMvBlockViewInstance : AECImpObj {
  /// <summary>
  /// Pointer to this class's own view of the native object. HandleRef keeps the wrapper reachable
  /// while a native call that receives it is running, and Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
 
  /// <summary>
  /// The base class is given the upcast pointer for its view of the same native object, while
  /// swigCPtr keeps the pointer as passed. cMemoryOwn decides whether disposal deletes it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECMvBlockViewInstance(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMvBlockViewInstance_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMvBlockViewInstance obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code as a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is inherited and is cleared before the delete, and the handle is then zeroed, so
    // repeat calls never delete the native object twice. base.Dispose runs under the same lock
    // even when the handle was already zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMvBlockViewInstance(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECMvBlockViewInstance cast(Teigha.Core.OdRxObject pObj) {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr retCppObj = CyneNix.AECMvBlockViewInstance_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECMvBlockViewInstance retVal = null;
	// With an active transaction, one owning wrapper is handed to the transaction and a second,
	// non-owning wrapper is returned, so only the transaction's wrapper deletes the native object.
	// Without a transaction, the caller's wrapper owns it.
	if(retMgr != null)
	{
		retMgr.AddObject((AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, true));
        retVal = (AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, false);
	}
	else
	{
		retVal = (AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, true);
	}
	// Native errors are recorded instead of thrown across the boundary, and this check raises them
	// as managed exceptions. By this point the wrappers above already exist.
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the result leaves the
    // native descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMvBlockViewInstance_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMvBlockViewInstance_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc, this helper is not given a target type, and the wrapper it returns does not own
    // the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECMvBlockViewInstance_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECMvBlockViewInstance createObject() {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr retCppObj = CyneNix.AECMvBlockViewInstance_createObject();
	AECMvBlockViewInstance retVal = null;
	// Same ownership split as in cast, applied to the newly created native object.
	if(retMgr != null)
	{
		retMgr.AddObject((AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, true));
        retVal = (AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, false);
	}
	else
	{
		retVal = (AECMvBlockViewInstance)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMvBlockViewInstance), retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECMvBlockViewInstance_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECMvBlockViewInstance_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECMvBlockViewInstance_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECMvBlockViewInstance_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetBlock() {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	// The returned object id follows the same transaction ownership rule as cast.
	IntPtr retCppObj = CyneNix.AECMvBlockViewInstance_GetBlock(swigCPtr);
	Teigha.TD.OdDbObjectId retVal = null;
	if(retMgr != null)
	{
		retMgr.AddObject(new Teigha.TD.OdDbObjectId(retCppObj, true));
        retVal = new Teigha.TD.OdDbObjectId(retCppObj, false);
	}
	else
	{
		retVal = new Teigha.TD.OdDbObjectId(retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  public void SetBlock(Teigha.TD.OdDbObjectId idBlock) {
    CyneNix.AECMvBlockViewInstance_SetBlock(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d GetOffset() {
    // The offset vector is wrapped without ownership, so disposing it leaves the native vector
    // alone.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECMvBlockViewInstance_GetOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(Teigha.Core.OdGeVector3d vOffset) {
    CyneNix.AECMvBlockViewInstance_SetOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetAttributeCount() {
    uint ret = CyneNix.AECMvBlockViewInstance_GetAttributeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is forwarded unchanged with no managed range check; GetAttributeCount gives the number
  /// of attributes.
  /// </summary>
  public AECMvBlockAttribute GetAttributeByIndex(uint iIndex) {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr retCppObj = CyneNix.AECMvBlockViewInstance_GetAttributeByIndex(swigCPtr, iIndex);
	AECMvBlockAttribute retVal = null;
	if(retMgr != null)
	{
		retMgr.AddObject((AECMvBlockAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
        retVal = (AECMvBlockAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
	}
	else
	{
		retVal = (AECMvBlockAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  /// <summary>
  /// Returns all attributes as one array object, under the same transaction ownership rule as cast.
  /// </summary>
  public AECImpArray GetAttributes() {
var retMgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr retCppObj = CyneNix.AECMvBlockViewInstance_GetAttributes(swigCPtr);
	AECImpArray retVal = null;
	if(retMgr != null)
	{
		retMgr.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true));
        retVal = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, false);
	}
	else
	{
		retVal = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retCppObj, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retVal;
}

  /// <summary>
  /// Declared new to hide the base method of the same name. It asks the native side for the class
  /// name of the object at a raw pointer, so no wrapper is needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECMvBlockViewInstance_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
 // Teigha.Arc.AECMvBlockViewInstance
}
 // Teigha.Arc
