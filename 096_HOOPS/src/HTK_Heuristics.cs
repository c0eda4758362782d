/// <summary>
/// Wraps a native heuristics opcode handler so managed code can call it, and so a managed subclass
/// can override its virtual methods. Each public override forwards to native code through the
/// handle in swigCPtr, then rethrows any exception the native side left pending. The parameterless
/// constructor creates an owned native object and registers managed callbacks, but only for methods
/// a subclass redeclares. Native code calls back through the SwigDirector methods, which wrap raw
/// pointers in non-owning proxies. Dispose deletes the native object only when this wrapper owns
/// it, then clears the handle.
/// </summary>
public class HTK_Heuristics : TK_Heuristics {
  /// <summary>
  /// Pointer to the native object as this exact class; the base class receives the upcast pointer
  /// instead. HandleRef keeps this wrapper reachable while a native call uses it.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Callback delegates handed to native code. Holding them in fields keeps them alive as long as
  /// this object, because the garbage collector cannot see references held by native code. A field
  /// stays null when no subclass overrides the matching method.
  /// </summary>
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_0 swigDelegate0;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_1 swigDelegate1;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_2 swigDelegate2;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_3 swigDelegate3;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_4 swigDelegate4;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_5 swigDelegate5;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_6 swigDelegate6;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_7 swigDelegate7;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_8 swigDelegate8;
  private HTK_Heuristics.SwigDelegateHTK_Heuristics_9 swigDelegate9;

  /// <summary>
  /// The base gets the pointer converted by HTK_HeuristicsUpcast, while this class keeps the
  /// original. cMemoryOwn decides whether Dispose deletes the native object. Wrapping an existing
  /// pointer this way connects no callbacks.
  /// </summary>
  public HTK_Heuristics(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_HeuristicsUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Heuristics obj) {
    // A null wrapper maps to a zero handle, so native calls receive it as a null pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~HTK_Heuristics() {
    Dispose();
  }

  public override void Dispose() {
    // Locking serializes Dispose on this instance. After the first call the handle is zero and the
    // delete is skipped, so repeated calls do nothing further.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later call can delete the same native
          // object again.
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Heuristics(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // If the runtime type is exactly HTK_Heuristics, the ordinary native entry dispatches
    // virtually. For a subclass, the explicit variant runs the native class's own implementation.
    // A subclass override calling base.Execute is therefore not routed back through the callback
    // into itself, which would recurse without end.
    int ret = (GetType() == typeof(HTK_Heuristics)) ? HCSSTREAMPINVOKE.HTK_Heuristics_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Heuristics_ExecuteSwigExplicitHTK_Heuristics(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // Native code records exceptions raised during the call, including those thrown by managed
    // callbacks. They are rethrown here, before the returned status is used.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // Same dispatch rule as Execute, with key and variant passed through unchanged.
    int ret = (GetType() == typeof(HTK_Heuristics)) ? HCSSTREAMPINVOKE.HTK_Heuristics_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    int ret = (GetType() == typeof(HTK_Heuristics)) ? HCSSTREAMPINVOKE.HTK_Heuristics_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Heuristics_InterpretSwigExplicitHTK_Heuristics__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(HTK_Heuristics)) ? HCSSTREAMPINVOKE.HTK_Heuristics_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Heuristics_Interpret_specialSwigExplicitHTK_Heuristics(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(HTK_Heuristics)) ? HCSSTREAMPINVOKE.HTK_Heuristics_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Heuristics_CloneSwigExplicitHTK_Heuristics(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Order matters: the chained constructor sets swigCPtr before SwigDirectorConnect reads it. The
  /// new native object is owned, so Dispose deletes it.
  /// </summary>
  public HTK_Heuristics() : this(HCSSTREAMPINVOKE.new_HTK_Heuristics(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Builds a delegate only for each redeclared method, then passes all ten to native code in one
  /// call. Native code receives null for the rest. For example, a subclass that overrides only
  /// Execute leaves swigDelegate2 set and the other nine null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Heuristics_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Heuristics_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Heuristics_2(SwigDirectorExecute);
    // Both Interpret overloads share a name, so swigMethodTypes3 and swigMethodTypes4 select which
    // overload is checked.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Heuristics_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Heuristics_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Heuristics_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Heuristics_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Heuristics_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Heuristics_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Heuristics_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Heuristics_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Reflection finds the most-derived public or non-public instance method with exactly these
  /// parameter types. The result is true only when that method is declared in a strict subclass, so
  /// methods declared on HTK_Heuristics itself or on its bases give false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Heuristics));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The toolkit pointer is wrapped with ownership false, so the temporary wrapper never deletes
  /// the native toolkit. The status enum goes back to native code as an int.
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

  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    // A zero instance pointer becomes null rather than a wrapper around a null pointer. A nonzero
    // one becomes a non-owning Recorded_Instance.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter signatures for the reflection lookups, one per callback, in the same order as the
  /// delegates. The empty array matches the parameterless Reset.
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
  /// Callback signatures as native code sees them: pointers arrive as IntPtr and statuses as int.
  /// Match_Instance and NeedsContext return bool.
  /// </summary>
  public delegate int SwigDelegateHTK_Heuristics_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Heuristics_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Heuristics_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Heuristics_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Heuristics_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Heuristics_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Heuristics_6();
  public delegate bool SwigDelegateHTK_Heuristics_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Heuristics_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Heuristics_9(System.IntPtr tk);
}
