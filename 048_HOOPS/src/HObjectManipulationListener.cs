/*
 * Wraps a native object-manipulation event listener behind a handle so it can be used as an
 * HEventListener. Each virtual event method forwards to a native entry point, choosing between two
 * entry points by whether the runtime type is exactly this class or a derived one. The
 * parameterless constructor creates a native object that this wrapper owns, then registers
 * delegates for any methods a derived class overrides so native code can call back into those
 * overrides. Dispose deletes the native object at most once, and only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

public class HObjectManipulationListener : HEventListener {
  private HandleRef swigCPtr;
  /// <summary>
  /// The base class receives the pointer converted by HObjectManipulationListenerUpcast, while
  /// swigCPtr keeps the raw pointer. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public HObjectManipulationListener(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HObjectManipulationListenerUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HObjectManipulationListener obj) {
    // A null wrapper gives a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization through Dispose so an owned native object is still freed when Dispose was
  /// never called.
  /// </summary>
  ~HObjectManipulationListener() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete and the handle is zeroed after it, so a second
      // Dispose call skips straight to base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HObjectManipulationListener(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is no longer needed once cleanup has run.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static HEventListenerType GetEventType() {
    return (HEventListenerType)HCSMVOPINVOKE.HObjectManipulationListener_GetEventType();
  }

  public override HEventListener CreateListenerManager() {
	// A plain HObjectManipulationListener uses the ordinary native entry point, and derived types
	// use the SwigExplicit one. The result is wrapped without ownership, so disposing it never
	// deletes the native object.
	IntPtr ret = (GetType() == typeof(HObjectManipulationListener)) ? HCSMVOPINVOKE.HObjectManipulationListener_CreateListenerManager(swigCPtr) : HCSMVOPINVOKE.HObjectManipulationListener_CreateListenerManagerSwigExplicitHObjectManipulationListener(swigCPtr);
    return (ret == IntPtr.Zero) ? null : new HEventListener(ret, false);
  }

  /// <summary>
  /// Uses the same exact-type dispatch as CreateListenerManager and returns the native integer
  /// result unchanged.
  /// </summary>
  public virtual int SetupHandlesEvent(HBaseView view, int key, bool complex) {
    return (GetType() == typeof(HObjectManipulationListener)) ? HCSMVOPINVOKE.HObjectManipulationListener_SetupHandlesEvent(swigCPtr, HBaseView.getCPtr(view), key, complex) : HCSMVOPINVOKE.HObjectManipulationListener_SetupHandlesEventSwigExplicitHObjectManipulationListener(swigCPtr, HBaseView.getCPtr(view), key, complex);
  }

  public virtual int ObjectBeforeMoveEvent(HBaseView view, int key, HPoint p) {
    return (GetType() == typeof(HObjectManipulationListener)) ? HCSMVOPINVOKE.HObjectManipulationListener_ObjectBeforeMoveEvent(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p)) : HCSMVOPINVOKE.HObjectManipulationListener_ObjectBeforeMoveEventSwigExplicitHObjectManipulationListener(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p));
  }

  public virtual int ObjectMovedEvent(HBaseView view, int key, HPoint p) {
    return (GetType() == typeof(HObjectManipulationListener)) ? HCSMVOPINVOKE.HObjectManipulationListener_ObjectMovedEvent(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p)) : HCSMVOPINVOKE.HObjectManipulationListener_ObjectMovedEventSwigExplicitHObjectManipulationListener(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p));
  }

  public virtual int ObjectScaledEvent(HBaseView view, int key, HPoint p) {
    int ret = (GetType() == typeof(HObjectManipulationListener)) ? HCSMVOPINVOKE.HObjectManipulationListener_ObjectScaledEvent(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p)) : HCSMVOPINVOKE.HObjectManipulationListener_ObjectScaledEventSwigExplicitHObjectManipulationListener(swigCPtr, HBaseView.getCPtr(view), key, HPoint.getCPtr(p));
    // This is the only method here that checks for a pending exception recorded during the native
    // call and rethrows it in managed code.
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The callback signatures use raw pointers where the public methods take wrapper objects.
  /// </summary>
  public delegate IntPtr SwigDelegateHObjectManipulationListener_0();
  public delegate int SwigDelegateHObjectManipulationListener_1(IntPtr view, int key, bool complex);
  public delegate int SwigDelegateHObjectManipulationListener_2(IntPtr view, int key, IntPtr p);
  public delegate int SwigDelegateHObjectManipulationListener_3(IntPtr view, int key, IntPtr p);
  public delegate int SwigDelegateHObjectManipulationListener_4(IntPtr view, int key, IntPtr p);

  /// <summary>
  /// A field stays null when its method is not overridden. Holding the delegates in instance fields
  /// keeps them reachable for as long as this object lives.
  /// </summary>
  private SwigDelegateHObjectManipulationListener_0 swigDelegate0;
  private SwigDelegateHObjectManipulationListener_1 swigDelegate1;
  private SwigDelegateHObjectManipulationListener_2 swigDelegate2;
  private SwigDelegateHObjectManipulationListener_3 swigDelegate3;
  private SwigDelegateHObjectManipulationListener_4 swigDelegate4;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("CreateListenerManager", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHObjectManipulationListener_0(SwigDirectorCreateListenerManager);
    if (SwigDerivedClassHasMethod("SetupHandlesEvent", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHObjectManipulationListener_1(SwigDirectorSetupHandlesEvent);
    if (SwigDerivedClassHasMethod("ObjectBeforeMoveEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHObjectManipulationListener_2(SwigDirectorObjectBeforeMoveEvent);
    if (SwigDerivedClassHasMethod("ObjectMovedEvent", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHObjectManipulationListener_3(SwigDirectorObjectMovedEvent);
    if (SwigDerivedClassHasMethod("ObjectScaledEvent", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHObjectManipulationListener_4(SwigDirectorObjectScaledEvent);
    // All five delegates are registered in one call, and the null ones are passed as well.
    HCSMVOPINVOKE.HObjectManipulationListener_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches public and non-public instance methods by exact parameter types, so each
    // swigMethodTypes array must match its method's signature.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when a derived class declares the method. For this class itself,
    // IsSubclassOf returns false, because a type is not a subclass of itself.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HObjectManipulationListener));
    return hasDerivedMethod;
  }

  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(HBaseView), typeof(int), typeof(bool) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(HBaseView), typeof(int), typeof(HPoint) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(HBaseView), typeof(int), typeof(HPoint) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(HBaseView), typeof(int), typeof(HPoint) };
  private IntPtr SwigDirectorCreateListenerManager() {
    // When native code calls back, this runs the managed override and returns its raw handle,
    // which is zero when the override returns null.
    return HEventListener.getCPtr(CreateListenerManager()).Handle;
  }

  private int SwigDirectorSetupHandlesEvent(IntPtr view, int key, bool complex) {
    // Incoming pointers are wrapped without ownership, so an override never deletes the native
    // view. A zero pointer becomes null.
    return SetupHandlesEvent((view == IntPtr.Zero) ? null : new HBaseView(view, false), key, complex);
  }

  private int SwigDirectorObjectBeforeMoveEvent(IntPtr view, int key, IntPtr p) {
    // Both view and p are null-mapped and wrapped without ownership.
    return ObjectBeforeMoveEvent((view == IntPtr.Zero) ? null : new HBaseView(view, false), key, (p == IntPtr.Zero) ? null : new HPoint(p, false));
  }

  private int SwigDirectorObjectMovedEvent(IntPtr view, int key, IntPtr p) {
    return ObjectMovedEvent((view == IntPtr.Zero) ? null : new HBaseView(view, false), key, (p == IntPtr.Zero) ? null : new HPoint(p, false));
  }

  private int SwigDirectorObjectScaledEvent(IntPtr view, int key, IntPtr p) {
    // Here view is null-mapped, and p is always wrapped as a non-owning HPoint.
    return ObjectScaledEvent((view == IntPtr.Zero) ? null : new HBaseView(view, false), key, new HPoint(p, false));
  }

  /// <summary>
  /// SwigDirectorConnect runs after the chained constructor has set swigCPtr, which the connect
  /// call passes to native code.
  /// </summary>
  public HObjectManipulationListener() : this(HCSMVOPINVOKE.new_HObjectManipulationListener(), true) {
    SwigDirectorConnect();
  }

}
