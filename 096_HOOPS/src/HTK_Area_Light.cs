/// <summary>
/// Wraps a native area-light opcode handler so that managed code can drive it and can override its
/// methods. The wrapper keeps a handle to the native object. Execute, both Interpret overloads,
/// Interpret_special and Clone each forward to a native entry point and rethrow any exception the
/// native side left pending. The parameterless constructor builds a new native object and registers
/// callbacks, but only for methods a derived class overrides, so native code reaches those
/// overrides through the private bridge methods. Dispose, whether called directly or from the
/// finalizer, deletes the native object only while this wrapper owns it.
/// </summary>
public class HTK_Area_Light : TK_Area_Light {
  /// <summary>
  /// Handle to the native object as this exact type. It is kept apart from the base class's handle
  /// because the constructor gives the base an upcast pointer.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Callback delegates passed to native code. Each stays null unless a derived class overrides the
  /// matching method. Holding them in fields keeps them from being garbage collected while the
  /// native object can still call them.
  /// </summary>
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_0 swigDelegate0;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_1 swigDelegate1;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_2 swigDelegate2;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_3 swigDelegate3;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_4 swigDelegate4;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_5 swigDelegate5;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_6 swigDelegate6;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_7 swigDelegate7;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_8 swigDelegate8;
  private HTK_Area_Light.SwigDelegateHTK_Area_Light_9 swigDelegate9;
    /// <summary>
    /// Wraps an existing native pointer without registering any callbacks. cMemoryOwn decides
    /// whether Dispose deletes that native object.
    /// </summary>
    public HTK_Area_Light(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_Area_LightUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing object can still be passed to native calls.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Area_Light obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object when Dispose was never called explicitly.
  /// </summary>
  ~HTK_Area_Light() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is then zeroed, so a repeated
  /// call finds a zero handle and deletes nothing. The lock stops two concurrent calls from
  /// deleting the same native object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Area_Light(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // An exact HTK_Area_Light uses the ordinary entry point. A derived type uses the explicit
    // entry, which runs the native implementation itself, so an override that calls base.Execute
    // is not routed back into itself through its registered callback.
    int ret = (GetType() == typeof(HTK_Area_Light)) ? HCSSTREAMPINVOKE.HTK_Area_Light_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Area_Light_ExecuteSwigExplicitHTK_Area_Light(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // An exception recorded by the native layer during the call is rethrown here, before any
    // status is returned.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // Uses the same exact-type versus derived-type choice as Execute. key and variant are passed
    // through unchanged.
    int ret = (GetType() == typeof(HTK_Area_Light)) ? HCSSTREAMPINVOKE.HTK_Area_Light_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    int ret = (GetType() == typeof(HTK_Area_Light)) ? HCSSTREAMPINVOKE.HTK_Area_Light_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Area_Light_InterpretSwigExplicitHTK_Area_Light__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// The special string goes to native code along with the key, using the same dispatch rule.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(HTK_Area_Light)) ? HCSSTREAMPINVOKE.HTK_Area_Light_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Area_Light_Interpret_specialSwigExplicitHTK_Area_Light(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(HTK_Area_Light)) ? HCSSTREAMPINVOKE.HTK_Area_Light_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Area_Light_CloneSwigExplicitHTK_Area_Light(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Creates and owns a new native object, then registers callbacks. Objects built from an existing
  /// pointer through the other constructor get no callbacks.
  /// </summary>
  public HTK_Area_Light() : this(HCSSTREAMPINVOKE.new_HTK_Area_Light(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Must run after swigCPtr is set, because the connect call hands that handle to native code.
  /// Each check uses the exact parameter list in its swigMethodTypes array, which is what lets the
  /// two Interpret overloads get separate delegates. Native code receives null for each delegate
  /// left unassigned.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Area_Light_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Area_Light_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Area_Light_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Area_Light_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Area_Light_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Area_Light_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Area_Light_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Area_Light_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Area_Light_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Area_Light_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Area_Light_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks the method up on the runtime type by its exact parameter types. The declaring type is a
  /// strict subclass only when a class derived from HTK_Area_Light declares the method. Example: a
  /// subclass overriding only Execute(BStreamFileToolkit) gets true for "Execute" and false for
  /// "Reset", and a plain HTK_Area_Light gets false for every name.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Area_Light));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Entry from native code. The raw toolkit pointer is wrapped with ownership false, so the
  /// temporary wrapper never deletes the native toolkit. The status enum returns as an int.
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
  /// Takes no parameters, matching the empty type array used to look up Reset.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer becomes null rather than a wrapper around a null pointer. A non-zero
  /// pointer is wrapped without taking ownership.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// Same zero-to-null rule for the handler pointer. The wrapper does not own the handler.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists for the reflection lookups, indexed to match the delegates: array n describes
  /// the managed method bridged by delegate n.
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
  /// Signatures that native code calls through. Toolkits and other objects arrive as raw pointers,
  /// and statuses return as int.
  /// </summary>
  public delegate int SwigDelegateHTK_Area_Light_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Area_Light_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Area_Light_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Area_Light_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Area_Light_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Area_Light_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Area_Light_6();
  public delegate bool SwigDelegateHTK_Area_Light_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Area_Light_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Area_Light_9(System.IntPtr tk);
}
