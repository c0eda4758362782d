// Stands in for the proxy class HIC_Line_Style of the graphics engine's managed layer (its native library is not here).
public class HIC_Line_Style {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Line_Style(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Line_Style obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
