namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;

public class Cylinder : Revolution {
  /// <summary>
  /// Holds the pointer typed as the native cylinder. The base keeps the upcast pointer, which need
  /// not have the same address.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker=new Object();

  /// <summary>
  /// The ownership flag goes to the base, so all wrapper levels share one swigCMemOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Cylinder(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.Cylinder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Cylinder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cylinder() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The shared flag is cleared first, so base.Dispose below only zeroes its handle and
            // never deletes the object again.
            swigCMemOwn = false;
            CyneNix.delete_Cylinder(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Must stay after the delete, because the base has to run with the flag already false.
    base.Dispose();
  }

  /**
  * Create ACIS Cylinder object.
  * 
  * <param>axis</param>
  * <param>the center axis.</param>
  * <param>startDir</param>
  * <param>the vector points to the random direction of X, see the formula 
  * (1.1)in <see> CylinderSurface</see> class overview for more details. If this
  * parameter is omitted, an arbitrary direction of X is calculated for this
  * surface.</param>
  * <param>radius</param>
  * <param>approx</param>
  */ 
  public Cylinder(Teigha.Core.OdGeLine3d axis, Teigha.Core.OdGeVector3d startDir, double dRadius, uint approx) : this(CyneNix.new_Cylinder(Teigha.Core.OdGeLine3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(startDir), dRadius, approx), true) {
    // The wrapper already exists when this throws, so its finalizer still runs on whatever pointer
    // came back.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
  * Get the type of this surface.
  */ 
  public virtual SurfaceType type() {
    int ret = CyneNix.Cylinder_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (SurfaceType)ret;
  }

  /**
  * Get the radius of Cylinder object. 
  */ 
  public double radius() {
    double ret = CyneNix.Cylinder_radius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
  * Gets the approximation of the cirle that corresponds to the slice of this cylinder.
  * <returns>approximation in 16-bits packed format</returns>
  */ 
  public uint approximation() {
    // The packed value is passed through as is.
    uint ret = CyneNix.Cylinder_approximation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeVector3d normal(SWIGTYPE_p_Vertex atV, Face atF) {
    // The vector wrapper owns its native copy and frees it on dispose.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Cylinder_normal(swigCPtr, SWIGTYPE_p_Vertex.getCPtr(atV), Face.getCPtr(atF)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void transform(Teigha.Core.OdGeMatrix3d x) { 
    CyneNix.Cylinder_transform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override int compare(Surface pOther, double eps) {
    int ret = CyneNix.Cylinder_compare(swigCPtr, Surface.getCPtr(pOther), eps);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Surface copy(SWIGTYPE_p_FacetModeler__Body to) {
    IntPtr cPtr = CyneNix.Cylinder_copy(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(to));
    // The copy is wrapped as a non-owning base Surface, so disposing it never frees the native
    // copy. A zero pointer gives null.
    Surface ret = (cPtr == IntPtr.Zero) ? null : new Surface(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
