namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  The &lt;tt&gt;Intersection&lt;/tt&gt; class contains information about contours intersections.
/// </summary>
public class Intersection : IDisposable {
  /// <summary>
  /// Native intersection record. A derived wrapper hands this field an upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so that IntersectionWithIDs can clear it before this class disposes. This stops the
  /// base from deleting the object a second time.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Guards deletion between Dispose and the finalizer. It is private, so a derived class needs its
  /// own lock.
  /// </summary>
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Intersection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Intersection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Intersection() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // Ownership is dropped before the delete, so a repeated or concurrent Dispose cannot
            // free the record twice.
            CyneNix.delete_Intersection(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

/*********************/
/**** Intersection ***/
/*********************/
  /// <summary>
  /// Constructor
  /// </summary>
  public Intersection() : this(CyneNix.new_Intersection__SWIG_0(), true) {
    // Native errors are held as pending and rethrown here once the native constructor returns.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor
  /// </summary>
  public Intersection(Teigha.Core.OdGePoint2d rPt, double dPA, double dPB, Intersection.Types eIT) : this(CyneNix.new_Intersection__SWIG_1(Teigha.Core.OdGePoint2d.getCPtr(rPt), dPA, dPB, (int)eIT), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor (type: Any)
  /// </summary>
  public Intersection(Teigha.Core.OdGePoint2d rPt, double dPA, double dPB) : this(CyneNix.new_Intersection__SWIG_2(Teigha.Core.OdGePoint2d.getCPtr(rPt), dPA, dPB), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor (type: Any, contours: input)
  /// </summary>
  public Intersection(Teigha.Core.OdGePoint2d rPt, double dPA) : this(CyneNix.new_Intersection__SWIG_3(Teigha.Core.OdGePoint2d.getCPtr(rPt), dPA), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor (type: Any, contours: input, point: input)
  /// </summary>
  public Intersection(Teigha.Core.OdGePoint2d rPt) : this(CyneNix.new_Intersection__SWIG_4(Teigha.Core.OdGePoint2d.getCPtr(rPt)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is helper method for swap parameters of intersections
  /// </summary>
  /// <returns>
  /// Return intersection instance with swapped parameters
  /// </returns>
  public Intersection swapParams() {
    // The result wrapper is created without ownership, so disposing it never deletes the native
    // result, unlike wrappers from the constructors.
    Intersection ret = new Intersection(CyneNix.Intersection_swapParams(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is less function for sorting array of intersections by first contour parameter
  /// </summary>
  /// <returns>
  /// First parameter less second one
  /// </returns>
  public static bool lessParamA(Intersection rI1, Intersection rI2) {
    // Strict less-than on contour A parameters. It returns a bool, so sorting needs an adapter to
    // a -1/0/1 Comparison.
    bool ret = CyneNix.Intersection_lessParamA(Intersection.getCPtr(rI1), Intersection.getCPtr(rI2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is less function for sorting array of intersections by second contour parameter
  /// </summary>
  /// <returns>
  /// First parameter less second one
  /// </returns>
  public static bool lessParamB(Intersection rI1, Intersection rI2) {
    // Same as lessParamA but on contour B parameters.
    bool ret = CyneNix.Intersection_lessParamB(Intersection.getCPtr(rI1), Intersection.getCPtr(rI2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point instance
  /// </summary>
  public Teigha.Core.OdGePoint2d ptPoint {
    get {
      IntPtr cPtr = CyneNix.Intersection_ptPoint_get(swigCPtr);
      // The point wraps the native member without ownership, so disposing it never frees it. A
      // zero native pointer gives null.
      Teigha.Core.OdGePoint2d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
    set {
      // The value is passed as its native pointer, and a null value passes a zero handle.
      CyneNix.Intersection_ptPoint_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
  }

  /// <summary>
  /// Contour A intersection parameter
  /// </summary>
  public double dParamA {
    set {
      CyneNix.Intersection_dParamA_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      // Reads the native field on every access. Nothing is cached on the managed side.
      double ret = CyneNix.Intersection_dParamA_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Contour B intersection parameter
  /// </summary>
  public double dParamB {
    set {
      CyneNix.Intersection_dParamB_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      double ret = CyneNix.Intersection_dParamB_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Intersection type
  /// </summary>
  public Intersection.Types eType {
    set {
      // The raw int of the enum is stored, so Types numbering must match the native enum.
      CyneNix.Intersection_eType_set(swigCPtr, (int)value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      // Cast without a range check, so an unexpected native int yields an undefined Types value.
      Intersection.Types ret = (Intersection.Types)CyneNix.Intersection_eType_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

/// <summary>
/// Enumeration of intersection type
/// </summary>
  public enum Types {
    /// <summary>Point is empty </summary>
    eitNone = 0,
    /// <summary>Any type </summary>
    eitAny = 1,
    /// <summary>Cross type </summary>
    eitCrossing = 2,
    /// <summary>Touch type </summary>
    eitTouch = 3
  }

}

}
