/*
 * Wraps a native window placed inside an HBaseView by position and size values, each paired with
 * an AbsoluteWindowType. The constructors and the static SetWindow overloads take fewer and fewer
 * trailing arguments, and each overload maps to its own native entry point. Instance methods use
 * this window's native pointer, while their static counterparts take a view instead. Enum values
 * cross the boundary as ints, and coordinate results come back through float arrays the caller
 * supplies.
 */
using System;
using System.Runtime.InteropServices;

public class HAbsoluteWindow : IDisposable {
  /// <summary>
  /// Dispose sets this to a zero handle, and getCPtr returns it unchanged, so a disposed window
  /// hands a zero pointer to native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native window. owns_memory can flip it, for example once the
  /// window has been handed to native code that frees it itself.
  /// </summary>
  protected bool swigCMemOwn;

  public HAbsoluteWindow(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HAbsoluteWindow obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owning wrapper that was never disposed still deletes its
  /// native window when collected, on the finalizer thread.
  /// </summary>
  ~HAbsoluteWindow() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HAbsoluteWindow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each overload calls a different native constructor, and arguments left out here are never
  /// sent, so their values are decided natively. The view goes across as a pointer and is not owned
  /// by this wrapper; a null view becomes a zero pointer.
  /// </summary>
  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type, AbsoluteWindowType height_type, bool sb) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_0(HBaseView.getCPtr(view), key, xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type, (int)height_type, sb), true) {
  }

  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type, AbsoluteWindowType height_type) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_1(HBaseView.getCPtr(view), key, xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type, (int)height_type), true) {
  }

  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_2(HBaseView.getCPtr(view), key, xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type), true) {
  }

  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_3(HBaseView.getCPtr(view), key, xpos, ypos, width, height, (int)xpos_type, (int)ypos_type), true) {
  }

  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_4(HBaseView.getCPtr(view), key, xpos, ypos, width, height, (int)xpos_type), true) {
  }

  public HAbsoluteWindow(HBaseView view, int key, float xpos, float ypos, float width, float height) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_5(HBaseView.getCPtr(view), key, xpos, ypos, width, height), true) {
  }

  /// <summary>
  /// Only the view and the key are given here, so position, size, types and background all come
  /// from the native constructor.
  /// </summary>
  public HAbsoluteWindow(HBaseView view, int key) : this(HCSMVOPINVOKE.new_HAbsoluteWindow__SWIG_6(HBaseView.getCPtr(view), key), true) {
  }

  /// <summary>
  /// This takes no arguments and returns nothing, so its only effect is on the native window's
  /// state.
  /// </summary>
  public void DecipherOptions() {
    HCSMVOPINVOKE.HAbsoluteWindow_DecipherOptions(swigCPtr);
  }

  /// <summary>
  /// AdjustX and AdjustY return void, so any result can reach the caller only through the float
  /// array, which the caller keeps and reads after the call.
  /// </summary>
  public void AdjustX(float invalue, AbsoluteWindowType wt, float[] outvalue) {
    HCSMVOPINVOKE.HAbsoluteWindow_AdjustX(swigCPtr, invalue, (int)wt, outvalue);
  }

  public void AdjustY(float invalue, AbsoluteWindowType wt, float[] outvalue) {
    HCSMVOPINVOKE.HAbsoluteWindow_AdjustY(swigCPtr, invalue, (int)wt, outvalue);
  }

  /// <summary>
  /// Adjust returns the native bool unchanged. AdjustAll is static and works on a view rather than
  /// on a single window.
  /// </summary>
  public bool Adjust() {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_Adjust(swigCPtr);
    return ret;
  }

  public static void AdjustAll(HBaseView view) {
    HCSMVOPINVOKE.HAbsoluteWindow_AdjustAll(HBaseView.getCPtr(view));
  }

  /// <summary>
  /// SetWindow is static and needs no window instance. Each overload maps to its own native
  /// function and returns that function's bool unchanged.
  /// </summary>
  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type, AbsoluteWindowType height_type, bool sb) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_0(HBaseView.getCPtr(view), xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type, (int)height_type, sb);
    return ret;
  }

  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type, AbsoluteWindowType height_type) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_1(HBaseView.getCPtr(view), xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type, (int)height_type);
    return ret;
  }

  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type, AbsoluteWindowType width_type) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_2(HBaseView.getCPtr(view), xpos, ypos, width, height, (int)xpos_type, (int)ypos_type, (int)width_type);
    return ret;
  }

  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type, AbsoluteWindowType ypos_type) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_3(HBaseView.getCPtr(view), xpos, ypos, width, height, (int)xpos_type, (int)ypos_type);
    return ret;
  }

  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height, AbsoluteWindowType xpos_type) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_4(HBaseView.getCPtr(view), xpos, ypos, width, height, (int)xpos_type);
    return ret;
  }

  public static bool SetWindow(HBaseView view, float xpos, float ypos, float width, float height) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_SetWindow__SWIG_5(HBaseView.getCPtr(view), xpos, ypos, width, height);
    return ret;
  }

  /// <summary>
  /// The instance form tests against this window. The static form below sends only a view pointer,
  /// so the native side decides which window is used.
  /// </summary>
  public bool IsPositionInWindow(float x, float y) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_IsPositionInWindow__SWIG_0(swigCPtr, x, y);
    return ret;
  }

  public static bool IsPositionInWindow(HBaseView view, float x, float y) {
    bool ret = HCSMVOPINVOKE.HAbsoluteWindow_IsPositionInWindow__SWIG_1(HBaseView.getCPtr(view), x, y);
    return ret;
  }

  /// <summary>
  /// The static and instance forms differ only in which pointer is sent. xout and yout are the
  /// output arrays.
  /// </summary>
  public static void CalculateLocalWindowPos(HBaseView view, float x, float y, float[] xout, float[] yout) {
    HCSMVOPINVOKE.HAbsoluteWindow_CalculateLocalWindowPos__SWIG_0(HBaseView.getCPtr(view), x, y, xout, yout);
  }

  public void CalculateLocalWindowPos(float x, float y, float[] xout, float[] yout) {
    HCSMVOPINVOKE.HAbsoluteWindow_CalculateLocalWindowPos__SWIG_1(swigCPtr, x, y, xout, yout);
  }

  /// <summary>
  /// CalculateOuterWindowPos follows the same static-and-instance pairing as
  /// CalculateLocalWindowPos.
  /// </summary>
  public static void CalculateOuterWindowPos(HBaseView view, float x, float y, float[] xout, float[] yout) {
    HCSMVOPINVOKE.HAbsoluteWindow_CalculateOuterWindowPos__SWIG_0(HBaseView.getCPtr(view), x, y, xout, yout);
  }

  public void CalculateOuterWindowPos(float x, float y, float[] xout, float[] yout) {
    HCSMVOPINVOKE.HAbsoluteWindow_CalculateOuterWindowPos__SWIG_1(swigCPtr, x, y, xout, yout);
  }

  /// <summary>
  /// Reading gives a non-owning view wrapper, so disposing it does not delete the view. Writing
  /// stores only the pointer.
  /// </summary>
  public HBaseView m_pView { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.HAbsoluteWindow_m_pView_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new HBaseView(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_pView_set(swigCPtr, HBaseView.getCPtr(value));
    } 
  }

  /// <summary>
  /// Width, height and positions are stored natively as floats. Setting them here does not call
  /// Adjust, so the native window's other state is not recomputed by this wrapper.
  /// </summary>
  public float m_width { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_width_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_width_set(swigCPtr, value);
    } 
  }

  public float m_height { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_height_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_height_set(swigCPtr, value);
    } 
  }

  public float m_xpos { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_xpos_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_xpos_set(swigCPtr, value);
    } 
  }

  public float m_ypos { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_ypos_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_ypos_set(swigCPtr, value);
    } 
  }

  /// <summary>
  /// The getters cast the stored int back to AbsoluteWindowType without checking it, so an int
  /// outside the named members still comes back as that enum type.
  /// </summary>
  public AbsoluteWindowType m_xpos_type { 
    get {
      return (AbsoluteWindowType)HCSMVOPINVOKE.HAbsoluteWindow_m_xpos_type_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_xpos_type_set(swigCPtr, (int)value);
    } 
  }

  public AbsoluteWindowType m_ypos_type { 
    get {
      return (AbsoluteWindowType)HCSMVOPINVOKE.HAbsoluteWindow_m_ypos_type_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_ypos_type_set(swigCPtr, (int)value);
    } 
  }

  public AbsoluteWindowType m_width_type { 
    get {
      return (AbsoluteWindowType)HCSMVOPINVOKE.HAbsoluteWindow_m_width_type_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_width_type_set(swigCPtr, (int)value);
    } 
  }

  public AbsoluteWindowType m_height_type { 
    get {
      return (AbsoluteWindowType)HCSMVOPINVOKE.HAbsoluteWindow_m_height_type_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_height_type_set(swigCPtr, (int)value);
    } 
  }

  public bool m_bShowBackground { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_bShowBackground_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_bShowBackground_set(swigCPtr, value);
    } 
  }

  /// <summary>
  /// This is the key given at construction; the setter changes only the stored value.
  /// </summary>
  public int m_key { 
    get {
      return HCSMVOPINVOKE.HAbsoluteWindow_m_key_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.HAbsoluteWindow_m_key_set(swigCPtr, value);
    } 
  }

}
