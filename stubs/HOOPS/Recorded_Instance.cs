// Stands in for the proxy class Recorded_Instance of the graphics engine's managed layer (its native library is not here).
public class Recorded_Instance {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public Recorded_Instance(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(Recorded_Instance obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
