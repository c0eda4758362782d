// Stands in for the proxy class HIC_Volume of the graphics engine's managed layer (its native library is not here).
public class HIC_Volume {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Volume(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Volume obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
