// Stands in for the opaque pointer type SWIGTYPE_p_f_p_void__void of the graphics engine's managed layer (its native library is not here).
public class SWIGTYPE_p_f_p_void__void {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public SWIGTYPE_p_f_p_void__void(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_f_p_void__void obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
