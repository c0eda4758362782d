// Stands in for the proxy class TK_Line_Style, an opcode handler of the stream toolkit of the graphics engine's managed layer (its native library is not here).
public class TK_Line_Style : BBaseOpcodeHandler {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public TK_Line_Style(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Line_Style obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
