/*
 * Exposes a native 3D profile to C# through Profile3D, a wrapper over Profile2D that keeps its own
 * pointer alongside the upcast pointer given to the base. Each constructor obtains a new native
 * object from a CyneNix factory, takes ownership of it, and then rethrows any exception CyneNix
 * reports as pending. Every method forwards its arguments as HandleRefs in the same way. Dispose
 * and the finalizer release the native object once, under a per-instance lock, before chaining to
 * Profile2D. A second class holds a native member pointer as a string.
 */
namespace Teigha.FacetModeler
{
using Teigha.Arc;

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class Profile3D : Profile2D {
  /// <summary>
  /// Pointer to the Profile3D itself; the base receives a separate value computed by
  /// CyneNix.Profile3D_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock, so it only serializes Dispose calls on the same object, such as the
  /// finalizer racing an explicit Dispose.
  /// </summary>
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public Profile3D(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.Profile3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Profile3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~Profile3D() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is checked again inside the lock and cleared before the delete call, so of
          // two concurrent callers only the first reaches CyneNix.delete_Profile3D.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Profile3D(swigCPtr);
          }
        }
		swigCMemOwn = false;
      }
      // Zeroing the handle makes every later Dispose skip straight to SuppressFinalize and the
      // base call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }public Profile3D() : this(CyneNix.new_Profile3D__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go through getCPtr, so a null profile, matrix, vector or plane reaches native code
  /// as a null pointer.
  /// </summary>
  public Profile3D(Profile2D cFrom2d) : this(CyneNix.new_Profile3D__SWIG_1(Profile2D.getCPtr(cFrom2d)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Profile2D cFrom2d, Teigha.Core.OdGeMatrix3d mMatrix) : this(CyneNix.new_Profile3D__SWIG_2(Profile2D.getCPtr(cFrom2d), Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Profile2D cFrom2d, Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) : this(CyneNix.new_Profile3D__SWIG_3(Profile2D.getCPtr(cFrom2d), Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Profile2D cFrom2d, Teigha.Core.OdGePlane rPlane) : this(CyneNix.new_Profile3D__SWIG_4(Profile2D.getCPtr(cFrom2d), Teigha.Core.OdGePlane.getCPtr(rPlane)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Teigha.Core.OdGeMatrix3d mMatrix) : this(CyneNix.new_Profile3D__SWIG_5(Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis, Teigha.Core.OdGePoint3d ptOrigin) : this(CyneNix.new_Profile3D__SWIG_6(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis), Teigha.Core.OdGePoint3d.getCPtr(ptOrigin)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Teigha.Core.OdGeVector3d vXAxis, Teigha.Core.OdGeVector3d vYAxis) : this(CyneNix.new_Profile3D__SWIG_7(Teigha.Core.OdGeVector3d.getCPtr(vXAxis), Teigha.Core.OdGeVector3d.getCPtr(vYAxis)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Profile3D(Teigha.Core.OdGePlane pPlane) : this(CyneNix.new_Profile3D__SWIG_8(Teigha.Core.OdGePlane.getCPtr(pPlane)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result code is cast to Result; this overload also returns the DeviationParams
  /// filled in by the native call.
  /// </summary>
  public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix, out DeviationParams devDeviation) {
    Result ret = (Result)CyneNix.Profile3D_transformBy__SWIG_0(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix), out devDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result transformBy(Teigha.Core.OdGeMatrix2d mMatrix) {
    Result ret = (Result)CyneNix.Profile3D_transformBy__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix2d.getCPtr(mMatrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Result transformBy(Teigha.Core.OdGeMatrix3d mMatrix) {
    Result ret = (Result)CyneNix.Profile3D_transformBy__SWIG_2(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mMatrix));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void swap(Profile2D rAnother) {
    CyneNix.Profile3D_swap__SWIG_0(swigCPtr, Profile2D.getCPtr(rAnother));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void swap(Profile3D rAnother) {
    CyneNix.Profile3D_swap__SWIG_1(swigCPtr, Profile3D.getCPtr(rAnother));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned Profile2D is built with cMemoryOwn false, so it is not given ownership of the
  /// pointer obtained from this profile.
  /// </summary>
  public Profile2D as2d() {
    Profile2D ret = new Profile2D(CyneNix.Profile3D_as2d__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Holds a native member-function pointer as a string rather than an IntPtr; it offers only
/// construction and retrieval.
/// </summary>
public class SWIGTYPE_m_AECSpaceCalculator__f_r_q_const__AECSpaceRegen__BoundingEnt_q_const__bool_r_FacetModeler__Segment2D_r_OdSmartPtr__AECDbSpace___r_OdSmartPtr__AECDbSpace____void {
  private string swigCMemberPtr;
  internal SWIGTYPE_m_AECSpaceCalculator__f_r_q_const__AECSpaceRegen__BoundingEnt_q_const__bool_r_FacetModeler__Segment2D_r_OdSmartPtr__AECDbSpace___r_OdSmartPtr__AECDbSpace____void(string cMemberPtr, bool futureUse) {
    swigCMemberPtr = cMemberPtr;
  }

  protected SWIGTYPE_m_AECSpaceCalculator__f_r_q_const__AECSpaceRegen__BoundingEnt_q_const__bool_r_FacetModeler__Segment2D_r_OdSmartPtr__AECDbSpace___r_OdSmartPtr__AECDbSpace____void() {
    swigCMemberPtr = null;
  }

  /// <summary>
  /// Unlike getCPtr, this has no null case: obj must be non-null, or the field access throws
  /// NullReferenceException.
  /// </summary>
  internal static string getCMemberPtr(SWIGTYPE_m_AECSpaceCalculator__f_r_q_const__AECSpaceRegen__BoundingEnt_q_const__bool_r_FacetModeler__Segment2D_r_OdSmartPtr__AECDbSpace___r_OdSmartPtr__AECDbSpace____void obj) {
    return obj.swigCMemberPtr;
  }
}
}
