// Stands in for the opaque pointer type SWIGTYPE_p_p_vlist_s of the graphics engine's managed layer (its native library is not here).
public class SWIGTYPE_p_p_vlist_s {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public SWIGTYPE_p_p_vlist_s(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_p_vlist_s obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
