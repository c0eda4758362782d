namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native pointer with no Dispose; it is never freed here, and futureUse is ignored.
/// </summary>
public class SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with a zero handle, seen by native code as null.
  /// </summary>
  protected SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_OdTvHatchPatternLineDef_OdObjectsAllocatorT_OdTvHatchPatternLineDef_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
