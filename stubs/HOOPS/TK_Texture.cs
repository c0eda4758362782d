// Stands in for the proxy class TK_Texture, an opcode handler of the stream toolkit of the graphics engine's managed layer (its native library is not here).
public class TK_Texture : BBaseOpcodeHandler {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  public TK_Texture(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Texture obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
