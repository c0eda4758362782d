/*
 * Wraps a native annotation object behind a HandleRef so managed code can create, edit, place and
 * query it through the static entry points of HCSMVOPINVOKE. Every instance member passes swigCPtr
 * as the first argument. The static members take keys, views or raw pointers and need no instance.
 * Ownership is tracked by swigCMemOwn: only an owning wrapper calls delete_HUtilityAnnotation, at
 * most once, from Dispose or the finalizer, and the handle is zeroed afterwards. A few methods
 * check SWIGPendingException after the native call and rethrow what it holds as a managed
 * exception.
 */
using System;
using System.Runtime.InteropServices;

public class HUtilityAnnotation : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable until each
  /// interop call returns, so the finalizer cannot delete the native object mid-call. It becomes
  /// IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so
  /// HUtilityAnnotationMeasure's Dispose can read and clear the same flag.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer as is. Pass cMemoryOwn false when something else deletes the
  /// object; otherwise Dispose deletes it here as well.
  /// </summary>
  public HUtilityAnnotation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null-tolerant accessor used when a wrapper is passed as an argument: a null obj becomes a zero
  /// handle instead of throwing, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(HUtilityAnnotation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Changes ownership after construction. Setting false before Dispose leaves the native object
  /// alive; setting true makes this wrapper delete it.
  /// </summary>
  public void owns_memory(bool ownMemory) {
      swigCMemOwn = ownMemory;
  }

  /// <summary>
  /// Runs only for wrappers never disposed, because Dispose calls SuppressFinalize.
  /// </summary>
  ~HUtilityAnnotation() {

    Dispose();
  }

  /// <summary>
  /// Can be called repeatedly. The first call deletes the native object only if owned, then zeroes
  /// the handle; later calls see a zero handle and go straight to SuppressFinalize. swigCMemOwn is
  /// cleared before the delete so no second path can delete again, and the lock serializes
  /// concurrent Dispose calls.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HUtilityAnnotation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a fresh native annotation and takes ownership, so Dispose or the finalizer will delete
  /// it.
  /// </summary>
  public HUtilityAnnotation() : this(HCSMVOPINVOKE.new_HUtilityAnnotation(), true) {
  }

  /// <summary>
  /// The char and ushort overloads reach separate native entry points; the ushort form carries a
  /// raw 16-bit code unit.
  /// </summary>
  public virtual void AddChar(char the_char) {
    HCSMVOPINVOKE.HUtilityAnnotation_AddChar__SWIG_0(swigCPtr, the_char);
  }

  public virtual void AddChar(ushort the_char) {
    HCSMVOPINVOKE.HUtilityAnnotation_AddChar__SWIG_1(swigCPtr, the_char);
  }

  public virtual int GetBackgroundSegmentKey() {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetBackgroundSegmentKey(swigCPtr);
  }

  public virtual int GetKey() {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetKey__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// Static overload that takes a key instead of using swigCPtr, so it works without an instance,
  /// unlike the GetKey above.
  /// </summary>
  public static int GetKey(int arg0) {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetKey__SWIG_1(arg0);
  }

  /// <summary>
  /// Output-style call: native code writes into the caller's StringBuilder and int array instead of
  /// returning a value, so the caller allocates both beforehand.
  /// </summary>
  public virtual void GetText(System.Text.StringBuilder text, int[] length) {
    HCSMVOPINVOKE.HUtilityAnnotation_GetText(swigCPtr, text, length);
  }

  public virtual int GetTextLength() {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetTextLength(swigCPtr);
  }
    
  /// <summary>
  /// Same output pattern as GetText, but the text arrives as 16-bit code units in a caller-provided
  /// ushort array.
  /// </summary>
  public virtual void GetTextWithEncoding(ushort[] text, int[] length) {
    HCSMVOPINVOKE.HUtilityAnnotation_GetTextWithEncoding(swigCPtr, text, length);
  }

  /// <summary>
  /// Virtual so HUtilityAnnotationMeasure can answer from its own native entry point.
  /// </summary>
  public virtual string GetHType() {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetHType(swigCPtr);
  }

  /// <summary>
  /// Each shorter Insert overload calls its own numbered native entry point rather than delegating
  /// here, so omitted trailing arguments are handled on the native side. A null target, position or
  /// pView becomes a zero pointer through getCPtr, and the int result is returned unchanged.
  /// </summary>
  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_0(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_1(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_2(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_3(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_4(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public virtual int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_5(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  /// <summary>
  /// Mirrors the six overloads above with a leading string, dropping trailing arguments in the same
  /// order across _SWIG_6 to _SWIG_11.
  /// </summary>
  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_6(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_7(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_8(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_9(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_10(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public virtual int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotation_Insert__SWIG_11(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  /// <summary>
  /// Repeats the same six-overload ladder, with the text given as 16-bit code units instead of a
  /// string.
  /// </summary>
  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_0(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_1(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_2(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_3(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_4(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public virtual int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotation_InsertWithEncoding__SWIG_5(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  /// <summary>
  /// Static test on a key passed in; it does not look at this wrapper's own object.
  /// </summary>
  public static bool IsAnnotation(int key) {
    return HCSMVOPINVOKE.HUtilityAnnotation_IsAnnotation(key);
  }

  public static bool IsNote(int noteskey) {
    return HCSMVOPINVOKE.HUtilityAnnotation_IsNote(noteskey);
  }

  /// <summary>
  /// Static. The two-argument overload omits seg_key and goes to a separate native entry point.
  /// </summary>
  public static void ChangeAllFonts(HBaseView view, string font, int seg_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_ChangeAllFonts__SWIG_0(HBaseView.getCPtr(view), font, seg_key);
  }

  public static void ChangeAllFonts(HBaseView view, string font) {
    HCSMVOPINVOKE.HUtilityAnnotation_ChangeAllFonts__SWIG_1(HBaseView.getCPtr(view), font);
  }

  /// <summary>
  /// The MoveText overloads and the HPoint forms of ShowPosition and ShowTarget are the members
  /// here that check SWIGPendingException. An error recorded during the native call is rethrown at
  /// this point, so callers should expect exceptions from them.
  /// </summary>
  public virtual void MoveText(HPoint pos, HCamera camera) {
    HCSMVOPINVOKE.HUtilityAnnotation_MoveText__SWIG_0(swigCPtr, HPoint.getCPtr(pos), HCamera.getCPtr(camera));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void MoveText(HPoint pos) {
    HCSMVOPINVOKE.HUtilityAnnotation_MoveText__SWIG_1(swigCPtr, HPoint.getCPtr(pos));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two-point overloads pass both tar and pos. The camera overloads add an HCamera, and a null
  /// camera becomes a zero pointer.
  /// </summary>
  public virtual void MoveText(HPoint tar, HPoint pos, HCamera camera) {
    HCSMVOPINVOKE.HUtilityAnnotation_MoveText__SWIG_2(swigCPtr, HPoint.getCPtr(tar), HPoint.getCPtr(pos), HCamera.getCPtr(camera));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void MoveText(HPoint tar, HPoint pos) {
    HCSMVOPINVOKE.HUtilityAnnotation_MoveText__SWIG_3(swigCPtr, HPoint.getCPtr(tar), HPoint.getCPtr(pos));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetBackgroundType(int type) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetBackgroundType(swigCPtr, type);
  }

  public virtual void SetColor(string color) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetColor(swigCPtr, color);
  }

  public virtual void SetEdgeWeight(float weight) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetEdgeWeight(swigCPtr, weight);
  }

  /// <summary>
  /// SetExtents and UnSetExtents act on the native object only; this wrapper keeps no record of
  /// whether extents are set.
  /// </summary>
  public virtual void SetExtents(int xpixels, int ypixels, int view_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetExtents(swigCPtr, xpixels, ypixels, view_key);
  }

  public virtual void SetFacePattern(string pattern) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetFacePattern(swigCPtr, pattern);
  }

  public virtual void SetLinePattern(string pattern) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetLinePattern(swigCPtr, pattern);
  }

  public virtual void SetLineWeight(float weight) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetLineWeight(swigCPtr, weight);
  }

  /// <summary>
  /// One overload takes a view key and the other an HBaseView wrapper. HUtilityAnnotationMeasure
  /// overrides only the HBaseView form.
  /// </summary>
  public virtual void SetNote(int noteskey, int view_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetNote__SWIG_0(swigCPtr, noteskey, view_key);
  }

  public virtual void SetNote(int noteskey, HBaseView pView) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetNote__SWIG_1(swigCPtr, noteskey, HBaseView.getCPtr(pView));
  }

  public virtual void SetOnTop(bool t) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetOnTop(swigCPtr, t);
  }

  public virtual bool GetOnTop() {
    return HCSMVOPINVOKE.HUtilityAnnotation_GetOnTop(swigCPtr);
  }

  public virtual void SetText(string text) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetText(swigCPtr, text);
  }

  public virtual void SetTextFont(string font) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetTextFont(swigCPtr, font);
  }

  public virtual void SetTextWithEncoding(ushort[] text) {
    HCSMVOPINVOKE.HUtilityAnnotation_SetTextWithEncoding(swigCPtr, text);
  }

  public virtual void ShowPosition(HPoint p) {
    HCSMVOPINVOKE.HUtilityAnnotation_ShowPosition__SWIG_0(swigCPtr, HPoint.getCPtr(p));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The x, y and z arrays pass straight through. Unlike the HPoint overload, this form does not
  /// check for a pending exception.
  /// </summary>
  public virtual void ShowPosition(float[] x, float[] y, float[] z) {
    HCSMVOPINVOKE.HUtilityAnnotation_ShowPosition__SWIG_1(swigCPtr, x, y, z);
  }

  public virtual void ShowTarget(HPoint p) {
    HCSMVOPINVOKE.HUtilityAnnotation_ShowTarget__SWIG_0(swigCPtr, HPoint.getCPtr(p));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void ShowTarget(float[] x, float[] y, float[] z) {
    HCSMVOPINVOKE.HUtilityAnnotation_ShowTarget__SWIG_1(swigCPtr, x, y, z);
  }

  public virtual void UnSetExtents() {
    HCSMVOPINVOKE.HUtilityAnnotation_UnSetExtents(swigCPtr);
  }

  /// <summary>
  /// Resize(int, int) passes a single key where this overload passes a count and an array.
  /// </summary>
  public virtual void Resize(int include_count, int[] include_keys, int view_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_Resize__SWIG_0(swigCPtr, include_count, include_keys, view_key);
  }

  public virtual void Resize(int include_keys, int view_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_Resize__SWIG_1(swigCPtr, include_keys, view_key);
  }

  /// <summary>
  /// Builds a new HPoint around the returned pointer with the ownership flag set to true, the same
  /// pointer-plus-owner pattern as this class's constructor. Each call yields a separate wrapper.
  /// </summary>
  public virtual HPoint GetFacing() {
    return new HPoint(HCSMVOPINVOKE.HUtilityAnnotation_GetFacing(swigCPtr), true);
  }

  public virtual HPoint GetUp() {
    return new HPoint(HCSMVOPINVOKE.HUtilityAnnotation_GetUp(swigCPtr), true);
  }

  /// <summary>
  /// Static forwarder; signal_data and user_data are raw pointers passed through untouched.
  /// </summary>
  public static void WindowResizeCallback(int signal, IntPtr signal_data, IntPtr user_data) {
    HCSMVOPINVOKE.HUtilityAnnotation_WindowResizeCallback(signal, signal_data, user_data);
  }

  /// <summary>
  /// Static and instance-free: the segment to start from is given by seg_key.
  /// </summary>
  public static void recursive_resize(int seg_key, int include_count, int[] include_keys, int view_key) {
    HCSMVOPINVOKE.HUtilityAnnotation_recursive_resize(seg_key, include_count, include_keys, view_key);
  }

  /// <summary>
  /// The rendition and point wrappers are lowered to handles with their own getCPtr, so null
  /// arguments become zero pointers.
  /// </summary>
  public static void drawLineCallback(SWIGTYPE_p_HIC_Rendition rendition, int count, SWIGTYPE_p_HIC_DC_Point p) {
    HCSMVOPINVOKE.HUtilityAnnotation_drawLineCallback(SWIGTYPE_p_HIC_Rendition.getCPtr(rendition), count, SWIGTYPE_p_HIC_DC_Point.getCPtr(p));
  }

  public static void drawLineCallbackClip(SWIGTYPE_p_HIC_Rendition rendition, int count, SWIGTYPE_p_HIC_DC_Point p) {
    HCSMVOPINVOKE.HUtilityAnnotation_drawLineCallbackClip(SWIGTYPE_p_HIC_Rendition.getCPtr(rendition), count, SWIGTYPE_p_HIC_DC_Point.getCPtr(p));
  }

  public static void drawMarkerCallback(SWIGTYPE_p_HIC_Rendition rendition, SWIGTYPE_p_HIC_DC_Point p) {
    HCSMVOPINVOKE.HUtilityAnnotation_drawMarkerCallback(SWIGTYPE_p_HIC_Rendition.getCPtr(rendition), SWIGTYPE_p_HIC_DC_Point.getCPtr(p));
  }

}
