// Stands in for the proxy class HOutputHandler of the graphics engine's managed layer (its native library is not here).
public class HOutputHandler : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HOutputHandler(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HOutputHandler obj) {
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

  public virtual string GetOutputName() {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }

  public virtual void RegisterOutputHandlerTypes() {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }

  public virtual string GetOutputTypesString() {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.HOutputHandlerStyle GetOutputStyle() {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }

  public virtual string GetOutputDefaultHSRA() {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.HFileIOResult FileOutputByKey(string filename, int key, HOutputHandlerOptions options) {
    throw new System.NotSupportedException("HOutputHandler: the graphics engine's native library is not here.");
  }
}
