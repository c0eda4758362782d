/*
 * Wraps a native layout-curve object behind a HandleRef and forwards every member to a matching
 * CyneNix function, passing swigCPtr. After each native call, CyneNix.SWIGPendingException.Pending
 * is checked, and any exception recorded during that call is rethrown in managed code. Methods
 * that return new wrappers share one ownership rule. When a MemoryManager transaction is current,
 * an owning wrapper goes to the transaction and the caller gets a non-owning one. Otherwise the
 * caller gets the owning wrapper. Curve queries return native int codes cast to OdResult, and
 * their outputs arrive through out parameters or caller-supplied point, vector and plane objects.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Layout tool whose managed state is only the native pointer; all curve data lives on the native
/// side.
/// </summary>
public class AECDbLayoutCurve : AECDbLayoutTool {
  /// <summary>
  /// Holds this class's own native pointer, while the base keeps the upcast one. HandleRef keeps
  /// this wrapper reachable for the length of each native call it is passed to.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECDbLayoutCurve_SWIGUpcast, and this class stores
  /// the unconverted one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbLayoutCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbLayoutCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
  /// functions.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbLayoutCurve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object at most once and only if this wrapper owns it. It then always hands
  /// off to the base, which releases its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locking on the instance stops two threads from both seeing a non-zero handle and deleting
    // twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a re-entrant Dispose cannot delete the same
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbLayoutCurve(swigCPtr);
        }
        // A zeroed handle makes every later Dispose skip this block, though base.Dispose still
        // runs each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts an OdRxObject to this type through native casting. A null pObj is sent as a zero
  /// handle. In a transaction, two wrappers are made over the same pointer, and only the one handed
  /// to the transaction owns it.
  /// </summary>
  new public static AECDbLayoutCurve cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbLayoutCurve obj = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve);
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, false) as AECDbLayoutCurve;
    } else {
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve;
    }
    // The exception check follows wrapper creation, so in the transaction branch the owning
    // wrapper is already registered when a throw happens.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it never deletes the
  /// descriptor.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayoutCurve_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of this instance, also through a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbLayoutCurve_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// odrxCreateObjectInternal takes no type argument, so the wrapper type follows the native object
  /// returned. The result does not own it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbLayoutCurve_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and applies the same transaction ownership split as cast.
  /// </summary>
  new public static AECDbLayoutCurve createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_createObject();
    AECDbLayoutCurve obj = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve);
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, false) as AECDbLayoutCurve;
    } else {
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native ushort type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbLayoutCurve_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbLayoutCurve_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from the DXF filer and returns the native status cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbLayoutCurve_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes fields to the filer. No status comes back, so pending exceptions are the only failure
  /// signal.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbLayoutCurve_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both closure queries return the native bool as is.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbLayoutCurve_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbLayoutCurve_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side writes param, and the returned OdResult tells whether that value is
  /// meaningful.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbLayoutCurve_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbLayoutCurve_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The native side fills pt in place through its pointer, so the caller must pass an allocated
  /// point. The same holds for getEndPoint.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbLayoutCurve_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbLayoutCurve_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the curve parameter, and arg1 receives the point at that parameter.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbLayoutCurve_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Inverse of getPointAtParam: arg0 is the point and arg1 receives the parameter.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbLayoutCurve_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist convert in opposite directions between parameter and arc
  /// distance, each writing its result to the out argument.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbLayoutCurve_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbLayoutCurve_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Distance-to-point conversions. arg1 is an out distance here and a filled point in
  /// getPointAtDist.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbLayoutCurve_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbLayoutCurve_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The caller-supplied firstDeriv vector is overwritten with the derivative at param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbLayoutCurve_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// plane is filled in place, and planarity is written as an out value.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbLayoutCurve_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// extend is forwarded to native code unchanged. This overload and the next call different native
  /// entry points.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbLayoutCurve_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Same query without the extend flag, handled by the __SWIG_1 native entry.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbLayoutCurve_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The id wrapper is built directly with its constructor, with the same owning versus non-owning
  /// split as the factories.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCurve() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_GetCurve(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
        obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Passes the id's native pointer, so a null id arrives as a zero handle.
  /// </summary>
  public void SetCurve(Teigha.TD.OdDbObjectId idCurve) {
    CyneNix.AECDbLayoutCurve_SetCurve(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The cast to SpacingType is not validated, so an int outside the enum passes through unchanged.
  /// </summary>
  public SpacingType GetSpacingType() {
    int ret = CyneNix.AECDbLayoutCurve_GetSpacingType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SpacingType)ret;
  }

  /// <summary>
  /// The enum is sent to native code as its int value.
  /// </summary>
  public void SetSpacingType(SpacingType eType) {
    CyneNix.AECDbLayoutCurve_SetSpacingType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Start and end offsets are plain doubles stored and read natively, with no managed range
  /// checks.
  /// </summary>
  public double GetStartOffset() {
    double ret = CyneNix.AECDbLayoutCurve_GetStartOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartOffset(double dOffset) {
    CyneNix.AECDbLayoutCurve_SetStartOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndOffset() {
    double ret = CyneNix.AECDbLayoutCurve_GetEndOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndOffset(double dOffset) {
    CyneNix.AECDbLayoutCurve_SetEndOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Spacing is a plain double passed both ways unchanged, with no managed checks on its value.
  /// </summary>
  public double GetSpacing() {
    double ret = CyneNix.AECDbLayoutCurve_GetSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpacing(double dSpacing) {
    CyneNix.AECDbLayoutCurve_SetSpacing(swigCPtr, dSpacing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native uint as is.
  /// </summary>
  public uint GetNextNodeIndex() {
    uint ret = CyneNix.AECDbLayoutCurve_GetNextNodeIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a native entry distinct from GetNextNodeIndex. Any state change happens on the native
  /// side.
  /// </summary>
  public uint GetNextNodeIndexInc() {
    uint ret = CyneNix.AECDbLayoutCurve_GetNextNodeIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iCount is passed unchecked as a uint.
  /// </summary>
  public void SetNodeCount(uint iCount) {
    CyneNix.AECDbLayoutCurve_SetNodeCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper type comes from the native object, and `as` gives null if it is not an
  /// AECLayoutCurveNode. In the transaction case the registered wrapper can also be null.
  /// </summary>
  public AECLayoutCurveNode GetNodeByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_GetNodeByIndex(swigCPtr, iIndex);
    AECLayoutCurveNode obj = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECLayoutCurveNode);
        obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECLayoutCurveNode;
    } else {
        obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECLayoutCurveNode;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Same pattern as GetNodeByIndex, yielding null when the native result is not an AECImpArray.
  /// </summary>
  public AECImpArray GetNodes() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_GetNodes(swigCPtr);
    AECImpArray obj = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray);
        obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    } else {
        obj = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Fills the caller's vector through its native pointer, so the caller must supply an allocated
  /// vector.
  /// </summary>
  public void GetLocations(Teigha.Core.StdVectorDouble aLocations) {
    CyneNix.AECDbLayoutCurve_GetLocations(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count of layout nodes as reported natively, the upper bound a caller would use for iPos below.
  /// </summary>
  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbLayoutCurve_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps position iPos to a node index. iPos is not range-checked here.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbLayoutCurve_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix wrapper always owns its native copy, with no transaction branch.
  /// </summary>
  public override Teigha.Core.OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbLayoutCurve_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static factory taking a block id and a curve id, both passed as native pointers, with the
  /// usual ownership split.
  /// </summary>
  public static AECDbLayoutCurve CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idCurve) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbLayoutCurve_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idCurve));
    AECDbLayoutCurve obj = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve);
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, false) as AECDbLayoutCurve;
    } else {
        obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutCurve), ret, true) as AECDbLayoutCurve;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Works on a raw pointer, so no wrapper is needed to ask for the native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbLayoutCurve_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls gripStatus virtually, so overrides in subclasses take effect.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  /// <summary>
  /// base.visibility() is a non-virtual call, so overrides of visibility in classes derived from
  /// this one are skipped. The same applies to vb_material, vb_linetype and vb_lineWeight.
  /// </summary>
  public Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  /// <summary>
  /// No base qualifier, so collisionType dispatches virtually, and the method itself can be
  /// overridden.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  /// <summary>
  /// Like vb_collisionType, this dispatches virtually and is itself virtual.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
