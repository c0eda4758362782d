// Stands in for the proxy class HPoint of the graphics engine's managed layer (its native library is not here).
public class HPoint {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HPoint(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HPoint obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
