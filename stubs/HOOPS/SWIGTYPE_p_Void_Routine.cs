// Stands in for the opaque pointer type SWIGTYPE_p_Void_Routine of the graphics engine's managed layer (its native library is not here).
public class SWIGTYPE_p_Void_Routine {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public SWIGTYPE_p_Void_Routine(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Void_Routine obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
