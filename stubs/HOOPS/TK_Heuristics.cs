// Stands in for the proxy class TK_Heuristics, an opcode handler of the stream toolkit of the graphics engine's managed layer (its native library is not here).
public class TK_Heuristics : BBaseOpcodeHandler {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public TK_Heuristics(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Heuristics obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
