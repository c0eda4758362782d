// Stands in for the proxy class BBaseOpcodeHandler of the graphics engine's managed layer (its native library is not here).
public class BBaseOpcodeHandler : System.IDisposable {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public BBaseOpcodeHandler(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(BBaseOpcodeHandler obj) {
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

  /// <summary>
  /// Every engine call in this stub throws NotSupportedException; the real proxy forwards the call
  /// to the native library.
  /// </summary>
  public virtual HOOPS.TK_Status Execute(BStreamFileToolkit tk) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Interpret(BStreamFileToolkit tk, int key) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Write(BStreamFileToolkit tk) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual HOOPS.TK_Status Read(BStreamFileToolkit tk) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual void Reset() {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual bool Match_Instance(BStreamFileToolkit tk, Recorded_Instance instance) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }

  public virtual bool NeedsContext(BStreamFileToolkit tk) {
    throw new System.NotSupportedException("BBaseOpcodeHandler: the graphics engine's native library is not here.");
  }
}
