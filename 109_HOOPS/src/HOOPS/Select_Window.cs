/*
 * Wraps a native selection-callback object for windows, sharing the construction, ownership and
 * disposal rules of Select_Geometry. The window argument arrives as an HIC_Geometry. A subclass
 * override of select_window is hooked to native code when constructed, while the base method
 * forwards through one of two native entries chosen by exact type.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class Select_Window : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Select_Window(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Select_Window obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Select_Window() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only if owned, clearing ownership first, then zeroes the handle;
  /// later calls do nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Select_Window(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Select_Window(int key, string name, byte[] data) : this(HICSPINVOKE.new_Select_Window__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Select_Window(int key, string name) : this(HICSPINVOKE.new_Select_Window__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  public virtual void select_window(HIC_Rendition nr, HIC_Geometry wi) {
    // Only an exact Select_Window instance takes the ordinary entry; subclass instances, even when
    // calling base.select_window from an override, take SwigExplicitSelect_Window.
    if (GetType() == typeof(Select_Window))
      HICSPINVOKE.Select_Window_select_window(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(wi));
    else
      HICSPINVOKE.Select_Window_select_windowSwigExplicitSelect_Window(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Geometry.getCPtr(wi));
  }

  public string GetName() {
    return HICSPINVOKE.Select_Window_GetName(swigCPtr);
  }

  public delegate void SwigDelegateSelect_Window_0(IntPtr nr, IntPtr wi);

  private SwigDelegateSelect_Window_0 swigDelegate0;

  /// <summary>
  /// Constructors call this after swigCPtr is set; without an override in a subclass, a null
  /// delegate is passed.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("select_window", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSelect_Window_0(SwigDirectorselect_window);
    HICSPINVOKE.Select_Window_director_connect(swigCPtr, swigDelegate0);
  }

  /// <summary>
  /// Matches select_window by its exact managed parameter types and checks whether a derived class
  /// declares it.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null).DeclaringType.IsSubclassOf(typeof(Select_Window));
  }

  /// <summary>
  /// wi is wrapped as HIC_Geometry with ownership false; a zero pointer yields null, as does a zero
  /// nr.
  /// </summary>
  private void SwigDirectorselect_window(IntPtr nr, IntPtr wi) {
    select_window((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (wi == IntPtr.Zero) ? null : new HIC_Geometry(wi, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Geometry) };
}

}
