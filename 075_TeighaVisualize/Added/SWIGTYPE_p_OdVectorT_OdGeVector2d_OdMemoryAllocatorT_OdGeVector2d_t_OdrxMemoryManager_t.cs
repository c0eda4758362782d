namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Opaque native pointer; this class never frees the vector and ignores futureUse.
/// </summary>
public class SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with a zero handle, passed to native code as null.
  /// </summary>
  protected SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
