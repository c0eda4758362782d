/*
 * Wraps a native selection-callback object for segments, with the same construction, ownership and
 * disposal rules as Select_Geometry. A subclass override of select_segment is connected at
 * construction, so native code calls it with a managed rendition and HIC_Segment_Info; the base
 * method calls native code through one of two entries depending on the instance's exact type.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class Select_Segment : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, keeping the wrapper alive until each
  /// native call returns.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Select_Segment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Select_Segment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ensures an owned native object is deleted even when Dispose is never called.
  /// </summary>
  ~Select_Segment() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Select_Segment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Select_Segment(int key, string name, byte[] data) : this(HICSPINVOKE.new_Select_Segment__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Select_Segment(int key, string name) : this(HICSPINVOKE.new_Select_Segment__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void select_segment(HIC_Rendition nr, HIC_Segment_Info si) {
    // Exact Select_Segment instances use the ordinary entry; every subclass instance uses
    // SwigExplicitSelect_Segment, including when an override calls base.select_segment.
    if (GetType() == typeof(Select_Segment))
      HICSPINVOKE.Select_Segment_select_segment(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
    else
      HICSPINVOKE.Select_Segment_select_segmentSwigExplicitSelect_Segment(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Segment_Info.getCPtr(si));
  }

  public string GetName() {
    return HICSPINVOKE.Select_Segment_GetName(swigCPtr);
  }

  public delegate void SwigDelegateSelect_Segment_0(IntPtr nr, IntPtr si);

  private SwigDelegateSelect_Segment_0 swigDelegate0;

  /// <summary>
  /// Registers the delegate only if a subclass declares select_segment; the field holding it keeps
  /// it reachable.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("select_segment", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSelect_Segment_0(SwigDirectorselect_segment);
    HICSPINVOKE.Select_Segment_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Returns true only when the found select_segment is declared in a class derived from
  /// Select_Segment.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Select_Segment));
  }

  /// <summary>
  /// Wraps non-zero pointers without ownership and turns zero pointers into null.
  /// </summary>
  private void SwigDirectorselect_segment(IntPtr nr, IntPtr si) {
    select_segment((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (si == IntPtr.Zero) ? null : new HIC_Segment_Info(si, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Segment_Info) };
}

}
