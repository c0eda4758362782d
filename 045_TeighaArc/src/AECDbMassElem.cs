/*
 * Wraps a native mass element object so that .NET code can create it, cast to it, query its curve
 * geometry, and read or change its shape parameters, profile, body and owner group. Each wrapper
 * holds a HandleRef to the native object and calls a matching CyneNix function, passing that
 * handle. After every call it checks CyneNix.SWIGPendingException and rethrows any error the
 * native side recorded. Methods that return new wrappers check the current MemoryTransaction. If
 * one is open, the transaction gets the owning wrapper; otherwise the caller does. Dispose frees
 * the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Extends AECDbGeo, so the base wrapper also holds a handle to the same native object, upcast to
  /// the base type.
  /// </summary>
  public class AECDbMassElem : AECDbGeo {
    /// <summary>
    /// Handle to the native mass element that every instance call passes. Dispose sets it to
    /// IntPtr.Zero, so any later call passes a null handle.
    /// </summary>
    private HandleRef swigCPtr;

    private object locker = new object();

    /// <summary>
    /// The base gets the pointer upcast through CyneNix, while this class keeps the pointer as
    /// given. cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbMassElem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMassElem_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a handle with IntPtr.Zero for a null argument, so callers can pass null objects to
    /// native calls without a NullReferenceException.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbMassElem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Locks on the instance so that two concurrent Dispose calls cannot both delete the native
    /// object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before the delete, so a second Dispose, or the base
          // Dispose that follows, does not delete the same pointer again.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbMassElem(swigCPtr);
          }
          // Zeroing the handle makes a repeated Dispose skip the whole block. The base Dispose
          // still runs every time.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Asks the native side to cast pObj and wraps the resulting pointer as AECDbMassElem. A null
  /// pObj is passed as a zero handle.
  /// </summary>
  public static AECDbMassElem cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbMassElem ret = null;
    // Inside a transaction, two wrappers share one pointer. The owning one goes to the transaction
    // and the non-owning one is returned, so the native object is released when the transaction
    // ends, not when ret is disposed.
    if (mt != null) {
      mt.AddObject(((AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true)));
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, false);
    } else {
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true);
    }
    // The pending error is checked only after wrapping, so a wrapper may already exist, and may be
    // registered with the transaction, when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///      Return AcDbClass for this Class
  ///  </summary>
  public static Teigha.Core.OdRxClass desc() {
    // Passes false, so the wrapper does not own the class descriptor and disposing it leaves the
    // native descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassElem_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// virtual AcDbClass descriptor
  ///  </summary>
  public override Teigha.Core.OdRxClass isA() {
    // Same as desc, but the lookup goes through this object's handle. The descriptor returned is
    // the one for the native object's own class.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassElem_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protocol extension support.
  ///  </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal rather than the Universal variant with a fixed type, so the
    // wrapper type follows the native object returned. The result is not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMassElem_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance with no database. Ownership follows the same transaction rule as
  /// cast.
  /// </summary>
  public static AECDbMassElem createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_createObject();
    AECDbMassElem ret = null;
    if (mt != null) {
      mt.AddObject(((AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true)));
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, false);
    } else {
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as a ushort, unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbMassElem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only this object's handle to CyneNix.AECDbMassElem_referenceModule and returns nothing.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbMassElem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdResult. Success or failure is read from
  /// that value, not from an exception.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbMassElem_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes fields through the given filer. A null filer is passed as a zero handle via getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbMassElem_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// isClosed and isPeriodic return the native bool as is.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbMassElem_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbMassElem_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Start and end parameters come back through out doubles. The OdResult shows whether those
  /// values are valid.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbMassElem_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbMassElem_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The caller supplies the point object, and the native side writes into it through its pointer.
  /// The returned OdResult reports success.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbMassElem_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbMassElem_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the parameter in and arg1 receives the point, written in place like getStartPoint.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbMassElem_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg0 is the point in and arg1 is the parameter out.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbMassElem_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// getDistAtParam and getParamAtDist convert between parameter and distance along the curve, each
  /// returning the converted value through its out double.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbMassElem_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbMassElem_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Point in, distance out. getPointAtDist below does the reverse and writes into the supplied
  /// point.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbMassElem_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbMassElem_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Fills the supplied vector with the first derivative at param.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbMassElem_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Fills the supplied plane, and planarity comes back as an out value of Teigha.TD.Planarity.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbMassElem_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The overload with extend maps to the _SWIG_0 entry and the one without it to _SWIG_1. Each
  /// writes the result into pointOnCurve.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbMassElem_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbMassElem_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Type here means the nested enum below, not System.Type, because a nested type is found before
  /// the using directive. The method hides object.GetType, but a call through a variable typed as
  /// object still returns System.Type.
  /// </summary>
  public Type GetType() {
    int ret = CyneNix.AECDbMassElem_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Type)ret;
  }

  /// <summary>
  /// The enum is passed as its int position, so eBox goes across as 2 and eFreeForm as 14.
  /// </summary>
  public void SetType(Type eType) {
    CyneNix.AECDbMassElem_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Depth, height, rise, radius and width each have a get and a set pair. Each passes a double to
  /// or from the native object unchanged, with no range check here.
  /// </summary>
  public double GetDepth() {
    double ret = CyneNix.AECDbMassElem_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDepth(double dDepth) {
    CyneNix.AECDbMassElem_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECDbMassElem_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(double dHeight) {
    CyneNix.AECDbMassElem_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRise() {
    double ret = CyneNix.AECDbMassElem_GetRise(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRise(double dRise) {
    CyneNix.AECDbMassElem_SetRise(swigCPtr, dRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRadius() {
    double ret = CyneNix.AECDbMassElem_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRadius(double dRadius) {
    CyneNix.AECDbMassElem_SetRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECDbMassElem_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(double dWidth) {
    CyneNix.AECDbMassElem_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// An object id comes back as a new wrapper around the returned pointer. Inside a transaction the
  /// transaction owns it, and the caller gets a non-owning copy.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProfile() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_GetProfile(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null id is passed as a zero handle via getCPtr.
  /// </summary>
  public void SetProfile(Teigha.TD.OdDbObjectId idProfileDef) {
    CyneNix.AECDbMassElem_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfileDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper type follows the native object. The cast to AECGeProfile throws
  /// InvalidCastException if the created wrapper is of another type.
  /// </summary>
  public AECGeProfile GetEmbeddedProfile() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_GetEmbeddedProfile(swigCPtr);
    AECGeProfile ret = null;
    if (mt != null) {
      mt.AddObject(((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)));
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing. The result can only reach the caller through cProfile, passed by pointer for
  /// the native side to fill.
  /// </summary>
  public void GetBaseProfile(Teigha.FacetModeler.Profile2D cProfile) {
    CyneNix.AECDbMassElem_GetBaseProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Always returns an owning Body wrapper and ignores any open transaction, unlike the other
  /// getters here, so the caller must dispose it.
  /// </summary>
  public Teigha.FacetModeler.Body GetBody() {
    Teigha.FacetModeler.Body ret = new Teigha.FacetModeler.Body(CyneNix.AECDbMassElem_GetBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the body by handle, and a null body becomes a zero handle.
  /// </summary>
  public void SetBody(Teigha.FacetModeler.Body rBody) {
    CyneNix.AECDbMassElem_SetBody(swigCPtr, Teigha.FacetModeler.Body.getCPtr(rBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership rule as GetProfile.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetOwnerGroup() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_GetOwnerGroup(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a block id and a style id, both passed by handle. The new object's wrapper follows the
  /// transaction rule used by cast.
  /// </summary>
  public static AECDbMassElem CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idMassElemStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbMassElem_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idMassElemStyle));
    AECDbMassElem ret = null;
    if (mt != null) {
      mt.AddObject(((AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true)));
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, false);
    } else {
      ret = (AECDbMassElem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElem), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No values are given, so they run from eArch = 0 through eFreeForm = 14. These positions are
  /// what GetType and SetType exchange as ints, so reordering or inserting members changes the
  /// meaning of stored values.
  /// </summary>
  public enum Type {
    eArch,
    eBarrelVault,
    eBox,
    eDoric,
    eCone,
    eCylinder,
    eDome,
    eGable,
    ePyramid,
    eIsoscelesTriangle,
    eRightTriangle,
    eSphere,
    eExtrusion,
    eRevolution,
    eFreeForm
  }

  /// <summary>
  /// Works on a raw pointer instead of an instance and returns the native class name string.
  /// </summary>
  protected static string getRealClassName(IntPtr __ptr__) {
    string ret = CyneNix.AECDbMassElem_getRealClassName(__ptr__);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members forward to the inherited members of the same name without change.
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
  /// <summary>
  /// vb_collisionType and vb_drawableType are virtual, unlike the other forwarders, so subclasses
  /// can override them.
  /// </summary>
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
