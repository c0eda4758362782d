// Stands in for the proxy class HIC_Int_Rectangle of the graphics engine's managed layer (its native library is not here).
public class HIC_Int_Rectangle {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public HIC_Int_Rectangle(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HIC_Int_Rectangle obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
