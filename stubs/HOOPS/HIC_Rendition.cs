// Stands in for the proxy class HIC_Rendition of the graphics engine's managed layer (its native library is not here).
public class HIC_Rendition {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Rendition(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Rendition obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
