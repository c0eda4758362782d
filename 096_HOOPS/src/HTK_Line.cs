/// <summary>
/// Wraps a native object behind a HandleRef and routes its virtual calls both ways between native
/// and managed code. Constructors create an owned native object and then register delegates for the
/// methods a C# subclass declares. Native code calls back through the SwigDirector* methods, which
/// wrap raw pointers without taking ownership. Managed calls to Execute, both Interpret overloads,
/// Interpret_special and Clone choose a native entry by exact runtime type and rethrow pending
/// native-side exceptions. Dispose, run directly or from the finalizer, deletes the native object
/// only while this wrapper owns it.
/// </summary>
public class HTK_Line : TK_Line {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Each callback slot stays null unless the runtime type overrides the matching method. Holding
  /// the delegate in a field keeps it from being collected while native code may still invoke it.
  /// </summary>
  private HTK_Line.SwigDelegateHTK_Line_0 swigDelegate0;
  private HTK_Line.SwigDelegateHTK_Line_1 swigDelegate1;
  private HTK_Line.SwigDelegateHTK_Line_2 swigDelegate2;
  private HTK_Line.SwigDelegateHTK_Line_3 swigDelegate3;
  private HTK_Line.SwigDelegateHTK_Line_4 swigDelegate4;
  private HTK_Line.SwigDelegateHTK_Line_5 swigDelegate5;
  private HTK_Line.SwigDelegateHTK_Line_6 swigDelegate6;
  private HTK_Line.SwigDelegateHTK_Line_7 swigDelegate7;
  private HTK_Line.SwigDelegateHTK_Line_8 swigDelegate8;
  private HTK_Line.SwigDelegateHTK_Line_9 swigDelegate9;

  
  /// <summary>
  /// Attaches to an existing native object. The base class gets the pointer converted by
  /// HTK_LineUpcast, while swigCPtr keeps this class's own pointer. cMemoryOwn says whether Dispose
  /// deletes it.
  /// </summary>
  public HTK_Line(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_LineUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper maps to a handle around IntPtr.Zero, so callers can pass a missing argument
  /// through as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Line obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer fallback, so an owned native object is freed even without an explicit Dispose.
  /// </summary>
  ~HTK_Line() {
    Dispose();
  }

  /// <summary>
  /// Serialized on this and safe to repeat: after the first call the handle is zero, so the body's
  /// delete is skipped. SuppressFinalize stops the finalizer from repeating the work before
  /// base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before delete_HTK_Line, so no path can delete the native object a
          // second time.
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Line(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Builds an owned native object for the given opcode. The callbacks are connected in the body
  /// because swigCPtr is only set once this(...) returns.
  /// </summary>
  public HTK_Line(byte opcode) : this(HCSSTREAMPINVOKE.new_HTK_Line__SWIG_0(opcode), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Parameterless form, using a separate native constructor entry with the same ownership and
  /// callback setup.
  /// </summary>
  public HTK_Line() : this(HCSSTREAMPINVOKE.new_HTK_Line__SWIG_1(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Objects of exactly HTK_Line use the ordinary native entry. Subclasses, including one calling
  /// base.Execute, use the explicit entry, so the native implementation runs without bouncing back
  /// into the C# override. Any exception recorded during the call is rethrown before the int is
  /// cast to TK_Status.
  /// </summary>
  public override TK_Status Execute(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(HTK_Line)) ? HCSSTREAMPINVOKE.HTK_Line_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Line_ExecuteSwigExplicitHTK_Line(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Three-argument Interpret, tied to the __SWIG_0 native entries; same dispatch and exception
  /// check as Execute.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    int ret = (GetType() == typeof(HTK_Line)) ? HCSSTREAMPINVOKE.HTK_Line_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Unlike HTK_Instance, this class overrides the two-argument Interpret as well, tied to the
  /// __SWIG_1 native entries.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    int ret = (GetType() == typeof(HTK_Line)) ? HCSSTREAMPINVOKE.HTK_Line_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Line_InterpretSwigExplicitHTK_Line__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same dispatch as Execute; special is marshalled as a string.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(HTK_Line)) ? HCSSTREAMPINVOKE.HTK_Line_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Line_Interpret_specialSwigExplicitHTK_Line(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same dispatch as Execute; a null handler reaches native code as a zero pointer through
  /// getCPtr.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(HTK_Line)) ? HCSSTREAMPINVOKE.HTK_Line_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Line_CloneSwigExplicitHTK_Line(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Builds a delegate only for methods a subclass declares and passes null for the rest. Example:
  /// overriding Reset() alone sets only swigDelegate6.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Line_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Line_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Line_2(SwigDirectorExecute);
    // Both Interpret slots are looked up by name plus exact parameter types, so each overload is
    // detected separately.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Line_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Line_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Line_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Line_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Line_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Line_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Line_9(SwigDirectorNeedsContext);
    // Arguments are positional, so the delegate order fixes which native slot reaches which C#
    // method.
    HCSSTREAMPINVOKE.HTK_Line_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Finds the method with these exact parameter types among public and non-public instance
  /// methods. It reports an override only if the declaring type lies strictly below HTK_Line;
  /// without an override DeclaringType is HTK_Line or an ancestor, and the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Line));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Wraps the native toolkit pointer with ownership false, so this temporary wrapper never deletes
  /// it, and returns the status as an int.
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

  /// <summary>
  /// Target of the two-argument callback, reaching the Interpret(tk, key) override declared above
  /// or a subclass's own.
  /// </summary>
  private int SwigDirectorInterpret__SWIG_1(global::System.IntPtr tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  private int SwigDirectorInterpret_special(global::System.IntPtr tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  /// <summary>
  /// No pointers to wrap, so the callback forwards straight to Reset.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer is passed on as null; a non-zero one gets a non-owning
  /// Recorded_Instance wrapper.
  /// </summary>
  private bool SwigDirectorMatch_Instance(global::System.IntPtr tk, global::System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// handler is mapped like instance above: zero becomes null, otherwise a non-owning wrapper.
  /// </summary>
  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Signatures checked by SwigDerivedClassHasMethod. Index N pairs with swigDelegateN;
  /// swigMethodTypes6 is empty for the argument-free Reset.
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
  /// Native-side shapes of the callbacks: pointers travel as IntPtr and statuses as int, each
  /// matching its SwigDirector method.
  /// </summary>
  public delegate int SwigDelegateHTK_Line_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Line_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Line_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Line_6();
  public delegate bool SwigDelegateHTK_Line_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Line_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Line_9(global::System.IntPtr tk);
}
