// Stands in for the proxy class HEventListener of the graphics engine's managed layer (its native library is not here).
public class HEventListener : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HEventListener(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HEventListener obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Drops the pointer. The native object it names belongs to the engine, which is not here to delete it.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      swigCMemOwn = false;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      System.GC.SuppressFinalize(this);
    }
  }

  public virtual HEventListener CreateListenerManager() {
    throw new System.NotSupportedException("HEventListener: the graphics engine's native library is not here.");
  }
}
