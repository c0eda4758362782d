/*
 * Wraps four native callback objects so that managed code can create them, pass them to native
 * calls, and override their one callback method in a subclass. Each class holds a handle to its
 * native object and an ownership flag. A public constructor creates the native object and takes
 * ownership. It then registers a delegate with the native side, but only when the runtime type
 * overrides the callback. Native code calls back through that delegate, which wraps the raw
 * pointers in non-owning wrappers and dispatches to the virtual method, while Dispose or the
 * finalizer deletes an owned native object at most once.
 */
using System;
using System.Runtime.InteropServices;

public class Draw_Window : IDisposable {
  /// <summary>
  /// Handle to the native object. HandleRef keeps this wrapper reachable during each native call
  /// that receives it, and the handle becomes zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Wrappers built around pointers handed in by
  /// native callbacks pass false, so they never delete those objects.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Stays null unless a subclass overrides draw_window. Holding the delegate in a field keeps it
  /// from being collected while native code keeps its function pointer.
  /// </summary>
  private SwigDelegateDraw_Window_0 swigDelegate0;

  internal Draw_Window(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper reaches native code as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(Draw_Window obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes an owned native object if Dispose was never called.
  /// </summary>
  ~Draw_Window() {
    Dispose();
  }

  public virtual void Dispose() {
    // Clearing swigCMemOwn before the delete, and zeroing the handle afterwards, make any later
    // call do nothing further, including the finalizer after an explicit Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_Window(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer is dropped after the first
      // Dispose.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor stores the new native pointer and ownership before SwigDirectorConnect
  /// runs, because connecting passes swigCPtr.
  /// </summary>
  public Draw_Window(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_Window__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Draw_Window(int key, string name) : this(HICSPINVOKE.new_Draw_Window__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// An instance whose runtime type is exactly Draw_Window uses the first native entry. A subclass
  /// reaching here, for example through base.draw_window from its override, uses the second entry
  /// instead.
  /// </summary>
  public virtual void draw_window(HIC_Rendition nr, HIC_Int_Rectangle extent) {
    if (GetType() == typeof(Draw_Window))
      HICSPINVOKE.Draw_Window_draw_window(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent));
    else
      HICSPINVOKE.Draw_Window_draw_windowSwigExplicitDraw_Window(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent));
  }

  public string GetName() {
    return HICSPINVOKE.Draw_Window_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // With no override the delegate stays null and null is passed on connect, so native code gets
    // no managed callback for this object.
    if (SwigDerivedClassHasMethod("draw_window", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_Window_0(SwigDirectordraw_window);
    HICSPINVOKE.Draw_Window_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Looking up the runtime type with the exact parameter types returns the most derived
    // declaration of that signature, and it will not match an overload with other parameters.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // IsSubclassOf is false for Draw_Window itself, so a method declared only on the base yields
    // false. Example: a class MyDraw : Draw_Window that overrides draw_window gives DeclaringType
    // MyDraw, so the result is true.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_Window));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Zero pointers from native code become null arguments. Other pointers are wrapped with
  /// ownership false, so disposing these wrappers leaves the native objects intact.
  /// </summary>
  private void SwigDirectordraw_window(IntPtr nr, IntPtr extent) {
    draw_window((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (extent == IntPtr.Zero) ? null : new HIC_Int_Rectangle(extent, false));
  }

  /// <summary>
  /// Must list draw_window's parameter types in the same order for the override lookup to find it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Int_Rectangle) };

  /// <summary>
  /// Signature native code calls back through; both arguments arrive as raw pointers.
  /// </summary>
  public delegate void SwigDelegateDraw_Window_0(IntPtr nr, IntPtr extent);
}

public class Draw_Window_Frame : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Same ownership rule as in Draw_Window: only wrappers made by the public constructors start
  /// with true.
  /// </summary>
  protected bool swigCMemOwn;
  private SwigDelegateDraw_Window_Frame_0 swigDelegate0;

  internal Draw_Window_Frame(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Draw_Window_Frame obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Draw_Window_Frame() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Draw_Window_Frame(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Draw_Window_Frame(int key, string name, byte[] data) : this(HICSPINVOKE.new_Draw_Window_Frame__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Both constructors create the native object through different native entries, the first also
  /// passing the byte array, and then connect the director the same way.
  /// </summary>
  public Draw_Window_Frame(int key, string name) : this(HICSPINVOKE.new_Draw_Window_Frame__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// calculate_only goes unchanged to whichever native entry is chosen. Null rectangles travel as
  /// zero pointers through getCPtr.
  /// </summary>
  public virtual void draw_window_frame(HIC_Rendition nr, HIC_Int_Rectangle extent, HIC_Int_Rectangle frame, bool calculate_only) {
    if (GetType() == typeof(Draw_Window_Frame))
      HICSPINVOKE.Draw_Window_Frame_draw_window_frame(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent), HIC_Int_Rectangle.getCPtr(frame), calculate_only);
    else
      HICSPINVOKE.Draw_Window_Frame_draw_window_frameSwigExplicitDraw_Window_Frame(swigCPtr, HIC_Rendition.getCPtr(nr), HIC_Int_Rectangle.getCPtr(extent), HIC_Int_Rectangle.getCPtr(frame), calculate_only);
  }

  public string GetName() {
    return HICSPINVOKE.Draw_Window_Frame_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    // The delegate is created only when draw_window_frame is overridden with all four parameter
    // types.
    if (SwigDerivedClassHasMethod("draw_window_frame", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateDraw_Window_Frame_0(SwigDirectordraw_window_frame);
    HICSPINVOKE.Draw_Window_Frame_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Draw_Window_Frame));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each of the three pointers is checked separately, so any one can arrive as null while the
  /// others are wrapped.
  /// </summary>
  private void SwigDirectordraw_window_frame(IntPtr nr, IntPtr extent, IntPtr frame, bool calculate_only) {
    draw_window_frame((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), (extent == IntPtr.Zero) ? null : new HIC_Int_Rectangle(extent, false), (frame == IntPtr.Zero) ? null : new HIC_Int_Rectangle(frame, false), calculate_only);
  }

  /// <summary>
  /// Four entries in the order of draw_window_frame, including bool for calculate_only, which is
  /// passed by value rather than as a pointer.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(HIC_Int_Rectangle), typeof(HIC_Int_Rectangle), typeof(bool) };

  public delegate void SwigDelegateDraw_Window_Frame_0(IntPtr nr, IntPtr extent, IntPtr frame, bool calculate_only);
}

public class Exit_Update : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Kept alive in this field for as long as native code may call exit_update on this object.
  /// </summary>
  private SwigDelegateExit_Update_0 swigDelegate0;

  internal Exit_Update(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Exit_Update obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Exit_Update() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only a non-zero handle is released. A wrapper built with ownership false just drops its
      // handle here.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Exit_Update(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Exit_Update(int key, string name, byte[] data) : this(HICSPINVOKE.new_Exit_Update__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Exit_Update(int key, string name) : this(HICSPINVOKE.new_Exit_Update__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Takes only the rendition. The call splits between the two native entries by runtime type, as
  /// in the other classes.
  /// </summary>
  public virtual void exit_update(HIC_Rendition nr) {
    if (GetType() == typeof(Exit_Update))
      HICSPINVOKE.Exit_Update_exit_update(swigCPtr, HIC_Rendition.getCPtr(nr));
    else
      HICSPINVOKE.Exit_Update_exit_updateSwigExplicitExit_Update(swigCPtr, HIC_Rendition.getCPtr(nr));
  }

  public string GetName() {
    return HICSPINVOKE.Exit_Update_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("exit_update", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateExit_Update_0(SwigDirectorexit_update);
    HICSPINVOKE.Exit_Update_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Returns true only when exit_update is declared in a class below Exit_Update.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Exit_Update));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero rendition pointer reaches the override as null.
  /// </summary>
  private void SwigDirectorexit_update(IntPtr nr) {
    exit_update((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition) };

  public delegate void SwigDelegateExit_Update_0(IntPtr nr);
}

public class Finish_Picture : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Null unless finish_picture is overridden, and otherwise holds the connected callback.
  /// </summary>
  private SwigDelegateFinish_Picture_0 swigDelegate0;

  internal Finish_Picture(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Finish_Picture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Finish_Picture() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Reached only while the wrapper still owns the native object. The flag was cleared just
          // before, so no later call repeats this delete.
          HICSPINVOKE.delete_Finish_Picture(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Finish_Picture(int key, string name, byte[] data) : this(HICSPINVOKE.new_Finish_Picture__SWIG_0(key, name, data), true) {
    SwigDirectorConnect();
  }

  public Finish_Picture(int key, string name) : this(HICSPINVOKE.new_Finish_Picture__SWIG_1(key, name), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// swap_buffers is forwarded as given to the selected native entry.
  /// </summary>
  public virtual void finish_picture(HIC_Rendition nr, bool swap_buffers) {
    if (GetType() == typeof(Finish_Picture))
      HICSPINVOKE.Finish_Picture_finish_picture(swigCPtr, HIC_Rendition.getCPtr(nr), swap_buffers);
    else
      HICSPINVOKE.Finish_Picture_finish_pictureSwigExplicitFinish_Picture(swigCPtr, HIC_Rendition.getCPtr(nr), swap_buffers);
  }

  public string GetName() {
    return HICSPINVOKE.Finish_Picture_GetName(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("finish_picture", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFinish_Picture_0(SwigDirectorfinish_picture);
    HICSPINVOKE.Finish_Picture_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Finish_Picture));
    return hasDerivedMethod;
  }

  /// <summary>
  /// swap_buffers arrives from native code as a plain bool and is passed straight through.
  /// </summary>
  private void SwigDirectorfinish_picture(IntPtr nr, bool swap_buffers) {
    finish_picture((nr == IntPtr.Zero) ? null : new HIC_Rendition(nr, false), swap_buffers);
  }

  /// <summary>
  /// Two entries, rendition then bool, matching finish_picture exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(HIC_Rendition), typeof(bool) };

  public delegate void SwigDelegateFinish_Picture_0(IntPtr nr, bool swap_buffers);
}
