/*
 * Holds a managed handle to a native boundary entity and reports its kind, its entity reference
 * and its 2D profile geometry. Wrappers made by the constructors own their native objects. Assign,
 * the accessors and kNull return non-owning wrappers. Dispose, called directly or from the
 * finalizer, deletes the native object only when the wrapper owns it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class BoundingEnt : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared just before the native delete so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BoundingEnt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BoundingEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BoundingEnt() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_BoundingEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// GetType casts the native int straight to this enum. An int outside 0 to 5 becomes an unnamed
  /// enum value rather than ebtInvalid.
  /// </summary>
  public enum BoundaryType {
    ebtInvalid,
    ebtWall,
    ebtCurtainWall,
    ebtDoor,
    ebtLines,
    ebtOther
  }

  public BoundingEnt() : this(CyneNix.new_BoundingEnt__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public BoundingEnt(BoundingEnt rBEnt) : this(CyneNix.new_BoundingEnt__SWIG_1(BoundingEnt.getCPtr(rBEnt)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public BoundingEnt Assign(BoundingEnt rBEnt) {
    // The result of the native assignment is wrapped without ownership.
    BoundingEnt ret = new BoundingEnt(CyneNix.BoundingEnt_Assign(swigCPtr, BoundingEnt.getCPtr(rBEnt)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object whether it is empty, which is separate from a null managed reference.
  /// </summary>
  public bool IsNull() {
    bool ret = CyneNix.BoundingEnt_IsNull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides Object.GetType. On a BoundingEnt variable this returns the boundary kind, but through an
  /// object reference the runtime Type is returned.
  /// </summary>
  public BoundaryType GetType() {
    int ret = CyneNix.BoundingEnt_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (BoundaryType)ret;
  }

  public EntityReference GetEntRef() {
    // Non-owning wrapper, so disposing it does not delete the native entity reference.
    EntityReference ret = new EntityReference(CyneNix.BoundingEnt_GetEntRef(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.FacetModeler.Profile2D GetGeometry() {
    // Non-owning wrapper around the native profile geometry.
    Teigha.FacetModeler.Profile2D ret = new Teigha.FacetModeler.Profile2D(CyneNix.BoundingEnt_GetGeometry(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static BoundingEnt kNull {
    get {
      IntPtr cPtr = CyneNix.BoundingEnt_kNull_get();
      // A zero native pointer gives null. Any wrapper returned does not own the shared native
      // value.
      BoundingEnt ret = (cPtr == IntPtr.Zero) ? null : new BoundingEnt(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
