/// <summary>
/// Wraps a native font handler so managed code can drive it, and lets a managed subclass receive
/// calls back from native code. Each public override forwards to a native entry point through the
/// stored handle and rethrows any pending exception. The parameterless constructor creates a native
/// object that this wrapper owns, then registers callbacks only for the virtual methods a subclass
/// overrides. Dispose and the finalizer share one release path that deletes an owned native object
/// at most once.
/// </summary>
public class HTK_Font : TK_Font {
  /// <summary>
  /// Handle to the native object. Pairing the pointer with this wrapper keeps the wrapper reachable
  /// while a P/Invoke call that receives the handle is running. It is zero after Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer is passed through HTK_FontUpcast before the base class receives it, while this
  /// class keeps the pointer as given. cMemoryOwn decides whether Dispose deletes the native
  /// object. This constructor does not call SwigDirectorConnect.
  /// </summary>
  public HTK_Font(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_FontUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null through to native functions
  /// without checking first.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Font obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was not already called, because Dispose suppresses finalization.
  /// </summary>
  ~HTK_Font() {
    Dispose();
  }
  
  /// <summary>
  /// The lock serialises a Dispose call against the finalizer. Ownership is cleared before
  /// delete_HTK_Font, so a repeated call cannot delete the same native object twice. The handle is
  /// then zeroed, so later calls skip the native branch, but base.Dispose is still called every
  /// time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Font(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// When the runtime type is exactly HTK_Font, the plain native entry point is used. For any
  /// subclass, the ExecuteSwigExplicitHTK_Font entry point is used instead, and this is the path a
  /// subclass override reaches when it calls base.Execute. An exception left pending by the native
  /// call is thrown here instead of returning the status.
  /// </summary>
  public override TK_Status Execute(BStreamFileToolkit tk) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Font)) ? HCSSTREAMPINVOKE.HTK_Font_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Font_ExecuteSwigExplicitHTK_Font(swigCPtr, BStreamFileToolkit.getCPtr(tk)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same dispatch rule as Execute. This overload carries both key and variant and maps to the
  /// __SWIG_0 entry points.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Font)) ? HCSSTREAMPINVOKE.HTK_Font_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two-argument overload maps to the __SWIG_1 entry points; the suffix keeps the two native
  /// overloads apart.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Font)) ? HCSSTREAMPINVOKE.HTK_Font_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Font_InterpretSwigExplicitHTK_Font__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The special string is handed to the native call unchanged. Dispatch and exception handling
  /// follow Execute.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Font)) ? HCSSTREAMPINVOKE.HTK_Font_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Font_Interpret_specialSwigExplicitHTK_Font(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The handler is passed by its native handle. Dispatch and exception handling follow Execute.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Font)) ? HCSSTREAMPINVOKE.HTK_Font_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Font_CloneSwigExplicitHTK_Font(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Callback signatures handed to native code, one for each overridable method, in this order:
  /// Read, Write, Execute, Interpret with key and variant, Interpret with key, Interpret_special,
  /// Reset, Match_Instance, Clone, NeedsContext. The first three have the same shape but remain
  /// distinct types. The toolkit and handler arrive as raw pointers, and status values cross as
  /// int.
  /// </summary>
  public delegate int SwigDelegateHTK_Font_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Font_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Font_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Font_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Font_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Font_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Font_6();
  public delegate bool SwigDelegateHTK_Font_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Font_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Font_9(System.IntPtr tk);

  /// <summary>
  /// Registered delegates are held in fields so the garbage collector does not reclaim them while
  /// native code still holds their function pointers. A slot stays null when the subclass does not
  /// override that method.
  /// </summary>
  private SwigDelegateHTK_Font_0 swigDelegate0;
  private SwigDelegateHTK_Font_1 swigDelegate1;
  private SwigDelegateHTK_Font_2 swigDelegate2;
  private SwigDelegateHTK_Font_3 swigDelegate3;
  private SwigDelegateHTK_Font_4 swigDelegate4;
  private SwigDelegateHTK_Font_5 swigDelegate5;
  private SwigDelegateHTK_Font_6 swigDelegate6;
  private SwigDelegateHTK_Font_7 swigDelegate7;
  private SwigDelegateHTK_Font_8 swigDelegate8;
  private SwigDelegateHTK_Font_9 swigDelegate9;

  /// <summary>
  /// Creates a native object owned by this wrapper, then registers callbacks. SwigDirectorConnect
  /// reads swigCPtr, which the chained constructor has already set.
  /// </summary>
  public HTK_Font() : this(HCSSTREAMPINVOKE.new_HTK_Font(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each check looks up one method by name and exact parameter types. For a plain HTK_Font every
  /// check fails, so all ten delegates passed to HTK_Font_director_connect are null. For example, a
  /// subclass that overrides only Execute(BStreamFileToolkit) gets swigDelegate2 set and the other
  /// nine left null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Font_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Font_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Font_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Font_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Font_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Font_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Font_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Font_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Font_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Font_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Font_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// GetMethod on the runtime type returns the most derived declaration with exactly these
  /// parameter types. IsSubclassOf is false for HTK_Font itself and for its bases, so only a
  /// declaration in a class below HTK_Font counts.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Font));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each callback body wraps the raw toolkit pointer in a BStreamFileToolkit created with
  /// ownership false. It then calls the virtual method and returns the resulting status as int.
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
  /// A zero instance pointer is passed on as null rather than wrapped.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// The same zero-to-null rule applies to the handler pointer before Clone is called.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Exact parameter lists used by SwigDerivedClassHasMethod. Arrays 3 and 4 tell the two Interpret
  /// overloads apart by arity, and array 6 is empty to match the parameterless Reset.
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
