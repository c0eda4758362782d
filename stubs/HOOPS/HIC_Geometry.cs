// Stands in for the proxy class HIC_Geometry of the graphics engine's managed layer (its native library is not here).
public class HIC_Geometry {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Geometry(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Geometry obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
