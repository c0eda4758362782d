/// <summary>
/// Wraps a native custom-shader-definition opcode handler through a HandleRef, forwarding calls
/// through HCSSTREAMPINVOKE. Calls that return a status rethrow any exception left pending by the
/// native layer. Read, Write, Clone, Reset and SetTextures choose a plain or explicit native entry
/// point by comparing the runtime type with this class. The public constructor creates an owned
/// native object and then runs SwigDirectorConnect, which registers callback delegates only for
/// methods a subclass overrides. The setters pass a name, stage, source, vertex outputs, inputs,
/// uniforms and a texture length to the native object; most come as a string form and a length-only
/// form.
/// </summary>
public class TK_Custom_Shader_Definition : BBaseOpcodeHandler {
  /// <summary>
  /// Native pointer typed as this class; the base holds the upcast form. Dispose zeroes it, and a
  /// zero handle marks the wrapper as released.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag is cleared before delete_TK_Custom_Shader_Definition runs, and the handle
  /// is zeroed after it, so repeated calls never delete twice. A non-owning wrapper skips the
  /// delete and just forgets the pointer. Everything runs under a lock on this object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_TK_Custom_Shader_Definition(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      // Stops the finalizer from running Dispose again after an explicit call; base.Dispose then
      // releases the base's own state.
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// swigCPtr is set by the chained constructor before SwigDirectorConnect passes it to native
  /// code. The native object created here is owned by this wrapper.
  /// </summary>
  public TK_Custom_Shader_Definition() : this(HCSSTREAMPINVOKE.new_TK_Custom_Shader_Definition(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// For an instance whose type is exactly this class, the normal native Read runs. For a subclass,
  /// the explicit entry point runs, so a subclass override calling base.Read gets the native
  /// implementation and is not dispatched back into itself. A pending exception from the call is
  /// rethrown before the int is cast to TK_Status.
  /// </summary>
  public override TK_Status Read(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Custom_Shader_Definition)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_Read(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_ReadSwigExplicitTK_Custom_Shader_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same type-based choice and exception check as Read.
  /// </summary>
  public override TK_Status Write(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Custom_Shader_Definition)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_WriteSwigExplicitTK_Custom_Shader_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// getCPtr maps a null handler to a zero pointer before the native Clone call.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(TK_Custom_Shader_Definition)) ? HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_CloneSwigExplicitTK_Custom_Shader_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Has one native entry point and no director hook, so subclasses cannot change what native code
  /// runs here.
  /// </summary>
  public TK_Status ReadAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_ReadAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Mirrors ReadAscii in the write direction.
  /// </summary>
  public TK_Status WriteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_WriteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// The type test matches Read, and there is no status to return.
  /// </summary>
  public override void Reset() {
    if (GetType() == typeof(TK_Custom_Shader_Definition))
      HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_Reset(swigCPtr);
    else
      HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_ResetSwigExplicitTK_Custom_Shader_Definition(swigCPtr);
  }

  /// <summary>
  /// Each text field has two overloads. The string form hands the text to native code, and the int
  /// form passes only a length, with no text.
  /// </summary>
  public void SetName(string name) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetName__SWIG_0(swigCPtr, name);
  }

  public void SetName(int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetName__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// The stage is a plain int here rather than an enum, and this side does not check its range.
  /// </summary>
  public void SetShaderStage(int stage) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetShaderStage(swigCPtr, stage);
  }

  /// <summary>
  /// String form of the source setter. SetSource(int) below takes a length instead.
  /// </summary>
  public void SetSource(string source) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetSource__SWIG_0(swigCPtr, source);
  }

  public void SetSource(int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetSource__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// The parameter is named vertex_outputs, and SetVertexOutputs(int) is its length-only
  /// counterpart.
  /// </summary>
  public void SetVertexOutputs(string vertex_outputs) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_0(swigCPtr, vertex_outputs);
  }

  public void SetVertexOutputs(int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetVertexOutputs__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// The parameter is named vertex_inputs although the method is SetInputs.
  /// </summary>
  public void SetInputs(string vertex_inputs) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetInputs__SWIG_0(swigCPtr, vertex_inputs);
  }

  public void SetInputs(int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetInputs__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// Passes the uniforms text. SetUniforms(int) passes a length only.
  /// </summary>
  public void SetUniforms(string uniforms) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetUniforms__SWIG_0(swigCPtr, uniforms);
  }

  public void SetUniforms(int length) {
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetUniforms__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// Virtual, unlike the other setters, and backed by a director callback, so a subclass override
  /// is reached both from managed callers and through the native callback. The type test works as
  /// in Read: a subclass that calls base.SetTextures reaches the explicit native entry point
  /// instead of its own override again.
  /// </summary>
  public virtual void SetTextures(int length) {
    if (GetType() == typeof(TK_Custom_Shader_Definition))
      HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetTextures(swigCPtr, length);
    else
      HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_SetTexturesSwigExplicitTK_Custom_Shader_Definition(swigCPtr, length);
  }

  /// <summary>
  /// Wraps an existing native pointer. The base gets the result of
  /// TK_Custom_Shader_DefinitionUpcast, and swigCPtr keeps the original pointer. The HandleRef
  /// keeps this wrapper reachable while a native call uses it. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  public TK_Custom_Shader_Definition(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.TK_Custom_Shader_DefinitionUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which reaches native code as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Custom_Shader_Definition obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs cleanup only when Dispose has not already suppressed finalization.
  /// </summary>
  ~TK_Custom_Shader_Definition() {
    Dispose();
  }

  /// <summary>
  /// Holds the delegates for as long as native code may call them. Each field stays null unless the
  /// runtime type overrides the matching method.
  /// </summary>
  private SwigDelegateTK_Custom_Shader_Definition_0 swigDelegate0;
  private SwigDelegateTK_Custom_Shader_Definition_1 swigDelegate1;
  private SwigDelegateTK_Custom_Shader_Definition_2 swigDelegate2;
  private SwigDelegateTK_Custom_Shader_Definition_3 swigDelegate3;
  private SwigDelegateTK_Custom_Shader_Definition_4 swigDelegate4;
  private SwigDelegateTK_Custom_Shader_Definition_5 swigDelegate5;
  private SwigDelegateTK_Custom_Shader_Definition_6 swigDelegate6;
  private SwigDelegateTK_Custom_Shader_Definition_7 swigDelegate7;
  private SwigDelegateTK_Custom_Shader_Definition_8 swigDelegate8;
  private SwigDelegateTK_Custom_Shader_Definition_9 swigDelegate9;
  private SwigDelegateTK_Custom_Shader_Definition_10 swigDelegate10;
  /// <summary>
  /// Native-side callback signatures. Delegate types 0 to 9 match the custom-shader handler's list,
  /// and type 10 adds SetTextures with its single int.
  /// </summary>
  public delegate int SwigDelegateTK_Custom_Shader_Definition_0(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_1(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_2(System.IntPtr tk);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateTK_Custom_Shader_Definition_6();
  public delegate bool SwigDelegateTK_Custom_Shader_Definition_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateTK_Custom_Shader_Definition_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateTK_Custom_Shader_Definition_9(System.IntPtr tk);
  public delegate void SwigDelegateTK_Custom_Shader_Definition_10(int length);

  /// <summary>
  /// Tests the eleven overridable methods in a fixed order and passes all eleven delegates, null or
  /// not, to the native connect call in that same order. For methods declared in this class itself
  /// the test is false.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTK_Custom_Shader_Definition_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTK_Custom_Shader_Definition_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTK_Custom_Shader_Definition_2(SwigDirectorExecute);
    // The two Interpret overloads are distinguished by parameter lists 3 and 4 and registered
    // separately.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTK_Custom_Shader_Definition_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTK_Custom_Shader_Definition_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTK_Custom_Shader_Definition_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTK_Custom_Shader_Definition_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTK_Custom_Shader_Definition_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTK_Custom_Shader_Definition_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateTK_Custom_Shader_Definition_9(SwigDirectorNeedsContext);
    // Delegate 10 is the registration for SetTextures, the only setter that can be overridden.
    if (SwigDerivedClassHasMethod("SetTextures", swigMethodTypes10))
      swigDelegate10 = new SwigDelegateTK_Custom_Shader_Definition_10(SwigDirectorSetTextures);
    HCSSTREAMPINVOKE.TK_Custom_Shader_Definition_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10);
  }

  /// <summary>
  /// Looks up the method by name and exact parameter types on the runtime type, including
  /// non-public methods. The result is true only when the declaring type is a strict subclass.
  /// Example: a subclass overriding SetTextures(int) yields that subclass as the declaring type, so
  /// the result is true. On this class itself the declaring type is TK_Custom_Shader_Definition,
  /// and IsSubclassOf returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TK_Custom_Shader_Definition));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the raw toolkit pointer with the ownership flag false before calling the virtual Read.
  /// Execute, Interpret and the other callbacks below follow the same pattern.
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

  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer is passed on as null.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler pointer is passed on as null. Any other pointer is wrapped with the ownership
  /// flag false.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Lets native code reach a subclass SetTextures override. The argument is a plain int, so
  /// nothing needs wrapping.
  /// </summary>
  private void SwigDirectorSetTextures(int length) {
    SetTextures(length);
  }

  /// <summary>
  /// Parameter lists for the override lookups, one per delegate index and shared across instances.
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
  /// <summary>
  /// Matches SetTextures(int) exactly, for delegate 10.
  /// </summary>
  private static System.Type[] swigMethodTypes10 = new System.Type[] { typeof(int) };
}
