/*
 * Wraps a native smart selection item that derives from HSelectionItem. Each method forwards to a
 * native call through this class's own handle. The constructor gives the base wrapper an upcast
 * pointer, so base-class calls receive a base-typed pointer. Key paths cross the boundary as an
 * int count plus an int array. Some methods return a raw native pointer, and their overloads fill
 * an array the caller supplies. Dispose releases this class's native object first and then runs
 * the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class HSmartSelItem : HSelectionItem {
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag is stored once, in the inherited swigCMemOwn. This class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  public HSmartSelItem(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HSmartSelItemUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(HSmartSelItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HSmartSelItem() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete. So by the time base.Dispose runs, the inherited flag
  /// is already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HSmartSelItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The item is built from a key and an include path, given as incl_count keys from incl_keys. The
  /// wrapper takes ownership of the new native object.
  /// </summary>
  public HSmartSelItem(int key, HSelectionSet selection_set, int incl_count, int[] incl_keys) : this(HCSMVOPINVOKE.new_HSmartSelItem__SWIG_0(key, HSelectionSet.getCPtr(selection_set), incl_count, incl_keys), true) {
  }

  /// <summary>
  /// Same as above, but it also records is_segment, which IsSegment reports later.
  /// </summary>
  public HSmartSelItem(int key, HSelectionSet selection_set, int incl_count, int[] incl_keys, bool is_segment) : this(HCSMVOPINVOKE.new_HSmartSelItem__SWIG_1(key, HSelectionSet.getCPtr(selection_set), incl_count, incl_keys, is_segment), true) {
  }

  public override string GetName() {
    return HCSMVOPINVOKE.HSmartSelItem_GetName(swigCPtr);
  }

  public override int GetIncludeCount() {
    return HCSMVOPINVOKE.HSmartSelItem_GetIncludeCount(swigCPtr);
  }

  /// <summary>
  /// This overload returns a raw native pointer. The overload below copies the keys into the
  /// caller's array instead.
  /// </summary>
  public override IntPtr GetIncludeKeys() {
    return HCSMVOPINVOKE.HSmartSelItem_GetIncludeKeys__SWIG_0(swigCPtr);
  }

  public override void GetIncludeKeys(int[] includes) {
    HCSMVOPINVOKE.HSmartSelItem_GetIncludeKeys__SWIG_1(swigCPtr, includes);
  }

  public override IntPtr GetFullPathKeys(HBaseView view) {
    return HCSMVOPINVOKE.HSmartSelItem_GetFullPathKeys__SWIG_0(swigCPtr, HBaseView.getCPtr(view));
  }

  public override void GetFullPathKeys(HBaseView view, int[] path) {
    HCSMVOPINVOKE.HSmartSelItem_GetFullPathKeys__SWIG_1(swigCPtr, HBaseView.getCPtr(view), path);
  }

  public override bool Equals(HSelectionItem i2) {
    return HCSMVOPINVOKE.HSmartSelItem_Equals(swigCPtr, HSelectionItem.getCPtr(i2));
  }

  public override bool Highlight() {
    return HCSMVOPINVOKE.HSmartSelItem_Highlight(swigCPtr);
  }

  public override bool UnHighlight() {
    return HCSMVOPINVOKE.HSmartSelItem_UnHighlight(swigCPtr);
  }

  public override bool IsHighlighted() {
    return HCSMVOPINVOKE.HSmartSelItem_IsHighlighted__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// This static check needs no item instance. It tests highlight state from a key, a selection set
  /// and an include path.
  /// </summary>
  public static bool IsHighlighted(int key, HSelectionSet selection_set, int incl_count, int[] incl_keys) {
    return HCSMVOPINVOKE.HSmartSelItem_IsHighlighted__SWIG_1(key, HSelectionSet.getCPtr(selection_set), incl_count, incl_keys);
  }

  /// <summary>
  /// Same as the static IsHighlighted, with an extra region argument passed to the native check.
  /// </summary>
  public static bool IsRegionHighlighted(int key, HSelectionSet selection_set, int incl_count, int[] incl_keys, int region) {
    return HCSMVOPINVOKE.HSmartSelItem_IsRegionHighlighted(key, HSelectionSet.getCPtr(selection_set), incl_count, incl_keys, region);
  }

  public override bool Delete() {
    return HCSMVOPINVOKE.HSmartSelItem_Delete(swigCPtr);
  }

  public override bool IsInstanced() {
    return HCSMVOPINVOKE.HSmartSelItem_IsInstanced(swigCPtr);
  }

  /// <summary>
  /// The native call writes the dependent key into ret_dependent_key and returns a bool.
  /// </summary>
  public override bool QueryIncludeDependency(int include_key, int[] ret_dependent_key) {
    return HCSMVOPINVOKE.HSmartSelItem_QueryIncludeDependency(swigCPtr, include_key, ret_dependent_key);
  }

  public override bool UpdateIncludeDependency(int include_key, int dependent_key, int replacement_key) {
    return HCSMVOPINVOKE.HSmartSelItem_UpdateIncludeDependency(swigCPtr, include_key, dependent_key, replacement_key);
  }

  public void UpdateIncludePath(int incl_count, int[] incl_keys) {
    HCSMVOPINVOKE.HSmartSelItem_UpdateIncludePath(swigCPtr, incl_count, incl_keys);
  }

  public virtual int GetHighlightMode() {
    return HCSMVOPINVOKE.HSmartSelItem_GetHighlightMode(swigCPtr);
  }

  /// <summary>
  /// The enum is cast to int for the native call. GetHighlightMode returns that int, not the enum.
  /// </summary>
  public virtual void SetHighlightMode(HSelectionHighlightMode m) {
    HCSMVOPINVOKE.HSmartSelItem_SetHighlightMode(swigCPtr, (int)m);
  }

  /// <summary>
  /// The count and the list come from separate native calls. GetHighlightedRefList fills the array
  /// the caller supplies.
  /// </summary>
  public int GetHighlightedRefListCount() {
    return HCSMVOPINVOKE.HSmartSelItem_GetHighlightedRefListCount(swigCPtr);
  }

  public void GetHighlightedRefList(int[] keys) {
    HCSMVOPINVOKE.HSmartSelItem_GetHighlightedRefList(swigCPtr, keys);
  }

  public bool IsSegment() {
    return HCSMVOPINVOKE.HSmartSelItem_IsSegment(swigCPtr);
  }

}
