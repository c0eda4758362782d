/// <summary>
/// Wraps a native matrix opcode handler so managed code can call into it and native code can call
/// back into managed overrides. Building it from an opcode creates and owns the native object, then
/// hands native code one delegate per virtual method that a subclass overrides. Those delegates
/// wrap raw pointers in non-owning managed objects and forward to the overrides. Managed calls go
/// to the normal native entry point when the object is exactly HTK_Matrix, and to the explicit
/// HTK_Matrix variant otherwise, which is what a subclass's base call needs. Any exception recorded
/// by the native layer is rethrown after each call.
/// </summary>
public class HTK_Matrix : TK_Matrix {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a native call
  /// uses it. It is reset to zero once Dispose has run.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Callbacks given to native code. They are kept in fields so the garbage collector cannot
  /// reclaim them while native code may still call them. A field stays null when the runtime type
  /// does not override the matching method.
  /// </summary>
  private SwigDelegateHTK_Matrix_0 swigDelegate0;
  private SwigDelegateHTK_Matrix_1 swigDelegate1;
  private SwigDelegateHTK_Matrix_2 swigDelegate2;
  private SwigDelegateHTK_Matrix_3 swigDelegate3;
  private SwigDelegateHTK_Matrix_4 swigDelegate4;
  private SwigDelegateHTK_Matrix_5 swigDelegate5;
  private SwigDelegateHTK_Matrix_6 swigDelegate6;
  private SwigDelegateHTK_Matrix_7 swigDelegate7;
  private SwigDelegateHTK_Matrix_8 swigDelegate8;
  private SwigDelegateHTK_Matrix_9 swigDelegate9;

  /// <summary>
  /// The same pointer is upcast for the base wrapper. cMemoryOwn decides whether Dispose deletes
  /// the native object.
  /// </summary>
  public HTK_Matrix(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_MatrixUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of the
  /// call throwing.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Matrix obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~HTK_Matrix()  {
    Dispose();
  }

  /// <summary>
  /// The lock stops two Dispose calls from racing. Clearing swigCMemOwn before the delete means a
  /// repeated call finds nothing to free, and the zeroed handle skips the block entirely.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Matrix(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Passes true, so this wrapper owns and later deletes the native object. Director connection
  /// must come after the native object exists because it uses swigCPtr.
  /// </summary>
  public HTK_Matrix(byte opcode) : this(HCSSTREAMPINVOKE.new_HTK_Matrix(opcode), true) {
    SwigDirectorConnect();
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // For example, a plain new HTK_Matrix(op).Execute(tk) calls HTK_Matrix_Execute. An instance of
    // a subclass that reaches here through base.Execute calls the explicit variant instead.
    TK_Status ret = (TK_Status)(((GetType() == typeof(HTK_Matrix)) ? HCSSTREAMPINVOKE.HTK_Matrix_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Matrix_ExecuteSwigExplicitHTK_Matrix(swigCPtr, BStreamFileToolkit.getCPtr(tk))));
    // Native code cannot throw across the boundary, so it records the error and this line raises
    // it in managed code.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    TK_Status ret = (TK_Status)(((GetType() == typeof(HTK_Matrix)) ? HCSSTREAMPINVOKE.HTK_Matrix_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a variant. It is told apart from the three-argument one by its own native
  /// entry points and director slot.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    TK_Status ret = (TK_Status)(((GetType() == typeof(HTK_Matrix)) ? HCSSTREAMPINVOKE.HTK_Matrix_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Matrix_InterpretSwigExplicitHTK_Matrix__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    TK_Status ret = (TK_Status)(((GetType() == typeof(HTK_Matrix)) ? HCSSTREAMPINVOKE.HTK_Matrix_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Matrix_Interpret_specialSwigExplicitHTK_Matrix(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The handler argument is a pointer to a pointer, which the native Clone uses to pass back the
  /// new handler.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    TK_Status ret = (TK_Status)(((GetType() == typeof(HTK_Matrix)) ? HCSSTREAMPINVOKE.HTK_Matrix_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Matrix_CloneSwigExplicitHTK_Matrix(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler))));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The order of the delegates must match the parameters of HTK_Matrix_director_connect. Slots for
  /// methods the runtime type does not override are passed as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Matrix_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Matrix_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Matrix_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Matrix_3(SwigDirectorInterpret__SWIG_0);
    // Both Interpret overloads share a name, so the separate parameter type arrays pick which
    // override is checked.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Matrix_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Matrix_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Matrix_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Matrix_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Matrix_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Matrix_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Matrix_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Finds the method with this exact signature among public and non-public instance methods of the
  /// runtime type, including inherited ones. The result is true only when the declaring type lies
  /// strictly below HTK_Matrix. For example, a subclass that overrides Execute gives true, while a
  /// plain HTK_Matrix resolves to its own Execute and gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    return (methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Matrix)));
  }

  /// <summary>
  /// The raw toolkit pointer is wrapped with ownership false, so the wrapper never frees the native
  /// toolkit. The status enum is returned to native code as an int.
  /// </summary>
  private int SwigDirectorRead(global::System.IntPtr tk) {
    return (int)Read(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorWrite(global::System.IntPtr tk) {
    return (int)Write(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorExecute(global::System.IntPtr tk) {
    return (int)Execute(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorInterpret__SWIG_0(global::System.IntPtr tk, int key, int variant) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key, variant);
  }

  private int SwigDirectorInterpret__SWIG_1(global::System.IntPtr tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  private int SwigDirectorInterpret_special(global::System.IntPtr tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  private void SwigDirectorReset() {
    Reset();
  }

  private bool SwigDirectorMatch_Instance(global::System.IntPtr tk, global::System.IntPtr instance) {
    // A zero instance pointer reaches the override as null, not as a wrapper around a null
    // pointer.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    // As with the instance in Match_Instance, a zero handler pointer becomes null for the
    // override.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Each array must list the exact parameter types of its method for the reflection lookup to
  /// match. The sixth is empty because Reset takes no arguments.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(BStreamFileToolkit) };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(BStreamFileToolkit) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(BStreamFileToolkit) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(int) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(BStreamFileToolkit), typeof(int) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(string) };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] { typeof(BStreamFileToolkit), typeof(Recorded_Instance) };
  private static global::System.Type[] swigMethodTypes8 = new global::System.Type[] { typeof(BStreamFileToolkit), typeof(SWIGTYPE_p_p_BBaseOpcodeHandler) };
  private static global::System.Type[] swigMethodTypes9 = new global::System.Type[] { typeof(BStreamFileToolkit) };
  /// <summary>
  /// These signatures mirror the native callbacks: toolkits, instances and handlers travel as
  /// IntPtr, and TK_Status travels as int.
  /// </summary>
  public delegate int SwigDelegateHTK_Matrix_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Matrix_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Matrix_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Matrix_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Matrix_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Matrix_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Matrix_6();
  public delegate bool SwigDelegateHTK_Matrix_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Matrix_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Matrix_9(global::System.IntPtr tk);
}
