namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/**
  <summary> Class AECDbCurtainWallLayout </summary> 
*/
public class AECDbCurtainWallLayout : AECDbGridAssembly {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbCurtainWallLayout(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCurtainWallLayout_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper reachable for the length of each native call, so the
    // garbage collector cannot finalize it mid-call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCurtainWallLayout obj) {
    // A null wrapper becomes a zero handle, so null can be passed to the native side without a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps two threads disposing at once from both seeing a live handle and deleting the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a second Dispose call, even after a
          // failure inside the delete, never frees the same object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbCurtainWallLayout(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so no call made
        // after Dispose reaches freed native memory.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class releases its own upcast handle. It runs even when this class had nothing
      // left to free.
      base.Dispose(disposing);
    }
  }

  /**
    <summary> 
    Cast to AECDbCurtainWallLayout
    </summary>
  
    <param name="pObj">
    - Source pointer
    </param>
    .
    
    @return type AECDbCurtainWallLayout
  */
  public new static AECDbCurtainWallLayout cast (OdRxObject pObj) {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_cast(OdRxObject.getCPtr(pObj));
      AECDbCurtainWallLayout retVal = null;
      if (mt != null) {
        // With an active transaction, this first wrapper owns the native object and is handed to
        // the transaction, so the native object is released when the transaction ends.
        mt.AddObject(retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true));
        // The wrapper returned to the caller does not own the native object, so disposing it never
        // deletes what the transaction still holds. Both wrappers share the same pointer.
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, false);
      }
      else
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true);
      // Errors raised on the native side are only recorded during the call. This check turns them
      // into a managed exception, and it must run before the result is used or returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    Gets the Runtime class object for AECDbCurtainWallLayout
    </summary>
  
    .
    
    @return type OdRxClass
  */
  public new static OdRxClass desc() {

      // The runtime class object belongs to the native class registry, so the wrapper is created
      // without ownership and disposing it never deletes the class description.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCurtainWallLayout_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    Gets the Runtime class object of this object
    </summary>
  
    .
    
    @return type OdRxClass
  */
  public override OdRxClass isA() {

      // The class is looked up through the native object, so a derived native type reports its own
      // class rather than this one.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCurtainWallLayout_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    Returns the next protocol extension class which this object should support
    </summary>
  
    <param name="protocolClass">
    the protocol extension class to query
    </param>
    .
    
    @return type OdRxObject
  */
  public override OdRxObject queryX(OdRxClass protocolClass) {

      // The protocol extension, which may be null, is returned without ownership. The native side
      // keeps it alive.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbCurtainWallLayout_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
    .
    
  */
  public new static AECDbCurtainWallLayout createObject() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_createObject();
      AECDbCurtainWallLayout retVal = null;
      if (mt != null) {
        // Same ownership split as in cast: the transaction keeps the owning wrapper and the caller
        // gets a non-owning one, so the new object lives until the transaction ends.
        mt.AddObject(retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true));
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, false);
      }
      else
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    No descriptions
    </summary>
    .
    
  */
  public override ushort GetAECType() {

      // The type code comes straight from the native object, and callers compare it against the
      // AEC type codes.
      ushort ret = CyneNix.AECDbCurtainWallLayout_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
    .
    
  */
  public void referenceModule() {

      CyneNix.AECDbCurtainWallLayout_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    \sa
    TD_Db/Customize/DxfInIOPE.html">Import/Export Executive Overview
    </summary>
  
    <param name="pFiler">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {

      // The native status code comes back as an int and is cast to OdResult unchanged. Callers
      // should check it, because a failed read does not throw unless a native exception was
      // recorded.
      int ret = CyneNix.AECDbCurtainWallLayout_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    \sa
    TD_Db/Customize/DxfInIOPE.html">Import/Export Executive Overview
    </summary>
  
    <param name="pFiler">
    .
    </param>
    .
    
  */
  public override void dxfOutFields(OdDbDxfFiler pFiler) {

      // Fields are written in the order the native side defines. dxfInFields must read them back
      // in that same order.
      CyneNix.AECDbCurtainWallLayout_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

  }

  /**
    <summary> 
    No descriptions
    </summary>
    .
    
    @return type bool
  */
  public override bool isClosed() {

      bool ret = CyneNix.AECDbCurtainWallLayout_isClosed(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
    .
    
    @return type bool
  */
  public override bool isPeriodic() {

      bool ret = CyneNix.AECDbCurtainWallLayout_isPeriodic(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="param">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getStartParam(out double param) {

      // param is assigned by the native call on every return, but it only holds a meaningful value
      // when the result reports success.
      int ret = CyneNix.AECDbCurtainWallLayout_getStartParam(swigCPtr, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="param">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getEndParam(out double param) {

      int ret = CyneNix.AECDbCurtainWallLayout_getEndParam(swigCPtr, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="pt">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getStartPoint(OdGePoint3d pt) {

      // The start point is written into the caller's pt object rather than returned, so pt must
      // not be null.
      int ret = CyneNix.AECDbCurtainWallLayout_getStartPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="pt">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getEndPoint(OdGePoint3d pt) {

      int ret = CyneNix.AECDbCurtainWallLayout_getEndPoint(swigCPtr, OdGePoint3d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="arg0">
    .
    </param>
  
    <param name="arg1">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getPointAtParam(double arg0, OdGePoint3d arg1) {

      // arg0 is a curve parameter, and arg1 receives the point. Check the result before using
      // arg1.
      int ret = CyneNix.AECDbCurtainWallLayout_getPointAtParam(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="arg0">
    .
    </param>
  
    <param name="arg1">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getParamAtPoint(OdGePoint3d arg0, out double arg1) {

      int ret = CyneNix.AECDbCurtainWallLayout_getParamAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="param">
    .
    </param>
  
    <param name="dist">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getDistAtParam(double param, out double dist) {

      int ret = CyneNix.AECDbCurtainWallLayout_getDistAtParam(swigCPtr, param, out dist);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="dist">
    .
    </param>
  
    <param name="param">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getParamAtDist(double dist, out double param) {

      int ret = CyneNix.AECDbCurtainWallLayout_getParamAtDist(swigCPtr, dist, out param);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="arg0">
    .
    </param>
  
    <param name="arg1">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getDistAtPoint(OdGePoint3d arg0, out double arg1) {

      int ret = CyneNix.AECDbCurtainWallLayout_getDistAtPoint(swigCPtr, OdGePoint3d.getCPtr(arg0), out arg1);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="arg0">
    .
    </param>
  
    <param name="arg1">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getPointAtDist(double arg0, OdGePoint3d arg1) {

      int ret = CyneNix.AECDbCurtainWallLayout_getPointAtDist(swigCPtr, arg0, OdGePoint3d.getCPtr(arg1));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="param">
    .
    </param>
  
    <param name="firstDeriv">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getFirstDeriv(double param, OdGeVector3d firstDeriv) {

      int ret = CyneNix.AECDbCurtainWallLayout_getFirstDeriv(swigCPtr, param, OdGeVector3d.getCPtr(firstDeriv));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="plane">
    .
    </param>
  
    <param name="planarity">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getPlane(OdGePlane plane, out Teigha.TD.Planarity planarity) {

      // plane receives the plane, and planarity reports whether the curve is planar, linear or
      // neither. Use plane only when the result reports success.
      int ret = CyneNix.AECDbCurtainWallLayout_getPlane(swigCPtr, OdGePlane.getCPtr(plane), out planarity);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="givenPoint">
    .
    </param>
  
    <param name="pointOnCurve">
    .
    </param>
  
    <param name="extend">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve, bool extend) {

      // When extend is true, the search may use the curve extended beyond its ends. The overload
      // without extend passes no such choice to the native side.
      int ret = CyneNix.AECDbCurtainWallLayout_getClosestPointTo__SWIG_0(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve), extend);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="givenPoint">
    .
    </param>
  
    <param name="pointOnCurve">
    .
    </param>
    .
    
    @return type OdResult
  */
  public override OdResult getClosestPointTo(OdGePoint3d givenPoint, OdGePoint3d pointOnCurve) {

      int ret = CyneNix.AECDbCurtainWallLayout_getClosestPointTo__SWIG_1(swigCPtr, OdGePoint3d.getCPtr(givenPoint), OdGePoint3d.getCPtr(pointOnCurve));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
  }

  /**
    <summary> 
    No descriptions
    </summary>
  
    <param name="idBlock">
    .
    </param>
  
    <param name="idCurtainWallLayoutStyle">
    .
    </param>
    .
    
    @return type AECDbCurtainWallLayout
  */
  public static AECDbCurtainWallLayout CreateAECObject(OdDbObjectId idBlock, OdDbObjectId idCurtainWallLayoutStyle) {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_CreateAECObject(OdDbObjectId.getCPtr(idBlock), OdDbObjectId.getCPtr(idCurtainWallLayoutStyle));
      AECDbCurtainWallLayout retVal = null;
      if (mt != null) {
        // The new layout follows the same split. Inside a transaction, disposing the returned
        // object does not free it.
        mt.AddObject(retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true));
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, false);
      }
      else
        retVal = (AECDbCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayout), retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    flag if referenced curve is simple, i.e. is line or arc 
    </summary>
    .
    
    @return type bool
  */
  public bool IsSimpleCurve() {

      // This is true for a line or an arc, the only cases GetCurveParams can describe with end
      // points and a bulge.
      bool ret = CyneNix.AECDbCurtainWallLayout_IsSimpleCurve(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /**
    <summary> 
    returns reference curve if any 
    </summary>
    .
    
    @return type OdDbObjectId
  */
  public OdDbObjectId GetReferencedCurve() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_GetReferencedCurve(swigCPtr);
      OdDbObjectId retVal = null;
      if (mt != null) {
        // The returned id follows the same rule as the objects: inside a transaction only the
        // registered copy owns the native id, and the returned copy does not.
        mt.AddObject(retVal = new OdDbObjectId(retCPtr, true));
        retVal = new OdDbObjectId(retCPtr, false);
      }
      else
        retVal = new OdDbObjectId(retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    returns top cut line 
    </summary>
    .
    
    @return type AECWallCutLine
  */
  public AECWallCutLine GetTopCutLine() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_GetTopCutLine(swigCPtr);
      AECWallCutLine retVal = null;
      if (mt != null) {
        // The cut line wrapper is built from whatever native type the pointer reports, and the
        // cast to AECWallCutLine throws if that type does not derive from it.
        mt.AddObject(retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true));
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, false);
      }
      else
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    creates top cut line 
    </summary>
    .
    
    @return type AECWallCutLine
  */
  public AECWallCutLine CreateTopCutLine() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_CreateTopCutLine(swigCPtr);
      AECWallCutLine retVal = null;
      if (mt != null) {
        // Creating a cut line uses the same ownership split, so the returned line stays valid
        // until the transaction that registered it ends.
        mt.AddObject(retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true));
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, false);
      }
      else
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    removes top cut line 
    </summary>
    .
    
  */
  public void RemoveTopCutLine() {

      // Removing applies only to the top cut line. Any wrapper obtained earlier from GetTopCutLine
      // should not be used afterwards.
      CyneNix.AECDbCurtainWallLayout_RemoveTopCutLine(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    returns bottom cut line 
    </summary>
    .
    
    @return type AECWallCutLine
  */
  public AECWallCutLine GetBottomCutLine() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_GetBottomCutLine(swigCPtr);
      AECWallCutLine retVal = null;
      if (mt != null) {
        mt.AddObject(retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true));
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, false);
      }
      else
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    creates bottom cut line 
    </summary>
    .
    
    @return type AECWallCutLine
  */
  public AECWallCutLine CreateBottomCutLine() {

      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retCPtr = CyneNix.AECDbCurtainWallLayout_CreateBottomCutLine(swigCPtr);
      AECWallCutLine retVal = null;
      if (mt != null) {
        mt.AddObject(retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true));
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, false);
      }
      else
        retVal = (AECWallCutLine)Helpers.odrxCreateObjectInternal(retCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /**
    <summary> 
    removes bottom cut line 
    </summary>
    .
    
  */
  public void RemoveBottomCutLine() {

      // The same applies to the bottom line and wrappers from GetBottomCutLine.
      CyneNix.AECDbCurtainWallLayout_RemoveBottomCutLine(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    returns parameters of simple curve - points and bulge 
    </summary>
  
    <param name="ptStart">
    .
    </param>
  
    <param name="ptEnd">
    .
    </param>
  
    <param name="dBulge">
    .
    </param>
    .
    
  */
  public void GetCurveParams(OdGePoint2d ptStart, OdGePoint2d ptEnd, out double dBulge) {

      // ptStart and ptEnd receive the end points and dBulge receives the bulge, all written by the
      // native side. Following the DXF convention, a bulge of 0 means a straight line and a bulge
      // of 1 means a half circle bending to the left of the start-to-end direction.
      CyneNix.AECDbCurtainWallLayout_GetCurveParams(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd), out dBulge);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

  }

  /**
    <summary> 
    assign curve from some object 
    </summary>
  
    <param name="idCurve">
    .
    </param>
    .
    
  */
  public void SetReferencedCurve(OdDbObjectId idCurve) {

      // The layout takes its curve from the object behind idCurve. That object is referenced by
      // id, not copied here.
      CyneNix.AECDbCurtainWallLayout_SetReferencedCurve(swigCPtr, OdDbObjectId.getCPtr(idCurve));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    assign simple curve definition - points and bulge 
    </summary>
  
    <param name="ptStart">
    .
    </param>
  
    <param name="ptEnd">
    .
    </param>
  
    <param name="dBulge">
    .
    </param>
    .
    
  */
  public void SetSimpleCurve(OdGePoint2d ptStart, OdGePoint2d ptEnd, double dBulge) {

      // The bulge follows the DXF convention. For example, 0 gives a line from ptStart to ptEnd,
      // and 1 gives a semicircle whose diameter runs between the two points.
      CyneNix.AECDbCurtainWallLayout_SetSimpleCurve__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd), dBulge);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    assign straight curve between given points 
    </summary>
  
    <param name="ptStart">
    .
    </param>
  
    <param name="ptEnd">
    .
    </param>
    .
    
  */
  public void SetSimpleCurve(OdGePoint2d ptStart, OdGePoint2d ptEnd) {

      // This overload gives a straight segment, the same result as passing a bulge of 0.
      CyneNix.AECDbCurtainWallLayout_SetSimpleCurve__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(ptStart), OdGePoint2d.getCPtr(ptEnd));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    we can initialize some data from curtain wall layout style 
    </summary>
    .
    
  */
  public void SetDefaultsFromStyle() {

      // Values are copied from the layout style, so later edits to the style are not applied by
      // this call.
      CyneNix.AECDbCurtainWallLayout_SetDefaultsFromStyle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <summary> 
    This function determines the longest straight-lined path through a cell (determined by iCellIndex).
    </summary>
  
    <param name="iCellIndex">
    index of cell to get start point of.
    </param>
    .
    
    @return type bool
  */
  public override bool GetArchGridAssemblyCellStartOffset(ushort iCellIndex, OdGeVector2d startPoint) {
      // The vector is passed as a raw pointer taken from its handle, and the native side writes
      // the offset into it. The result reports whether a value was produced for the cell index.
      bool retValue = CyneNix.AECDbCurtainWallLayout_GetArchGridAssemblyCellStartOffset(swigCPtr, iCellIndex, OdGeVector2d.getCPtr(startPoint).Handle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retValue;
  }

  /**
    <summary> 
    This function determines the longest straight-lined path through a cell (determined by iCellIndex).
    </summary>
  
    <param name="iCellIndex">
    index of cell to get start point of.
    </param>
    .
    
    @return type bool
  */
  public override bool GetArchGridAssemblyCellEndOffset(ushort iCellIndex, OdGeVector2d startPoint) {
      // As with the start offset, the end offset is written into the vector passed in, and the
      // result tells whether it is valid.
      bool retValue = CyneNix.AECDbCurtainWallLayout_GetArchGridAssemblyCellEndOffset(swigCPtr, iCellIndex, OdGeVector2d.getCPtr(startPoint).Handle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retValue;
  }

  /// <summary>
  /// Return full wrapper's class name (include namespace).
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
      // The name is resolved from the native pointer alone, so a wrapper of the right managed type
      // can be chosen before one exists.
      string ret =  CyneNix.AECDbCurtainWallLayout_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


 
  /// <summary>
  /// Methods duplicates.
  /// </summary>
  public void vb_gripStatus(global::Teigha.Core.GripStat status) {gripStatus(status);}
  /// <summary>
  /// These forwarders give the inherited members a distinct name for languages that cannot tell
  /// them apart from same-named properties or overloads. Each one only calls the original.
  /// </summary>
  public global::Teigha.TD.Visibility vb_visibility() {return visibility();}
  public string vb_material() {return material();}
  public virtual global::Teigha.TD.CollisionType vb_collisionType() {return collisionType();}
  public string vb_linetype() {return linetype();}
  public global::Teigha.Core.LineWeight vb_lineWeight() {return lineWeight();}
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {return drawableType();}
}

}
