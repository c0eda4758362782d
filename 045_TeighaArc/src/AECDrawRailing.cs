/*
 * Wraps a native railing draw-cache object for managed callers. Each method passes its arguments
 * as raw handles to a CyneNix entry point, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast, which decide whether this wrapper or an
 * enclosing MemoryTransaction owns the native object. Dispose, called directly or from the
 * finalizer, deletes that object only when this wrapper owns it. Instance queries read counts,
 * rail lengths, post and baluster profiles and elevations from the native railing, while the
 * static helpers work on Contour2D values alone.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawRailing : AECDrawCache {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class receives the upcast pointer
  /// instead, so the two can differ. Dispose zeroes it, after which instance calls pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The lock belongs to this instance, so it only serialises Dispose calls on this same wrapper,
  /// such as a direct call racing the finalizer.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The native pointer is upcast before it reaches the base constructor, which also receives the
  /// ownership flag. This class keeps the original pointer so that its own entry points get the
  /// derived type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawRailing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawRailing_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so passing null to a native call sends a null pointer
  /// instead of throwing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawRailing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, which then suppresses any further finalization.
  /// </summary>
  ~AECDrawRailing() {
    Dispose();
  }
  
  public override void Dispose() {
    // The condition is checked once without the lock and again inside it, so two racing calls
    // delete the native object at most once.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // The flag is cleared before the delete call, so a re-entrant Dispose reached during
          // deletion finds nothing left to free.
          swigCMemOwn = false;
          CyneNix.delete_AECDrawRailing(swigCPtr);
        }
        // The flag is also cleared when the inner check fails, leaving the wrapper marked as not
        // owning.
        swigCMemOwn = false;
      }
    }
    // The handle is zeroed even for a non-owning wrapper. For example, an owning wrapper disposed
    // twice deletes on the first call; the second call finds a zero handle and only repeats
    // SuppressFinalize and base.Dispose.
    if (swigCPtr.Handle != IntPtr.Zero) {
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    System.GC.SuppressFinalize(this);
    // The base part is released last, after this type's handle is already gone.
    base.Dispose();
  }

  public static AECDrawRailing cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRailing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawRailing retval = null;
    // With a transaction active, two wrappers are built over the same pointer. The owning one goes
    // to the transaction and a non-owning one is returned, so disposing the returned wrapper
    // leaves deletion to the transaction. Without a transaction, the returned wrapper owns the
    // object.
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Native errors are stored rather than thrown across the boundary and are rethrown here, after
    // the wrappers above already exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned wrapper never
  /// deletes the native descriptor; isA does the same.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRailing_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRailing_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The object found for protocolClass is also wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawRailing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This uses the same ownership split as cast, applied to a newly created native railing.
  /// </summary>
  public static AECDrawRailing createObject() {
    Teigha.Core.MemoryTransaction enclosingTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawRailing_createObject();
    AECDrawRailing retval = null;
    if(enclosingTransaction != null) {
      enclosingTransaction.AddObject((AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retval = (AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      retval = (AECDrawRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The drawing context and both object ids go to the native draw routine as handles, not as
  /// copied values.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawRailing_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// UpdateFields and UpdateModelCache each call their own native entry point with no argument
  /// other than this object.
  /// </summary>
  public override void UpdateFields() {
    CyneNix.AECDrawRailing_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawRailing_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The capitalised Get count methods and the lower-case get count methods below call separate
  /// native entry points.
  /// </summary>
  public uint GetBalusterCount() {
    uint ret = CyneNix.AECDrawRailing_GetBalusterCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetFixedPostCount() {
    uint ret = CyneNix.AECDrawRailing_GetFixedPostCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetDynamicPostCount() {
    uint ret = CyneNix.AECDrawRailing_GetDynamicPostCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each rail length comes straight from the native object as a double, with no conversion on this
  /// side.
  /// </summary>
  public double GetBottomrailLength() {
    double ret = CyneNix.AECDrawRailing_GetBottomrailLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetGuardrailLength() {
    double ret = CyneNix.AECDrawRailing_GetGuardrailLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHandrailLength() {
    double ret = CyneNix.AECDrawRailing_GetHandrailLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is static and depends only on cOrigin and the two numbers. The returned Contour2D owns
  /// its native result, so disposing it frees that memory.
  /// </summary>
  public static Contour2D Extract(Contour2D cOrigin, double dParam1, double dParam2) {
    Contour2D ret = new Contour2D(CyneNix.AECDrawRailing_Extract(Contour2D.getCPtr(cOrigin), dParam1, dParam2), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// It also returns a new owning Contour2D; cOrigin is passed by handle.
  /// </summary>
  public static Contour2D BuildOffset(Contour2D cOrigin, double dOffset) {
    Contour2D ret = new Contour2D(CyneNix.AECDrawRailing_BuildOffset(Contour2D.getCPtr(cOrigin), dOffset), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The matrix is written into the caller's mResult, and the native bool is returned unchanged.
  /// </summary>
  public static bool MatrixAt(Contour2D cContour, double dDist, Teigha.Core.OdGeMatrix3d mResult) {
    bool ret = CyneNix.AECDrawRailing_MatrixAt(Contour2D.getCPtr(cContour), dDist, Teigha.Core.OdGeMatrix3d.getCPtr(mResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint getFixedPostCount() {
    uint ret = CyneNix.AECDrawRailing_getFixedPostCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller allocates cProfile, and the profile for iIndex arrives through it instead of as a
  /// return value. getDynamicPostAt and getBalusterAt use the same pattern.
  /// </summary>
  public void getFixedPostAt(uint iIndex, Profile2D cProfile) {
    CyneNix.AECDrawRailing_getFixedPostAt(swigCPtr, iIndex, Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint getDynamicPostCount() {
    uint ret = CyneNix.AECDrawRailing_getDynamicPostCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void getDynamicPostAt(uint iIndex, Profile2D cProfile) {
    CyneNix.AECDrawRailing_getDynamicPostAt(swigCPtr, iIndex, Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint getBalusterCount() {
    uint ret = CyneNix.AECDrawRailing_getBalusterCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void getBalusterAt(uint iIndex, Profile2D cProfile) {
    CyneNix.AECDrawRailing_getBalusterAt(swigCPtr, iIndex, Profile2D.getCPtr(cProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// dPosition is passed through unchanged; getElevation below also hands over cElevations by
  /// handle.
  /// </summary>
  public double getBaseElevation(double dPosition) {
    double ret = CyneNix.AECDrawRailing_getBaseElevation(swigCPtr, dPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getElevation(double dPosition, Contour2D cElevations) {
    double ret = CyneNix.AECDrawRailing_getElevation(swigCPtr, dPosition, Contour2D.getCPtr(cElevations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is static, and its results go into the caller's vector, which is reached only through its
  /// opaque handle.
  /// </summary>
  public static void getCalculatedElevantionsWithoutAnchor(Contour2D cBaseContour, double dWidth, SWIGTYPE_p_std__vectorT_double_t vElevations) {
    CyneNix.AECDrawRailing_getCalculatedElevantionsWithoutAnchor(Contour2D.getCPtr(cBaseContour), dWidth, SWIGTYPE_p_std__vectorT_double_t.getCPtr(vElevations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
