/// <summary>
/// Wraps a native line-style opcode handler in a managed object whose virtual methods C# subclasses
/// can override. Outbound calls such as Execute or Interpret pass the stored handle to
/// HCSSTREAMPINVOKE entry points. Each picks an ordinary or an explicit entry depending on whether
/// the object is exactly this class, then rethrows any exception the native side left pending.
/// Inbound calls go the other way: the default constructor creates an owned native object, then
/// registers a delegate for each overridden virtual method so native code can reach the C#
/// override. Dispose and the finalizer delete the native object only when this wrapper owns it.
/// </summary>
public class HTK_Line_Style : TK_Line_Style {
  /// <summary>
  /// Raw pointer for this class's own native calls; the base class is given the upcast pointer, so
  /// the two may differ. Becomes a zero handle once disposed.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Delegates handed to native code by SwigDirectorConnect. Keeping them in fields keeps them
  /// reachable as long as this object lives, since the garbage collector cannot see the function
  /// pointers native code holds. Each stays null when its method is not overridden.
  /// </summary>
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_0 swigDelegate0;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_1 swigDelegate1;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_2 swigDelegate2;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_3 swigDelegate3;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_4 swigDelegate4;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_5 swigDelegate5;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_6 swigDelegate6;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_7 swigDelegate7;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_8 swigDelegate8;
  private HTK_Line_Style.SwigDelegateHTK_Line_Style_9 swigDelegate9;

  /// <summary>
  /// The base constructor receives the pointer converted to the base type, while swigCPtr keeps the
  /// unconverted one. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public HTK_Line_Style(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_Line_StyleUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Line_Style obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException here.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~HTK_Line_Style() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance stops two concurrent Dispose calls from both reaching the delete.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is cleared before the delete, so a later Dispose or the finalizer finds
        // swigCMemOwn false and never deletes twice. A non-owning wrapper only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Line_Style(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // For a subclass the explicit entry is used. An override that calls base.Execute then reaches
    // the native implementation instead of going back through the registered delegate into the
    // same override, which would recurse.
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Line_Style)) ? HCSSTREAMPINVOKE.HTK_Line_Style_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Line_Style_ExecuteSwigExplicitHTK_Line_Style(swigCPtr, BStreamFileToolkit.getCPtr(tk)));
    // Native code can record a managed exception during the call; it is rethrown here so the error
    // surfaces in the C# caller.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Line_Style)) ? HCSSTREAMPINVOKE.HTK_Line_Style_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Line_Style)) ? HCSSTREAMPINVOKE.HTK_Line_Style_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Line_Style_InterpretSwigExplicitHTK_Line_Style__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Line_Style)) ? HCSSTREAMPINVOKE.HTK_Line_Style_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Line_Style_Interpret_specialSwigExplicitHTK_Line_Style(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Line_Style)) ? HCSSTREAMPINVOKE.HTK_Line_Style_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Line_Style_CloneSwigExplicitHTK_Line_Style(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native object owned by this wrapper. The chained constructor stores swigCPtr first,
  /// which SwigDirectorConnect needs because it passes that handle to native code.
  /// </summary>
  public HTK_Line_Style() : this(HCSSTREAMPINVOKE.new_HTK_Line_Style(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Each check looks up one method by name and exact parameter types, so swigMethodTypes3 and
    // swigMethodTypes4 tell the two Interpret overloads apart. Methods not overridden leave their
    // delegate null.
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Line_Style_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Line_Style_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Line_Style_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Line_Style_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Line_Style_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Line_Style_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Line_Style_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Line_Style_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Line_Style_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Line_Style_9(SwigDirectorNeedsContext);
    // All ten slots, null ones included, are passed in the fixed order 0 to 9.
    HCSSTREAMPINVOKE.HTK_Line_Style_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Searches public and non-public instance methods of the runtime type. Example: for class
    // Dashed : HTK_Line_Style overriding Execute, DeclaringType is Dashed and the result is true.
    // For a plain HTK_Line_Style it is false, because IsSubclassOf is false for a type compared
    // with itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Line_Style));
    return hasDerivedMethod;
  }

  private int SwigDirectorRead(global::System.IntPtr tk) {
    // The toolkit wrapper is created without ownership, so it never deletes the caller's native
    // toolkit. The TK_Status result goes back as an int.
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
    // A zero instance pointer becomes null instead of a wrapper around a null pointer; a non-zero
    // one is wrapped without ownership.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists used by SwigDerivedClassHasMethod, each matching the delegate slot with the
  /// same index.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(int) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(string) };
  /// <summary>
  /// Reset takes no parameters, so its list is empty.
  /// </summary>
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(BStreamFileToolkit), typeof(Recorded_Instance) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(BStreamFileToolkit), typeof(SWIGTYPE_p_p_BBaseOpcodeHandler) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(BStreamFileToolkit) };

  /// <summary>
  /// Callback shapes native code invokes: int results carry a TK_Status value, and the bool results
  /// come from Match_Instance and NeedsContext.
  /// </summary>
  public delegate int SwigDelegateHTK_Line_Style_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_Style_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_Style_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Line_Style_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Line_Style_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Line_Style_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Line_Style_6();
  public delegate bool SwigDelegateHTK_Line_Style_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Line_Style_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Line_Style_9(global::System.IntPtr tk);
}
