/*
 * Specializes HUtilityAnnotation by keeping a second HandleRef to the derived native object. The
 * base class holds the pointer returned by HUtilityAnnotationMeasureUpcast. Overridden Insert,
 * InsertWithEncoding, GetHType and SetNote(int, HBaseView) route to HUtilityAnnotationMeasure_
 * entry points with the derived pointer, so callers holding a base reference reach them through
 * virtual dispatch. Disposal deletes through delete_HUtilityAnnotationMeasure first, then runs the
 * base Dispose, which finds swigCMemOwn already cleared and only zeroes its own handle.
 */
using System;
using System.Runtime.InteropServices;

public class HUtilityAnnotationMeasure : HUtilityAnnotation {
  /// <summary>
  /// Hides the base's private swigCPtr. This field holds the derived-type pointer and the base
  /// field holds the upcast one, both for the same native object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and the ownership flag, and this class keeps the raw
  /// cPtr. Ownership lives only in the base's swigCMemOwn, which both levels share.
  /// </summary>
  public HUtilityAnnotationMeasure(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HUtilityAnnotationMeasureUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Declared new, not override, so which getCPtr runs depends on the static type at the call site.
  /// A variable typed HUtilityAnnotation yields the upcast handle instead.
  /// </summary>
  public static new HandleRef getCPtr(HUtilityAnnotationMeasure obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls the overridden Dispose, which covers both levels.
  /// </summary>
  ~HUtilityAnnotationMeasure() {

    Dispose();
  }

  /// <summary>
  /// Order matters. The derived delete runs first and clears swigCMemOwn, so base.Dispose sees
  /// false, skips delete_HUtilityAnnotation and only zeroes the base handle. If the wrapper never
  /// owned the object, neither level deletes. The nested lock in base.Dispose is allowed because
  /// monitors are re-entrant.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HUtilityAnnotationMeasure(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override string GetHType() {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_GetHType(swigCPtr);
  }

  /// <summary>
  /// Overrides each base Insert overload one-for-one with the same numbering, so an identical
  /// argument list reaches the matching HUtilityAnnotationMeasure_Insert entry point.
  /// </summary>
  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_0(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_1(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_2(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_3(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_4(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public override int Insert(HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_5(swigCPtr, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_6(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_7(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_8(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_9(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_10(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public override int Insert(string text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_Insert__SWIG_11(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  /// <summary>
  /// Same one-for-one override pattern for the six InsertWithEncoding overloads.
  /// </summary>
  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path, int key_path_length) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_0(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path, key_path_length);
  }

  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow, int[] key_path) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_1(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow, key_path);
  }

  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type, bool useArrow) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_2(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type, useArrow);
  }

  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key, int bg_type) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_3(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key, bg_type);
  }

  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView, int layer_key) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_4(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView), layer_key);
  }

  public override int InsertWithEncoding(ushort[] text, HPoint target, HPoint position, int AnnotateThis, HBaseView pView) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_InsertWithEncoding__SWIG_5(swigCPtr, text, HPoint.getCPtr(target), HPoint.getCPtr(position), AnnotateThis, HBaseView.getCPtr(pView));
  }

  /// <summary>
  /// Declared virtual, not override, so these two MoveText methods hide the base overloads with the
  /// same signatures. A call through an HUtilityAnnotation reference runs the base native MoveText
  /// instead. The HCamera overloads are still inherited.
  /// </summary>
  public virtual void MoveText(HPoint position) {
    HCSMVOPINVOKE.HUtilityAnnotationMeasure_MoveText__SWIG_0(swigCPtr, HPoint.getCPtr(position));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void MoveText(HPoint A, HPoint B) {
    HCSMVOPINVOKE.HUtilityAnnotationMeasure_MoveText__SWIG_1(swigCPtr, HPoint.getCPtr(A), HPoint.getCPtr(B));
    if (HCSMVOPINVOKE.SWIGPendingException.Pending) throw HCSMVOPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static test on a key, independent of any instance.
  /// </summary>
  public static bool IsMeasurement(int key) {
    return HCSMVOPINVOKE.HUtilityAnnotationMeasure_IsMeasurement(key);
  }

  /// <summary>
  /// Only this SetNote form is overridden; SetNote(int, int) still reaches the base entry point
  /// with the upcast handle.
  /// </summary>
  public override void SetNote(int noteskey, HBaseView view) {
    HCSMVOPINVOKE.HUtilityAnnotationMeasure_SetNote(swigCPtr, noteskey, HBaseView.getCPtr(view));
  }

  /// <summary>
  /// Static forwarder; the rendition and point wrappers become handles, with null mapping to a zero
  /// pointer.
  /// </summary>
  public static void drawLineCallbackDummy(SWIGTYPE_p_HIC_Rendition rendition, int count, SWIGTYPE_p_HIC_DC_Point p) {
    HCSMVOPINVOKE.HUtilityAnnotationMeasure_drawLineCallbackDummy(SWIGTYPE_p_HIC_Rendition.getCPtr(rendition), count, SWIGTYPE_p_HIC_DC_Point.getCPtr(p));
  }

  /// <summary>
  /// Creates and owns a new native object; the constructor chain passes the upcast pointer to the
  /// base.
  /// </summary>
  public HUtilityAnnotationMeasure() : this(HCSMVOPINVOKE.new_HUtilityAnnotationMeasure(), true) {
  }

}
