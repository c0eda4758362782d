// Stands in for the proxy class HCamera of the graphics engine's managed layer (its native library is not here).
public class HCamera {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HCamera(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HCamera obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
