// Stands in for the proxy class HIC_Convex_Clip_Region of the graphics engine's managed layer (its native library is not here).
public class HIC_Convex_Clip_Region {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Convex_Clip_Region(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Convex_Clip_Region obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
