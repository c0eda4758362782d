namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;

/**
 * This class represents a two-dimensional analytic surface in 
 * three dimensional modeling space. This surface is a section 
 * of right circular cylinder.
 * 
 * The canonical construction of ACIS cylinder is:
 * a circular sectional cone with cone angle zero, along the Z-axis
 * rotate around Z-axis by 0 to 2*Pi.
 * Canonical circle has the radius R. Model space X-axis has the direction 
 * of (0, 0, -1) and Z-axis and has the direction of normal vector.
 * 
 * Thus a cylinder in 2D parameter space is expressed by Cartesian 
 * coordinate*, the left and bottem margin are situated on the
 * point (0, -Height / 2), the right and upper margin are situated 
 * on the point (2 * Pi, Height / 2). All the points in the parameter 
 * space are exact corresponding to the points in the 3D model
 * space.
 *
 * 
 * Cylinder is defined by:
 * <list type="">
 * <item><description>One 3D line... this is the <i>Axis</i> property.</description></item>
 * <item><description>One 3D projection vector on which 2D points in surface are projected to get 3D points... 
 * This is the <i>Start Direction<i> property.</description></item>
 * <item><description>Cylindrical radius.</description></item>
 * <item><description>Approximation count.</description></item>
 * </list>
 * <para></para>
 * 
 * Surface 3D point are evaluated from 2D point
 * <pre>
 * centerPt = SurfacesAxis.projectPointToLine(point3D);
 * startDir = projVector (point3D - centerPt);
 * </pre>
 */
public class CylinderSurface : RevolutionSurface {
  /// <summary>
  /// Same two-pointer pattern as Cylinder. This pointer is typed as the native cylinder surface,
  /// and the base holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker=new Object();

  /// <summary>
  /// Ownership lives in the inherited swigCMemOwn, which every base wrapper level shares.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public CylinderSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.CylinderSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(CylinderSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CylinderSurface() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete because base.Dispose reads the same field. The
            // base then only drops its handle.
            swigCMemOwn = false;
            CyneNix.delete_CylinderSurface(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after the flag is cleared, so only delete_CylinderSurface frees the native object.
    base.Dispose();
  }

  /**
   * Create a default cylinder section.
   */
  public CylinderSurface() : this(CyneNix.new_CylinderSurface__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Create a cylinder section defined by the specific axis,
   * radius and approximation count.
   */
  public CylinderSurface(Teigha.Core.OdGeLine3d lAxis, double dRadius, uint iAppriximation) : this(CyneNix.new_CylinderSurface__SWIG_1(Teigha.Core.OdGeLine3d.getCPtr(lAxis), dRadius, iAppriximation), true) {
    // No start direction is given here, so it is left to the native constructor.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Create a cylinder section defined by the specific axis,
   * the specific projecting vector, radius and approximation count.
   */
  public CylinderSurface(Teigha.Core.OdGeLine3d lAxis, Teigha.Core.OdGeVector3d vStartDirection, double dRadius, uint iAppriximation) : this(CyneNix.new_CylinderSurface__SWIG_2(Teigha.Core.OdGeLine3d.getCPtr(lAxis), Teigha.Core.OdGeVector3d.getCPtr(vStartDirection), dRadius, iAppriximation), true) {
    // Arguments are forwarded as given. Neither radius nor approximation is checked on this side.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
   * Get the radius of cylinder section
   */ 
  public double GetRadius() {
    double ret = CyneNix.CylinderSurface_GetRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Gets the approximation of the cirle that corresponds to the slice of this cylinder. 
   * \returns approximation in 16-bits packed format
   */ 
  public uint GetApproximation() {
    // Same packed format as Cylinder.approximation, returned unchanged.
    uint ret = CyneNix.CylinderSurface_GetApproximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * Get the type of this surface.
   */  
  public override SurfaceType GetType() {
    // Overrides the base's SurfaceType GetType and hides Object.GetType. Through an object
    // reference, the runtime type is returned.
    int ret = CyneNix.CylinderSurface_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SurfaceType)ret;
  }
  
  /**
  * Reads the surface from a byte stream.
  *
  * <param>pBuffer</param>
  */
  public override void Read(Teigha.Core.OdStreamBuf pBuffer) { 
    // Overwrites this native object's state from the stream. The wrapper and its ownership stay
    // unchanged.
    CyneNix.CylinderSurface_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /**
  * Writes the surface to a byte stream.
  *
  * <param>pBuffer</param>
  */  
  public override void Write(Teigha.Core.OdStreamBuf pBuffer) { 
    // Dispatches to the cylinder-surface writer, not the base one, even when called through a base
    // reference.
    CyneNix.CylinderSurface_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
