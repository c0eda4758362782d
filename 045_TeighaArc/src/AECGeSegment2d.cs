/*
 * Wraps a native two-dimensional segment, a line or arc between two points with a bulge, which
 * also carries an edge position, a visibility flag and an attached attribute. Every method
 * forwards the stored native handle to a CyneNix entry point and then rethrows any error left
 * pending by the native side. Construction follows the same pattern as the other wrappers: a raw
 * pointer, cast, or createObject, where an active memory transaction takes the owning wrapper and
 * the caller gets a non-owning one. The segment can be set from points, from a FacetModeler
 * Segment2D, or as a full circle. Results such as the end points come back through objects the
 * caller supplies.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

namespace  Teigha.Arc {
  public class AECGeSegment2d : AECImpObj {
    /// <summary>
    /// Pointer to the native object as this type. The base class holds the upcast pointer, and
    /// Dispose sets this one to zero.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native segment. The base class is built from
    /// the upcast pointer, not from cPtr itself.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECGeSegment2d(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeSegment2d_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECGeSegment2d obj) {
      // A null wrapper yields a zero handle, so a null segment reaches native code as a null
      // pointer.
      return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so
    /// repeated calls only reach base.Dispose. For example, disposing twice deletes once, and a
    /// non-owning wrapper never deletes.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECGeSegment2d(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

  public static AECGeSegment2d cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECGeSegment2d_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeSegment2d ret = null;
    // Under a transaction, two wrappers share one pointer: the owning one goes to the transaction
    // and the non-owning one is returned. Disposing the returned wrapper therefore does not delete
    // the native segment.
    if (mt != null) {
      mt.AddObject(ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, true));
      ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, false);
    }
    else
      ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created with ownership false, so it never deletes the native class
    // object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSegment2d_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSegment2d_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, and its managed type is left to the helper because
    // no target type is passed.
    Teigha.Core.OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeSegment2d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeSegment2d createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECGeSegment2d_createObject();
    AECGeSegment2d ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, true));
      ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, false);
    }
    else
      ret = (AECGeSegment2d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ptr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeSegment2d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECGeSegment2d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeSegment2d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int result is cast to OdResult unchecked, so values outside the enum pass through
    // unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeSegment2d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SegmentType GetType() {
    // The native enum value arrives as an int and is cast to SegmentType without validation.
    SegmentType ret = (SegmentType)CyneNix.AECGeSegment2d_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The method returns nothing, so the start point reaches the caller only through the handle of
  /// the OdGePoint2d passed in, which must already exist. GetEndPoint works the same way.
  /// </summary>
  public void GetStartPoint(Teigha.Core.OdGePoint2d ptStart) {
    CyneNix.AECGeSegment2d_GetStartPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetEndPoint(Teigha.Core.OdGePoint2d ptEnd) {
    CyneNix.AECGeSegment2d_GetEndPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBulge() {
    double ret = CyneNix.AECGeSegment2d_GetBulge(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SegmentEdgePosition GetPosition() {
    SegmentEdgePosition ret = (SegmentEdgePosition)CyneNix.AECGeSegment2d_GetPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPosition(SegmentEdgePosition ePosition) {
    // The enum is sent to native code as its int value, and GetPosition casts it back.
    CyneNix.AECGeSegment2d_SetPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsVisible() {
    bool ret = CyneNix.AECGeSegment2d_IsVisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVisible(bool bVisible) {
    CyneNix.AECGeSegment2d_SetVisible(swigCPtr, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, so a derived wrapper can report a different count. The uint result cannot be
  /// negative.
  /// </summary>
  public virtual uint GetSubsegmentCount() {
    uint ret = CyneNix.AECGeSegment2d_GetSubsegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECAttribute GetAttribute() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECGeSegment2d_GetAttribute(swigCPtr);
    AECAttribute ret = null;
    // This is the same two-wrapper pattern as createObject, but it uses the helper without a type
    // argument and then casts the result to AECAttribute.
    if (mt != null) {
      mt.AddObject(ret = (AECAttribute)Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECAttribute)Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
      ret = (AECAttribute)Helpers.odrxCreateObjectInternal(ptr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAttribute(AECAttribute pAttr) {
    // Only the attribute's native handle is passed, so a null attribute arrives as a zero pointer.
    CyneNix.AECGeSegment2d_SetAttribute(swigCPtr, AECAttribute.getCPtr(pAttr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECGeSegment2d_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Get(Teigha.FacetModeler.Segment2D cSegment) {
    // The caller's Segment2D is the destination, and data flows out of this segment into it
    // through its handle.
    CyneNix.AECGeSegment2d_Get(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(cSegment));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three Set overloads map to separate native entry points. This one takes an explicit bulge, the
  /// next passes only the two points, and the last copies a FacetModeler Segment2D.
  /// </summary>
  public void Set(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd, double dBulge) {
    CyneNix.AECGeSegment2d_Set__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd), dBulge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Set(Teigha.Core.OdGePoint2d ptStart, Teigha.Core.OdGePoint2d ptEnd) {
    // No bulge is passed here, so the curvature is whatever the native two-point overload applies.
    CyneNix.AECGeSegment2d_Set__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptStart), Teigha.Core.OdGePoint2d.getCPtr(ptEnd));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Set(Teigha.FacetModeler.Segment2D cSegment) {
    CyneNix.AECGeSegment2d_Set__SWIG_2(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(cSegment));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFullCircle(Teigha.Core.OdGePoint2d ptCenter, double dRadius, bool bClockwise) {
    // Takes a center, a radius and a winding direction instead of end points, so the result cannot
    // be described by the two-point overloads above.
    CyneNix.AECGeSegment2d_SetFullCircle(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptCenter), dRadius, bClockwise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Static and working from a raw pointer, so the native class name can be found before a
    // wrapper is chosen for that pointer.
    string ret = CyneNix.AECGeSegment2d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
