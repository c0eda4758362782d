/// <summary>
/// Wraps a native object behind a HandleRef and lets a C# subclass override its virtual methods so
/// that native code calls back into managed code. Each public constructor creates an owned native
/// object and then calls SwigDirectorConnect. That method uses reflection to find which of ten
/// methods a subclass declares, and hands the native side a delegate for each of them and null for
/// the rest. Calls from native code arrive in the SwigDirector* methods, which wrap raw pointers in
/// non-owning wrappers and forward to the overridable C# methods. Calls from managed code go
/// through Execute, Interpret, Interpret_special and Clone, which pick a native entry by exact
/// runtime type and rethrow any exception the native side left pending. Dispose frees the native
/// object only while this wrapper still owns it.
/// </summary>
public class HTK_Instance : TK_Instance {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// One field per callback slot. A slot stays null unless the runtime type overrides the matching
  /// method. The field holds the delegate for as long as this wrapper lives, so it is not collected
  /// while native code may still call it.
  /// </summary>
  private HTK_Instance.SwigDelegateHTK_Instance_0 swigDelegate0;
  private HTK_Instance.SwigDelegateHTK_Instance_1 swigDelegate1;
  private HTK_Instance.SwigDelegateHTK_Instance_2 swigDelegate2;
  private HTK_Instance.SwigDelegateHTK_Instance_3 swigDelegate3;
  private HTK_Instance.SwigDelegateHTK_Instance_4 swigDelegate4;
  private HTK_Instance.SwigDelegateHTK_Instance_5 swigDelegate5;
  private HTK_Instance.SwigDelegateHTK_Instance_6 swigDelegate6;
  private HTK_Instance.SwigDelegateHTK_Instance_7 swigDelegate7;
  private HTK_Instance.SwigDelegateHTK_Instance_8 swigDelegate8;
  private HTK_Instance.SwigDelegateHTK_Instance_9 swigDelegate9;

  
  /// <summary>
  /// Attaches this wrapper to an existing native object. The base class receives the pointer
  /// converted by HTK_InstanceUpcast, while swigCPtr keeps the unconverted one. cMemoryOwn decides
  /// whether Dispose later deletes the native object. Pairing the handle with this keeps the
  /// wrapper reachable until each interop call that takes swigCPtr has returned.
  /// </summary>
  public HTK_Instance(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_InstanceUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// Returns the handle to pass to interop calls. A null wrapper yields a handle to IntPtr.Zero
  /// instead of throwing, so a missing argument reaches native code as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Instance obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs if the wrapper is collected without an explicit Dispose, so an owned native object is
  /// still released.
  /// </summary>
  ~HTK_Instance() {
    Dispose();
  }

  /// <summary>
  /// Teardown runs under a lock on this and can be repeated. After the first call the handle is
  /// zero, so later calls skip the delete. SuppressFinalize stops the finalizer from running the
  /// same work again, and base.Dispose then runs the base class's own step.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so even a re-entrant call cannot delete the
          // same native object twice.
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Instance(swigCPtr);
        }
        // Zeroing the handle makes later calls skip this block, and getCPtr then hands out a null
        // pointer.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Creates an owned native object from indices, variants, options and a transform array, then
  /// registers callbacks for the methods a subclass overrides. SwigDirectorConnect runs in the
  /// body, after this(...) has set swigCPtr, because it passes that handle to the native side.
  /// </summary>
  public HTK_Instance(int from_index, int from_variant, int to_index, int to_variant, int options, float[] xform) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_0(from_index, from_variant, to_index, to_variant, options, xform), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Each shorter overload drops trailing arguments and calls its own native constructor entry; all
  /// of them own the result and connect callbacks.
  /// </summary>
  public HTK_Instance(int from_index, int from_variant, int to_index, int to_variant, int options) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_1(from_index, from_variant, to_index, to_variant, options), true) {
    SwigDirectorConnect();
  }

  public HTK_Instance(int from_index, int from_variant, int to_index, int to_variant) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_2(from_index, from_variant, to_index, to_variant), true) {
    SwigDirectorConnect();
  }

  public HTK_Instance(int from_index, int from_variant, int to_index) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_3(from_index, from_variant, to_index), true) {
    SwigDirectorConnect();
  }

  public HTK_Instance(int from_index, int from_variant) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_4(from_index, from_variant), true) {
    SwigDirectorConnect();
  }

  public HTK_Instance(int from_index) : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_5(from_index), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Parameterless form, going through new_HTK_Instance__SWIG_6 with the same ownership and
  /// callback setup.
  /// </summary>
  public HTK_Instance() : this(HCSSTREAMPINVOKE.new_HTK_Instance__SWIG_6(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Dispatches by exact runtime type. A plain HTK_Instance uses the ordinary native entry. Any
  /// subclass, including one reaching here through base.Execute, uses the explicit entry, which
  /// runs the native implementation instead of dispatching back into the C# override and looping. A
  /// managed exception recorded during the native call is rethrown here, and the int result is cast
  /// to TK_Status.
  /// </summary>
  public override TK_Status Execute(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(HTK_Instance)) ? HCSSTREAMPINVOKE.HTK_Instance_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Instance_ExecuteSwigExplicitHTK_Instance(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same type test and pending-exception check as Execute; key and variant pass through unchanged.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    int ret = (GetType() == typeof(HTK_Instance)) ? HCSSTREAMPINVOKE.HTK_Instance_Interpret(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Instance_InterpretSwigExplicitHTK_Instance(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same pattern as Execute, with special marshalled to the native side as a string.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(HTK_Instance)) ? HCSSTREAMPINVOKE.HTK_Instance_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Instance_Interpret_specialSwigExplicitHTK_Instance(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same pattern as Execute. getCPtr turns a null handler into a zero pointer for the native call.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(HTK_Instance)) ? HCSSTREAMPINVOKE.HTK_Instance_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Instance_CloneSwigExplicitHTK_Instance(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Fills only the slots whose method a subclass declares; the others are passed as null. Example:
  /// a subclass that overrides only Execute(BStreamFileToolkit) gets just swigDelegate2 set.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Instance_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Instance_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Instance_2(SwigDirectorExecute);
    // The two Interpret overloads share a name and are told apart by their type arrays: three
    // parameters in swigMethodTypes3 and two in swigMethodTypes4.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Instance_3(SwigDirectorInterpret);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Instance_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Instance_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Instance_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Instance_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Instance_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Instance_9(SwigDirectorNeedsContext);
    // The ten delegates are passed by position, so their order decides which native slot calls
    // which C# method.
    HCSSTREAMPINVOKE.HTK_Instance_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks up the method with exactly these parameter types among the runtime type's public and
  /// non-public instance methods. It counts as overridden only when its declaring type lies
  /// strictly below HTK_Instance. For a plain HTK_Instance, or a subclass that does not override,
  /// DeclaringType is HTK_Instance or an ancestor, and IsSubclassOf returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Instance));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native callback entry. The raw toolkit pointer is wrapped with ownership false, so finalizing
  /// this temporary wrapper does not delete the native toolkit. The status goes back as an int.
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

  /// <summary>
  /// Receives the three-argument callback and forwards key and variant to the overridable
  /// Interpret.
  /// </summary>
  private int SwigDirectorInterpret(global::System.IntPtr tk, int key, int variant) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key, variant);
  }

  /// <summary>
  /// Forwards to the two-argument Interpret, which this class inherits without overriding.
  /// </summary>
  private int SwigDirectorInterpret__SWIG_1(global::System.IntPtr tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  private int SwigDirectorInterpret_special(global::System.IntPtr tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  /// <summary>
  /// Reset carries no pointers, so the callback forwards directly.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer becomes null rather than a wrapper around IntPtr.Zero; a non-zero one
  /// is wrapped without ownership.
  /// </summary>
  private bool SwigDirectorMatch_Instance(global::System.IntPtr tk, global::System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// handler gets the same zero-to-null mapping as instance in Match_Instance.
  /// </summary>
  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists for SwigDerivedClassHasMethod. Entry N describes the C# signature whose
  /// override fills swigDelegateN. swigMethodTypes6 is empty because Reset takes no arguments.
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
  /// Native-facing signatures: wrapper objects appear as IntPtr and statuses as int. Each matches
  /// the SwigDirector method bound to it in SwigDirectorConnect.
  /// </summary>
  public delegate int SwigDelegateHTK_Instance_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Instance_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Instance_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Instance_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Instance_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Instance_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Instance_6();
  public delegate bool SwigDelegateHTK_Instance_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Instance_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Instance_9(global::System.IntPtr tk);
}
