// Stands in for the proxy class TK_Line, an opcode handler of the stream toolkit of the graphics engine's managed layer (its native library is not here).
public class TK_Line : BBaseOpcodeHandler {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public TK_Line(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Line obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
