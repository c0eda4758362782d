/*
 * Wraps a native selection-callback object for geometry. Public constructors create and own the
 * native object and register a delegate when a subclass overrides select_geometry, so native code
 * can reach that override with the rendition and geometry wrapped as managed objects. The base
 * select_geometry chooses between two native entries by the instance's exact type. Dispose deletes
 * the native object only when owned.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class Select_Geometry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Select_Geometry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, letting callers pass a missing wrapper as a null native pointer.
  /// </summary>
  internal static HandleRef getCPtr(Select_Geometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Select_Geometry() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes explicit Dispose against the finalizer; the zero check makes repeats
  /// harmless.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Select_Geometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Select_Geometry(int key, string name, byte[] data) : this(HICSPINVOKE.new_Select_Geometry__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Select_Geometry(int key, string name) : this(HICSPINVOKE.new_Select_Geometry__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void select_geometry(HIC_Rendition nr, HIC_Geometry geo) {
    // A plain Select_Geometry uses the ordinary native entry; any subclass instance, including an
    // override calling base.select_geometry, goes through the SwigExplicitSelect_Geometry entry
    // instead.
    if (GetType() == typeof(Select_Geometry))
      HICSPINVOKE.Select_Geometry_select_geometry(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
    else
      HICSPINVOKE.Select_Geometry_select_geometrySwigExplicitSelect_Geometry(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(geo));
  }

  public string GetName() {
    return HICSPINVOKE.Select_Geometry_GetName(swigCPtr);
  }

  public delegate void SwigDelegateSelect_Geometry_0(IntPtr nr, IntPtr geo);

  private SwigDelegateSelect_Geometry_0 swigDelegate0;

  /// <summary>
  /// Needs swigCPtr already set, which the chained constructor guarantees; null is registered when
  /// no override exists.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("select_geometry", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSelect_Geometry_0(SwigDirectorselect_geometry);
    HICSPINVOKE.Select_Geometry_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Select_Geometry));
  }

  /// <summary>
  /// Zero pointers become null; non-zero ones get wrappers with ownership false, so these wrappers
  /// are not marked as owners.
  /// </summary>
  private void SwigDirectorselect_geometry(IntPtr nr, IntPtr geo) {
    select_geometry((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (geo == IntPtr.Zero) ? null : new HIC_Geometry(geo, false));
  }

  /// <summary>
  /// Parameter types used to find an override; they must match select_geometry's managed signature
  /// exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}

}
