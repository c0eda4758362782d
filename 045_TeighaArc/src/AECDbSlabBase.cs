/*
 * Wraps a native slab object so that managed code can read and edit it. Each member passes
 * swigCPtr to a matching CyneNix entry point. After every native call, the code checks
 * SWIGPendingException, so a native error surfaces as a managed exception instead of a bad return
 * value. Results that are native objects are wrapped through the Teigha.Core helpers. When a
 * MemoryManager transaction is open, the transaction takes ownership of the native object and the
 * caller gets a non-owning wrapper. Curve queries such as parameters, distances, points and
 * derivatives report success as an OdResult and hand values back through out parameters or
 * caller-supplied geometry objects.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbSlabBase : AECDbGeo {
  /// <summary>
  /// Hides the base class handle. The base keeps the pointer produced by AECDbSlabBase_SWIGUpcast,
  /// while this field keeps the pointer as it was received, and every call below passes this one.
  /// </summary>
  private new HandleRef swigCPtr;
  private	Object locker=new Object();


  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbSlabBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSlabBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSlabBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The work runs under lock(this), so concurrent Dispose calls on one instance happen one after
  /// another.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a later pass cannot delete
        // the same object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbSlabBase(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so a second Dispose
        // finds Zero and skips straight to base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, including repeated ones, so the base class releases its
      // own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps the resulting pointer.
  /// </summary>
  public static AECDbSlabBase cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbSlabBase rtn=null;
    // With a transaction open, an owning wrapper is registered with the transaction and the caller
    // receives a second, non-owning wrapper of the same pointer. The native object therefore lives
    // until the transaction ends, not until the returned wrapper is disposed. Without a
    // transaction, the returned wrapper owns the object.
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, false) as AECDbSlabBase;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, true) as AECDbSlabBase;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes the native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSlabBase_desc(), false ) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native instance for its class, so it goes through swigCPtr.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSlabBase_isA(swigCPtr), false ) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type is resolved from the native pointer rather than fixed with typeof. It is
    // created non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSlabBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance with the same transaction-based ownership split as cast. The
  /// `new` modifier hides the base class factory, so the static type used at the call site picks
  /// which native class is created.
  /// </summary>
  public static new AECDbSlabBase createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_createObject();
    AECDbSlabBase rtn=null;
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, false) as AECDbSlabBase;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabBase), ret, true) as AECDbSlabBase;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  public override ushort GetAECType() {
    // The native type code comes back unchanged as a ushort.
    ushort ret = CyneNix.AECDbSlabBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbSlabBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, so any value the native side returns
  /// passes through, even one outside the named members.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbSlabBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes through the filer's native pointer. Errors show up only as a pending exception, since
    // nothing is returned.
    CyneNix.AECDbSlabBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool isClosed() {
    bool ret = CyneNix.AECDbSlabBase_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbSlabBase_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call writes param directly. The OdResult tells whether the value is meaningful.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbSlabBase_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbSlabBase_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The point is passed by its native pointer rather than returned, so the caller must supply a
  /// point object for the native side to write into.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbSlabBase_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbSlabBase_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter, and arg1 is the point object the native side writes into.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbSlabBase_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Inverse of getPointAtParam: the given point is read, and the parameter comes back through
  /// arg1.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbSlabBase_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbSlabBase_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Together with getDistAtParam, this converts between distance along the curve and parameter.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbSlabBase_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg1 receives the distance for the point arg0.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbSlabBase_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the distance, and the point object arg1 is written by the native side.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbSlabBase_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// firstDeriv is a caller-supplied vector that receives the derivative at param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbSlabBase_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// plane is filled through its native pointer. planarity is an out enum reporting how the
  /// geometry relates to a plane.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbSlabBase_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// This overload forwards extend explicitly and maps to the __SWIG_0 native entry.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbSlabBase_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Omitting extend selects the __SWIG_1 native entry, which decides the extend behaviour on its
  /// own.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbSlabBase_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The wrapper type comes from the native pointer. The `as` cast gives null if that type is not
  /// AECGeSlabFace. Ownership follows the same transaction rule as createObject.
  /// </summary>
  public AECGeSlabFace GetSlabFace() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_GetSlabFace(swigCPtr);
    AECGeSlabFace rtn=null;
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECGeSlabFace;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECGeSlabFace;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  public double GetThickness() {
    double ret = CyneNix.AECDbSlabBase_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    // Nothing is validated on the managed side. Zero, negative or non-finite thickness values go
    // to native code as they are.
    CyneNix.AECDbSlabBase_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetVerticalOffset() {
    double ret = CyneNix.AECDbSlabBase_GetVerticalOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalOffset(double dOffset) {
    // Paired with GetVerticalOffset. The value is passed through without conversion.
    CyneNix.AECDbSlabBase_SetVerticalOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHorizontalOffset() {
    double ret = CyneNix.AECDbSlabBase_GetHorizontalOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHorizontalOffset(double dOffset) {
    // Paired with GetHorizontalOffset. The value is passed through without conversion.
    CyneNix.AECDbSlabBase_SetHorizontalOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint3d GetPivotPoint() {
    // The returned native point is wrapped with ownership true, so this wrapper's disposal frees
    // the native point.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECDbSlabBase_GetPivotPoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPivotPoint(Teigha.Core.OdGePoint3d ptPoint) {
    // Only the point's native pointer is passed. The point must not be disposed before the call
    // returns.
    CyneNix.AECDbSlabBase_SetPivotPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetInterferenceCount() {
    // Gives the count to use as the upper bound for GetInterferenceByIndex. With a count of 3,
    // valid indices are 0, 1 and 2.
    uint ret = CyneNix.AECDbSlabBase_GetInterferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is unsigned and is not range-checked here, so an index at or beyond
  /// GetInterferenceCount goes to native code as it is.
  /// </summary>
  public AECSlabInterference GetInterferenceByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_GetInterferenceByIndex(swigCPtr, iIndex);
    AECSlabInterference rtn=null;
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECSlabInterference;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECSlabInterference;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  /// <summary>
  /// Wraps the whole interference collection. The element type is resolved from the native pointer,
  /// and a non-AECImpArray result becomes null.
  /// </summary>
  public AECImpArray GetInterferences() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_GetInterferences(swigCPtr);
    AECImpArray rtn=null;
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  /// <summary>
  /// Unlike GetInterferences, the wrapper type is fixed to AECImpArray through typeof instead of
  /// being looked up from the native object.
  /// </summary>
  public AECImpArray GetCustomGeometries() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabBase_GetCustomGeometries(swigCPtr);
    AECImpArray rtn=null;
    if(mt != null){
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true));
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, false) as AECImpArray;
    } else {
      rtn=Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rtn;
  }

  public void SetDefaultsFromStyle() {
    // Takes no arguments and returns nothing. Its only managed-side effect is the
    // pending-exception check.
    CyneNix.AECDbSlabBase_SetDefaultsFromStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base class version so that the helpers can ask the native object for its actual
  /// class name when they choose a wrapper type.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSlabBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

        /// <summary>
        /// Forwards to gripStatus without base, so an override of it in a derived class is the one
        /// called.
        /// </summary>
        public	void			            vb_gripStatus(Teigha.Core.GripStat status){gripStatus(status);}
				/// <summary>
				/// Dispatches virtually to collisionType, and vb_collisionType itself can be
				/// overridden.
				/// </summary>
				public	virtual Teigha.TD.CollisionType vb_collisionType(){return collisionType();}
				/// <summary>
				/// base.visibility() is a non-virtual call to the base class implementation, so
				/// overrides in this class or its subclasses are bypassed.
				/// </summary>
				public	Teigha.TD.Visibility	          vb_visibility(){return base.visibility();}
				/// <summary>
				/// Calls the base class material() directly, bypassing any override further down
				/// the hierarchy.
				/// </summary>
				public	string			                  vb_material(){return base.material();}
				/// <summary>
				/// Calls the base class linetype() directly, bypassing any override.
				/// </summary>
				public	string			                  vb_linetype(){return base.linetype();}
				/// <summary>
				/// Calls the base class lineWeight() directly, bypassing any override.
				/// </summary>
				public	Teigha.Core.LineWeight	        vb_lineWeight(){return base.lineWeight();}
				/// <summary>
				/// Dispatches virtually to drawableType, as vb_collisionType does.
				/// </summary>
				public	virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType(){return drawableType();}
}

}
