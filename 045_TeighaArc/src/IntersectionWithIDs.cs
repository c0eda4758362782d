namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  The &lt;tt&gt;IntersectionWithIDs&lt;/tt&gt; class contains information about contours intersections (with ID of contours)
/// </summary>
public class IntersectionWithIDs : Intersection {
  /// <summary>
  /// Kept apart from the base handle. The base holds the upcast pointer and this field holds the
  /// derived one, and the two may differ.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A separate lock from the base's private locker. The two Dispose methods never share a lock.
  /// </summary>
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public IntersectionWithIDs(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.IntersectionWithIDs_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor already stored cMemoryOwn in the inherited swigCMemOwn. Only the
    // derived pointer is kept here.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(IntersectionWithIDs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntersectionWithIDs() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing the inherited flag first makes base.Dispose skip its own delete. The record
            // is then freed only once, through the derived destructor.
            swigCMemOwn = false;
            CyneNix.delete_IntersectionWithIDs(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Must run after the flag is cleared. It then only zeroes the base handle and suppresses
    // finalization.
    base.Dispose();
  }

/************************/
/*** IntersectionWithIDs **/
/************************/
  /// <summary>
  /// Constructor
  /// </summary>
  public IntersectionWithIDs() : this(CyneNix.new_IntersectionWithIDs__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor
  /// </summary>
  public IntersectionWithIDs(Intersection rI, uint uIDA, uint uIDB) : this(CyneNix.new_IntersectionWithIDs__SWIG_1(Intersection.getCPtr(rI), uIDA, uIDB), true) {
    // rI is passed by its base handle, and a null rI becomes a zero handle.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor
  /// </summary>
  public IntersectionWithIDs(Teigha.Core.OdGePoint2d rPt, uint uIDA, double dPA, uint uIDB, double dPB, Intersection.Types eIT) : this(CyneNix.new_IntersectionWithIDs__SWIG_2(Teigha.Core.OdGePoint2d.getCPtr(rPt), uIDA, dPA, uIDB, dPB, (int)eIT), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Constructor
  /// </summary>
  public IntersectionWithIDs(Teigha.Core.OdGePoint2d rPt, uint uIDA, double dPA, uint uIDB, double dPB) : this(CyneNix.new_IntersectionWithIDs__SWIG_3(Teigha.Core.OdGePoint2d.getCPtr(rPt), uIDA, dPA, uIDB, dPB), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is helper method for swap parameters of intersections and contours identificators
  /// </summary>
  /// <returns>
  /// Return intersection instance with swapped parameters and contours identificators
  /// </returns>
  public new IntersectionWithIDs swapParams() {
    // The new modifier hides the base method. A call through an Intersection reference runs the
    // base version and returns a plain Intersection. The result does not own its native object.
    IntersectionWithIDs ret = new IntersectionWithIDs(CyneNix.IntersectionWithIDs_swapParams(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is less function for sorting array of intersections with contorus identificators by first contour parameter
  /// </summary>
  /// <returns>
  /// First parameter less second one
  /// </returns>
  public static bool lessIDParamA(IntersectionWithIDs rI1, IntersectionWithIDs rI2) {
    // Uses the derived handles, so it accepts only IntersectionWithIDs. It returns a bool
    // less-than, not a Comparison.
    bool ret = CyneNix.IntersectionWithIDs_lessIDParamA(IntersectionWithIDs.getCPtr(rI1), IntersectionWithIDs.getCPtr(rI2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is less function for sorting array of intersections with contorus identificators by second contour parameter
  /// </summary>
  /// <returns>
  /// First parameter less second one
  /// </returns>
  public static bool lessIDParamB(IntersectionWithIDs rI1, IntersectionWithIDs rI2) {
    // Same as lessIDParamA but keyed on contour B.
    bool ret = CyneNix.IntersectionWithIDs_lessIDParamB(IntersectionWithIDs.getCPtr(rI1), IntersectionWithIDs.getCPtr(rI2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Contour A identificator
  /// </summary>
  public uint uContourA {
    set {
      // Contour identifiers are unsigned 32-bit on both sides, and no range check is done here.
      CyneNix.IntersectionWithIDs_uContourA_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = CyneNix.IntersectionWithIDs_uContourA_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Contour B identificator
  /// </summary>
  public uint uContourB {
    set {
      CyneNix.IntersectionWithIDs_uContourB_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = CyneNix.IntersectionWithIDs_uContourB_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
