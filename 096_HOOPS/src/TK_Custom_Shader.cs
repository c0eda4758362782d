/// <summary>
/// Wraps a native custom-shader opcode handler held through a HandleRef and forwards each call
/// through HCSSTREAMPINVOKE. Calls that return a status rethrow any exception the native layer left
/// pending. Read, Write, Clone and Reset choose between a plain and an explicit native entry point
/// by comparing the runtime type with this class. The public constructor creates an owned native
/// object, then calls SwigDirectorConnect, which uses reflection to find the virtual methods a
/// subclass overrides and gives native code delegates that route its callbacks back into those
/// overrides. Dispose, also reached from the finalizer, frees an owned native object once.
/// </summary>
public class TK_Custom_Shader : BBaseOpcodeHandler {
  /// <summary>
  /// Pointer to the native object as this class's own type; the base class receives the upcast
  /// pointer instead. Dispose sets it to a zero handle, and that is how a repeated Dispose is
  /// detected.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Frees native memory at most once. The ownership flag is cleared before the delete call, and
  /// the handle is zeroed afterward, so a second Dispose skips both steps. A wrapper built with
  /// cMemoryOwn false only drops its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_TK_Custom_Shader(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // base.Dispose runs inside the same lock, after this class has released its own pointer.
      base.Dispose();
    }
  }

  /// <summary>
  /// The chained constructor stores swigCPtr first, so SwigDirectorConnect can pass a valid pointer
  /// to native code. The new native object is owned, so Dispose deletes it.
  /// </summary>
  public TK_Custom_Shader() : this(HCSSTREAMPINVOKE.new_TK_Custom_Shader(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// When the runtime type is exactly this class, the ordinary native Read is used. For a subclass,
  /// the explicit entry point is used instead, so a subclass override that calls base.Read reaches
  /// the native implementation rather than being dispatched back to itself through its director
  /// delegate. A managed exception recorded as pending during the call is rethrown before the int
  /// result is cast to TK_Status.
  /// </summary>
  public override TK_Status Read(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Custom_Shader)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Read(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Custom_Shader_ReadSwigExplicitTK_Custom_Shader(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Chooses the plain or explicit native Write by the same type test as Read.
  /// </summary>
  public override TK_Status Write(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Custom_Shader)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Custom_Shader_WriteSwigExplicitTK_Custom_Shader(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// handler wraps a native pointer-to-pointer; getCPtr turns a null handler into a zero pointer.
  /// Dispatch and the pending-exception check follow Read.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(TK_Custom_Shader)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.TK_Custom_Shader_CloneSwigExplicitTK_Custom_Shader(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Not virtual and not connected to a director delegate, so it always calls the single native
  /// ReadAscii, whatever the subclass.
  /// </summary>
  public TK_Status ReadAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Custom_Shader_ReadAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Like ReadAscii, it has one native entry point for every runtime type.
  /// </summary>
  public TK_Status WriteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Custom_Shader_WriteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Uses the same type test as Read to pick the native entry point, and returns no status.
  /// </summary>
  public override void Reset() {
    if (GetType() == typeof(TK_Custom_Shader))
      HCSSTREAMPINVOKE.TK_Custom_Shader_Reset(swigCPtr);
    else
      HCSSTREAMPINVOKE.TK_Custom_Shader_ResetSwigExplicitTK_Custom_Shader(swigCPtr);
  }

  /// <summary>
  /// Stores an integer tag for one shader stage and primitive kind. Both enums reach native code as
  /// their int values.
  /// </summary>
  public void SetShaderTag(TKO_Custom_Shader_Def_Stage shader_stage, TKO_Custom_Shader_Primitive primitive_enum, int tag) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_SetShaderTag(swigCPtr, (int)shader_stage, (int)primitive_enum, tag);
  }

  /// <summary>
  /// tag is an int array that the native call can fill. The bool result is returned unchanged.
  /// </summary>
  public bool GetShaderTag(TKO_Custom_Shader_Def_Stage shader_stage, TKO_Custom_Shader_Primitive primitive_enum, int[] tag) {
    return HCSSTREAMPINVOKE.TK_Custom_Shader_GetShaderTag(swigCPtr, (int)shader_stage, (int)primitive_enum, tag);
  }

  /// <summary>
  /// Takes only the primitive kind and has no stage argument.
  /// </summary>
  public void SetVertexShaderTag(TKO_Custom_Shader_Primitive primitive_enum, int tag) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_SetVertexShaderTag(swigCPtr, (int)primitive_enum, tag);
  }

  public bool GetVertexShaderTag(TKO_Custom_Shader_Primitive primitive_enum, int[] tag) {
    return HCSSTREAMPINVOKE.TK_Custom_Shader_GetVertexShaderTag(swigCPtr, (int)primitive_enum, tag);
  }

  public void SetPixelShaderTag(TKO_Custom_Shader_Primitive primitive_enum, int tag) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_SetPixelShaderTag(swigCPtr, (int)primitive_enum, tag);
  }

  public bool GetPixelShaderTag(TKO_Custom_Shader_Primitive primitive_enum, int[] tag) {
    return HCSSTREAMPINVOKE.TK_Custom_Shader_GetPixelShaderTag(swigCPtr, (int)primitive_enum, tag);
  }

  /// <summary>
  /// data and length are passed separately. length is not compared with data.Length on this side,
  /// so callers must keep the two consistent.
  /// </summary>
  public void SetShaderUniformsData(TKO_Custom_Shader_Def_Stage shader_stage, TKO_Custom_Shader_Primitive primitive_enum, byte[] data, int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_SetShaderUniformsData(swigCPtr, (int)shader_stage, (int)primitive_enum, data, length);
  }

  /// <summary>
  /// Whatever int the native call returns, including combinations or values with no named member,
  /// is cast straight to TKO_Custom_Shader_Option_Bits.
  /// </summary>
  public TKO_Custom_Shader_Option_Bits GetShaderUniformsDataFlag(TKO_Custom_Shader_Def_Stage shader_stage, TKO_Custom_Shader_Primitive primitive_enum) {
    return (TKO_Custom_Shader_Option_Bits)HCSSTREAMPINVOKE.TK_Custom_Shader_GetShaderUniformsDataFlag(swigCPtr, (int)shader_stage, (int)primitive_enum);
  }

  /// <summary>
  /// Wraps an existing native pointer. The base class gets the pointer converted by
  /// TK_Custom_ShaderUpcast, while swigCPtr keeps the original. The HandleRef keeps this wrapper
  /// reachable during each native call that receives it. cMemoryOwn decides whether Dispose deletes
  /// the native object.
  /// </summary>
  public TK_Custom_Shader(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.TK_Custom_ShaderUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native functions receive a null pointer instead of the call
  /// throwing.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Custom_Shader obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if finalization was not suppressed, which Dispose does, so the cleanup runs at
  /// most once.
  /// </summary>
  ~TK_Custom_Shader() {
    Dispose();
  }

  /// <summary>
  /// Each delegate is kept in a field for the life of the object because native code holds function
  /// pointers made from it. Without these references the garbage collector could collect a delegate
  /// that native code still calls. A field stays null when the runtime type does not override that
  /// method.
  /// </summary>
  private SwigDelegateTK_Custom_Shader_0 swigDelegate0;
  private SwigDelegateTK_Custom_Shader_1 swigDelegate1;
  private SwigDelegateTK_Custom_Shader_2 swigDelegate2;
  private SwigDelegateTK_Custom_Shader_3 swigDelegate3;
  private SwigDelegateTK_Custom_Shader_4 swigDelegate4;
  private SwigDelegateTK_Custom_Shader_5 swigDelegate5;
  private SwigDelegateTK_Custom_Shader_6 swigDelegate6;
  private SwigDelegateTK_Custom_Shader_7 swigDelegate7;
  private SwigDelegateTK_Custom_Shader_8 swigDelegate8;
  private SwigDelegateTK_Custom_Shader_9 swigDelegate9;
  /// <summary>
  /// Callback signatures as native code sees them: toolkits and handlers arrive as raw pointers,
  /// and statuses as int. Delegate type k matches swigDelegatek and swigMethodTypesk.
  /// </summary>
  public delegate int SwigDelegateTK_Custom_Shader_0(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_1(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_2(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateTK_Custom_Shader_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateTK_Custom_Shader_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateTK_Custom_Shader_6();
  public delegate bool SwigDelegateTK_Custom_Shader_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateTK_Custom_Shader_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateTK_Custom_Shader_9(System.IntPtr tk);

  /// <summary>
  /// Checks each overridable method in a fixed order and creates a delegate only where the runtime
  /// type overrides it. It then registers all ten delegates in one call, whose argument order must
  /// match the native connect function. For methods declared in TK_Custom_Shader itself the check
  /// is false, so that slot is passed as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTK_Custom_Shader_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTK_Custom_Shader_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTK_Custom_Shader_2(SwigDirectorExecute);
    // Interpret has two overloads, told apart by swigMethodTypes3 and swigMethodTypes4, and each
    // gets its own delegate.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTK_Custom_Shader_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTK_Custom_Shader_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTK_Custom_Shader_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTK_Custom_Shader_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTK_Custom_Shader_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTK_Custom_Shader_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateTK_Custom_Shader_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.TK_Custom_Shader_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks up the method with exactly the given parameter types, public or not, on the runtime
  /// type, and reports whether its most derived declaration is in a subclass. Example: for a
  /// subclass that overrides Write, the lookup returns that subclass's Write, so the result is
  /// true. Its Read still resolves to TK_Custom_Shader.Read, and IsSubclassOf returns false for the
  /// class itself.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TK_Custom_Shader));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls this entry point. It wraps the raw toolkit pointer in a BStreamFileToolkit
  /// with the ownership flag false, then calls the virtual Read, which reaches the subclass
  /// override.
  /// </summary>
  private int SwigDirectorRead(System.IntPtr tk) {
    return (int)Read(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorWrite(System.IntPtr tk) {
    return (int)Write(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorExecute(System.IntPtr tk) {
    return (int)Execute(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorInterpret__SWIG_0(System.IntPtr tk, int key, int variant) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key, variant);
  }

  private int SwigDirectorInterpret__SWIG_1(System.IntPtr tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  private int SwigDirectorInterpret_special(System.IntPtr tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  /// <summary>
  /// Has no arguments to wrap, so it simply calls the virtual Reset.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer becomes null instead of a wrapper around a null pointer.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler pointer becomes null. Any other pointer is wrapped with the ownership flag
  /// false.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists for the override lookups, shared by all instances. swigMethodTypes6 is empty
  /// because Reset takes no arguments.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(int) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(string) };
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(BStreamFileToolkit), typeof(Recorded_Instance) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(BStreamFileToolkit), typeof(SWIGTYPE_p_p_BBaseOpcodeHandler) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(BStreamFileToolkit) };
}
