// Stands in for the proxy class HInputHandlerOptions of the graphics engine's managed layer (its native library is not here).
public class HInputHandlerOptions {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HInputHandlerOptions(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HInputHandlerOptions obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
