namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/**
* Represents curves/surfaces such as beams, bars, and slabs.
*/
public class AECSDbMember : AECDbLayoutTool {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbMember(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbMember_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbMember obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance serialises Dispose with any other code that locks this wrapper, so
    // the native delete cannot run twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. The flag is cleared first so that a
        // re-entrant or repeated Dispose skips the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbMember(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later calls see a dead pointer and
        // Dispose becomes a no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class releases its own upcast pointer. This runs after this level's cleanup,
      // whether or not this level owned the object.
      base.Dispose(disposing);
    }
  }

/**
* Casts an OdRxObject to an AECSDbMember object. 


  @param pObj   Pointer to the OdRxObject.
*/  public static AECSDbMember cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // When a memory transaction is active, the owning wrapper goes to the transaction and the
    // caller gets a second, non-owning wrapper over the same native pointer. The native object
    // then lives until the transaction ends, not until the returned wrapper is disposed. With no
    // transaction, the caller's wrapper owns the object.
    AECSDbMember result = (mtrToken != null) ? (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true) : (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         // This wrapper is created with ownership false, so disposing it never deletes the native
         // object that the transaction holds.
         result = (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, false);
    }
    // Native errors are stored as a pending exception and rethrown here after the wrapper is
    // built. A failed call can therefore leave a registered wrapper in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the runtime class for this object.
*/  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership because it is shared native runtime data.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbMember_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Returns the runtime class of this object.
*/  public override Teigha.Core.OdRxClass isA() {
    // This is also non-owning. Disposing the returned class object never frees the descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbMember_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Returns the OdRxObject for a specified protocol.


  @param protocolClass   Reference to the OdRxClass.
*/  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is non-owning, and it can wrap a null pointer when the protocol is not supported.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbMember_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* This function is called by the kernel to instantiate an instance of this class


*/  public static AECSDbMember createObject() {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_createObject();
    // This uses the same ownership split as cast: the transaction owns the object when one is
    // active, and otherwise the caller does.
    AECSDbMember result = (mtrToken != null) ? (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true) : (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the type identifier for this layout tool.
*/  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbMember_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* References the AECBaseDbModule used in managed code. 


*/  public void referenceModule() {
    CyneNix.AECSDbMember_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Reads base data of this object from the specified file.
*/  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native integer result is cast to OdResult unchanged, so any code the native side returns
    // passes through.
    int ret = CyneNix.AECSDbMember_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Writes base data of this object into the specified file.
*/  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbMember_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Determines the query if the object is closed or not. 


*/  public override bool isClosed() {
    bool ret = CyneNix.AECSDbMember_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Determines the query if the import is perodic or not. 


*/  public override bool isPeriodic() {
    bool ret = CyneNix.AECSDbMember_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Gets the start parameter in this curve imports parametric range. 


*/  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECSDbMember_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the end parameter in this curve imports parametric range. 


*/  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECSDbMember_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the start 3D world space point. 


*/  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECSDbMember_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the end 3D world space point. 


*/  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECSDbMember_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the 3D world space point at a specified parameter. 


  @param arg0   Parameter of curve.
*/  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECSDbMember_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the parameter of a specified 3D world space point. 


  @param arg0   3D point in world space.
*/  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECSDbMember_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the distance along a curve at a specified parameter. 


  @param param   Parameter of curve.
*/  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECSDbMember_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the parameter along the curve at a specified distance. 


  @param dist   Distance.
*/  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECSDbMember_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the distance along the curve at a specified point. 


  @param arg0   3D point in world space.
*/  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECSDbMember_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the 3D world space point on the curve at a specified distance. 


  @param arg0   Distance along the curve.
*/  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECSDbMember_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the first derivative at a specified param. 


  @param param   Parameter of curve.
*/  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECSDbMember_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the plane of this 3D curve. 


  @param plane     Computed plane.
> @param planarity   Non-planar/planar/infinity.
*/  public override Teigha.Core.OdResult getPlane(OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECSDbMember_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Gets the closest point on the curve to the given point. 


  @param givenPoint     Given point on plane.
> @param pointOnCurve   Computed closet point on curve.
> @param extend         Boolean indicating to extend curve or not.
*/  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECSDbMember_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload omits the extend flag and leaves the default to the native side.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECSDbMember_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

/**
* Returns the path (profile centerline).
*/  public AECGePolyline2d GetPath() {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetPath(swigCPtr);
    // The ownership split is the same as in cast, but the concrete wrapper type is resolved at
    // runtime rather than fixed to AECSDbMember. A native object of another type makes this cast
    // throw InvalidCastException.
    AECGePolyline2d result = (mtrToken != null) ? (AECGePolyline2d) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECGePolyline2d) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECGePolyline2d) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the member's modal type.
*/  public MemberType GetType() {
    // This hides object.GetType() for callers using the AECSDbMember static type. Through an
    // object reference, the framework method runs instead.
    MemberType ret = (MemberType)CyneNix.AECSDbMember_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Sets the member's modal type.
*/  public void SetType(MemberType eType) {
    // The enum is passed as its integer value, so values outside MemberType reach native code
    // unchecked.
    CyneNix.AECSDbMember_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Gets the member's offset from base line.
*/  public double GetStartOffset() {
    double ret = CyneNix.AECSDbMember_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Sets the member's offset from base line.
*/  public void SetStartOffset(double dOffset) {
    CyneNix.AECSDbMember_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Gets Member end offset from the original base line.
*/  public double GetEndOffset() {
    double ret = CyneNix.AECSDbMember_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Sets member end offset from the original base line.
*/  public void SetEndOffset(double dOffset) {
    CyneNix.AECSDbMember_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Gets the number of trim planes associated with the member.
*/  public uint GetTrimPlaneCount() {
    uint ret = CyneNix.AECSDbMember_GetTrimPlaneCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Gets the trim plane object at the specified index.
*/  public AECSTrimPlane GetTrimPlaneByIndex(uint iIndex) {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetTrimPlaneByIndex(swigCPtr, iIndex);
    // The index is passed straight to native code with no bounds check here. Keep it below
    // GetTrimPlaneCount().
    AECSTrimPlane result = (mtrToken != null) ? (AECSTrimPlane) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECSTrimPlane) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECSTrimPlane) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the complete collection of trim planes available.
*/  public AECImpArray GetTrimPlanes() {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetTrimPlanes(swigCPtr);
    AECImpArray result = (mtrToken != null) ? (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the number of interferences associated with the member.
*/  public uint GetInterferenceCount() {
    uint ret = CyneNix.AECSDbMember_GetInterferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Gets the interference object at the specified index position.
*/  public AECSMemberInterference GetInterferenceByIndex(uint iIndex) {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetInterferenceByIndex(swigCPtr, iIndex);
    // The index is passed unchecked, so keep it below GetInterferenceCount(). Ownership follows
    // the transaction rule used in cast.
    AECSMemberInterference result = (mtrToken != null) ? (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECSMemberInterference) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the complete collection of interference objects available.
*/  public AECImpArray GetInterferences() {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetInterferences(swigCPtr);
    AECImpArray result = (mtrToken != null) ? (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the complete collection of body modifier objects associated with the member.
*/  public AECImpArray GetBodyModifiers() {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_GetBodyModifiers(swigCPtr);
    AECImpArray result = (mtrToken != null) ? (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

/**
* Gets the object's modal justification settings.
*/  public MemberJustification GetJustification() {
    MemberJustification ret = (MemberJustification)CyneNix.AECSDbMember_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Sets the object's modal justification settings.
*/  public void SetJustification(MemberJustification eJustification) {
    // The enum is passed as an integer, in the same way as SetType.
    CyneNix.AECSDbMember_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
* Checks if this member is a non-single segment beam.
*/  public bool IsOverallExtents() {
    bool ret = CyneNix.AECSDbMember_IsOverallExtents(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Sets/unsets this member as a non-single segment beam.
*/  public void SetIsOverallExtents(bool bOverall) {
    CyneNix.AECSDbMember_SetIsOverallExtents(swigCPtr, bOverall);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector2d GetAdjustment(Teigha.Core.OdGeExtents2d extExtents) {
    // The returned vector owns its native copy and frees it on dispose.
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(CyneNix.AECSDbMember_GetAdjustment(swigCPtr, Teigha.Core.OdGeExtents2d.getCPtr(extExtents)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* Gets a body object of the specified detalization level within the components assigned to the member style.
*/  public Teigha.FacetModeler.Body GetComponentBody(uint iIndex, MemberDetalization eDetalization) {
    // The body is wrapped as owning. The index is unchecked here and selects a component of the
    // member style.
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECSDbMember_GetComponentBody(swigCPtr, iIndex, (int)eDetalization), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
* This method creates an AECSDbMember object within the block with 
 
> the specified style. 
* 


  @param idBlock   Object ID of a valid block table record.
> @param idMemberStyle   Object ID of a valid member style.
*/  public static AECSDbMember CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idMemberStyle) {
    MemoryTransaction mtrToken = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbMember_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idMemberStyle));
    // Ownership follows the transaction rule used in cast. Native failures, such as invalid block
    // or style ids, surface through the pending-exception check below rather than here.
    AECSDbMember result = (mtrToken != null) ? (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true) : (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, true);
    if(mtrToken != null)
    {
         mtrToken.AddObject(result);
         result = (AECSDbMember) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMember), ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECSDbMember_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutNodeIndex(uint iPos) {
    // iPos is a position in the node list, and the value returned is that node's index. The two
    // are not interchangeable.
    uint ret = CyneNix.AECSDbMember_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // This is an owning wrapper around a native matrix returned for the layout node at iPos.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECSDbMember_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // This is called with a raw pointer before any wrapper exists, so that the factory can choose
    // the most derived managed type.
    string ret = CyneNix.AECSDbMember_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members are thin forwards to the base accessors and give them names usable from
  /// languages that cannot reach those accessors directly.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
    return material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
