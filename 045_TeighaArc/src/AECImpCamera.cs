/*
 * Wraps a native AECImpCamera so .NET code can read and change camera settings such as lengths,
 * linked object ids, camera and target points, frame settings, flags and regen and path types.
 * Lifetime handling matches AECImpBody: the derived pointer is kept in swigCPtr, the base receives
 * an upcast one, and Dispose deletes the native object only while this wrapper owns it. Each
 * accessor forwards swigCPtr to a CyneNix call and then rethrows any exception the native side
 * left pending, so native errors surface right after the call that caused them.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECImpCamera : AECImpGeo {
  /// <summary>
  /// Hides the base field and stores the pointer as passed in; the base constructor gets the result
  /// of AECImpCamera_SWIGUpcast instead.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpCamera(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpCamera_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpCamera obj) {
    // A null camera maps to a zero handle rather than a null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpCamera() {
    // The finalizer reuses Dispose. Because Dispose calls SuppressFinalize, a camera that was
    // disposed explicitly is not finalized again.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the per-instance lock, and the ownership flag is cleared before
          // deletion, so repeated or concurrent Dispose calls delete the native camera at most
          // once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpCamera(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }

      // After the handle is zeroed, later Dispose calls skip straight to SuppressFinalize and
      // base.Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    
    base.Dispose();
  }

  public static new AECImpCamera cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCamera_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECImpCamera ret = null;
	
	// Inside a transaction, two wrappers share cPtr: the owning one goes to the transaction, and
	// the non-owning one is returned, so disposing the result does not delete the native object.
	// Without a transaction, the result owns it.
	if(transaction != null) {
		transaction.AddObject((AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
		ret = (AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
	} else {
		ret = (AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
	}

	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with ownership false, so disposing it never deletes the native
    // class object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCamera_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCamera_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned object is wrapped without ownership, so disposing it does not delete the native
    // object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCamera_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECImpCamera createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCamera_createObject();
	AECImpCamera ret = null;
	
	if(transaction != null) {
		transaction.AddObject((AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
		ret = (AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
	} else {
		ret = (AECImpCamera)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
	}

	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // As an override, a call through an AECImpGeo reference also reaches the camera's native type
    // query.
    ushort ret = CyneNix.AECImpCamera_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpCamera_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchanged.
    int ret = CyneNix.AECImpCamera_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCamera_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCamera_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpCamera_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    // No check on strName is made on this side, so SetName passes null or empty names to the
    // native call as given.
    string ret = CyneNix.AECImpCamera_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECImpCamera_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetZoomLength() {
    // Zoom and focal lengths travel as plain doubles, and neither the getters nor the setters
    // check their range here.
    double ret = CyneNix.AECImpCamera_GetZoomLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZoomLength(double dLength) {
    CyneNix.AECImpCamera_SetZoomLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFocalLength() {
    double ret = CyneNix.AECImpCamera_GetFocalLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFocalLength(double dLength) {
    CyneNix.AECImpCamera_SetFocalLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetView() {
    // Each call builds a new OdDbObjectId wrapper with ownership true. GetCameraPath and
    // GetTargetPath do the same, so each result should be disposed on its own.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpCamera_GetView(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetView(Teigha.TD.OdDbObjectId id) {
    // The id goes over as the handle from OdDbObjectId.getCPtr. SetCameraPath and SetTargetPath
    // pass their ids the same way.
    CyneNix.AECImpCamera_SetView(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetCameraPath() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpCamera_GetCameraPath(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCameraPath(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECImpCamera_SetCameraPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetTargetPath() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpCamera_GetTargetPath(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetPath(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECImpCamera_SetTargetPath(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetCameraPoint() {
    // Unlike the id getters, the point is wrapped with ownership false, so disposing it does not
    // release native memory. GetTargetPoint behaves the same.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECImpCamera_GetCameraPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCameraPoint(Teigha.Core.OdGePoint3d pt) {
    CyneNix.AECImpCamera_SetCameraPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetTargetPoint() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECImpCamera_GetTargetPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTargetPoint(Teigha.Core.OdGePoint3d pt) {
    CyneNix.AECImpCamera_SetTargetPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetFrameCount() {
    // Frame count and rate are ushort, so only 0 to 65535 can be passed. A larger int needs an
    // explicit cast, which wraps, for example 65536 becomes 0.
    ushort ret = CyneNix.AECImpCamera_GetFrameCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameCount(ushort iFrames) {
    CyneNix.AECImpCamera_SetFrameCount(swigCPtr, iFrames);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetFrameRate() {
    ushort ret = CyneNix.AECImpCamera_GetFrameRate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameRate(ushort iRate) {
    CyneNix.AECImpCamera_SetFrameRate(swigCPtr, iRate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDryRun() {
    bool ret = CyneNix.AECImpCamera_IsDryRun(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDryRun(bool bOn) {
    CyneNix.AECImpCamera_SetIsDryRun(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCornerDeceleration() {
    bool ret = CyneNix.AECImpCamera_IsCornerDeceleration(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCornerDeceleration(bool bOn) {
    CyneNix.AECImpCamera_SetIsCornerDeceleration(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECDefs__CameraRegenType GetVideoRegenType() {
    // CameraRegenType crosses as an opaque pointer wrapper with ownership true. SetVideoRegenType
    // reads a wrapper back through getCPtr, so a value from GetVideoRegenType can be passed
    // straight to it.
    SWIGTYPE_p_AECDefs__CameraRegenType ret = new SWIGTYPE_p_AECDefs__CameraRegenType(CyneNix.AECImpCamera_GetVideoRegenType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVideoRegenType(SWIGTYPE_p_AECDefs__CameraRegenType eType) {
    CyneNix.AECImpCamera_SetVideoRegenType(swigCPtr, SWIGTYPE_p_AECDefs__CameraRegenType.getCPtr(eType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool PathsFilled() {
    bool ret = CyneNix.AECImpCamera_PathsFilled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathFilled(bool bFilled) {
    CyneNix.AECImpCamera_SetPathFilled(swigCPtr, bFilled);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_AECDefs__CameraPathType GetCameraPathType() {
    // Path types can only be read here. Both getters return a new owning CameraPathType wrapper on
    // each call.
    SWIGTYPE_p_AECDefs__CameraPathType ret = new SWIGTYPE_p_AECDefs__CameraPathType(CyneNix.AECImpCamera_GetCameraPathType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_AECDefs__CameraPathType GetTargetPathType() {
    SWIGTYPE_p_AECDefs__CameraPathType ret = new SWIGTYPE_p_AECDefs__CameraPathType(CyneNix.AECImpCamera_GetTargetPathType(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UpdateView(Teigha.TD.OdDbDatabase database) {
    // UpdateView and RemoveView take the database explicitly and pass its handle together with the
    // camera's swigCPtr.
    CyneNix.AECImpCamera_UpdateView(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(database));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveView(Teigha.TD.OdDbDatabase database) {
    CyneNix.AECImpCamera_RemoveView(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(database));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
