// Stands in for the proxy class HIC_Driver_Color of the graphics engine's managed layer (its native library is not here).
public class HIC_Driver_Color {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Driver_Color(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Driver_Color obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
