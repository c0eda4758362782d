/// <summary>
/// Exposes a native bounding opcode handler to managed code. Three constructors build the native
/// object from an opcode alone, from min and max arrays, or from a center array and a radius. Each
/// of these takes ownership of the new native object and then registers callbacks for whichever of
/// ten methods a derived class overrides. Execute, the Interpret overloads, Interpret_special and
/// Clone forward to native entry points, choosing a different entry for derived types, and rethrow
/// any exception the native side left pending. Dispose or the finalizer deletes the native object
/// only while this wrapper owns it.
/// </summary>
public class HTK_Bounding : TK_Bounding {
  /// <summary>
  /// Native pointer typed as this class. The base class receives a separately upcast pointer, so
  /// the two handles are kept independently.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Delegates registered with native code. Unoverridden methods leave theirs null. Keeping them as
  /// fields ties their lifetime to this wrapper, so the collector does not free them while native
  /// code may still invoke them.
  /// </summary>
  private HTK_Bounding.SwigDelegateHTK_Bounding_0 swigDelegate0;
  private HTK_Bounding.SwigDelegateHTK_Bounding_1 swigDelegate1;
  private HTK_Bounding.SwigDelegateHTK_Bounding_2 swigDelegate2;
  private HTK_Bounding.SwigDelegateHTK_Bounding_3 swigDelegate3;
  private HTK_Bounding.SwigDelegateHTK_Bounding_4 swigDelegate4;
  private HTK_Bounding.SwigDelegateHTK_Bounding_5 swigDelegate5;
  private HTK_Bounding.SwigDelegateHTK_Bounding_6 swigDelegate6;
  private HTK_Bounding.SwigDelegateHTK_Bounding_7 swigDelegate7;
  private HTK_Bounding.SwigDelegateHTK_Bounding_8 swigDelegate8;
  private HTK_Bounding.SwigDelegateHTK_Bounding_9 swigDelegate9;
  /// <summary>
  /// Adopts an existing native pointer and registers no callbacks. When cMemoryOwn is false,
  /// Dispose leaves the native object alone.
  /// </summary>
  public HTK_Bounding(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_BoundingUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle instead of throwing.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Bounding obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was skipped, because Dispose suppresses finalization.
  /// </summary>
  ~HTK_Bounding() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is reset before deleting, and the handle is zeroed afterwards, so a second
  /// call neither deletes again nor touches a stale pointer. Locking on the instance serializes
  /// concurrent calls.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Bounding(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Builds and owns a native object from the opcode alone, then connects the callbacks for any
  /// overridden methods.
  /// </summary>
  public HTK_Bounding(byte opcode) : this(HCSSTREAMPINVOKE.new_HTK_Bounding__SWIG_0(opcode), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Has the same ownership and callback registration as the opcode-only constructor. The min and
  /// max arrays are passed to native code as given.
  /// </summary>
  public HTK_Bounding(byte opcode, float[] min, float[] max) : this(HCSSTREAMPINVOKE.new_HTK_Bounding__SWIG_1(opcode, min, max), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Native construction from a center array and a radius, followed by the same callback
  /// registration.
  /// </summary>
  public HTK_Bounding(byte opcode, float[] center, float radius) : this(HCSSTREAMPINVOKE.new_HTK_Bounding__SWIG_2(opcode, center, radius), true) {
    SwigDirectorConnect();
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // Choosing the explicit entry for subclasses makes the native class's own Execute run. Without
    // this, an override calling base.Execute would go native, hit its own callback, and recurse.
    int ret = (GetType() == typeof(HTK_Bounding)) ? HCSSTREAMPINVOKE.HTK_Bounding_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Bounding_ExecuteSwigExplicitHTK_Bounding(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // Any exception stored by the native layer during the call surfaces here as a managed throw.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // key and variant are forwarded unchanged, with the same subclass-dependent choice of entry
    // point.
    int ret = (GetType() == typeof(HTK_Bounding)) ? HCSSTREAMPINVOKE.HTK_Bounding_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    // The two-argument Interpret has its own native entry pair, separate from the overload that
    // takes a variant.
    int ret = (GetType() == typeof(HTK_Bounding)) ? HCSSTREAMPINVOKE.HTK_Bounding_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Bounding_InterpretSwigExplicitHTK_Bounding__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    // special is marshalled as a string to native code, with the same dispatch rule.
    int ret = (GetType() == typeof(HTK_Bounding)) ? HCSSTREAMPINVOKE.HTK_Bounding_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Bounding_Interpret_specialSwigExplicitHTK_Bounding(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    // Clone follows the same split. The native result code becomes the returned status.
    int ret = (GetType() == typeof(HTK_Bounding)) ? HCSSTREAMPINVOKE.HTK_Bounding_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Bounding_CloneSwigExplicitHTK_Bounding(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Runs after the native object and swigCPtr exist, because the final connect call needs the
  /// handle. Interpret is checked twice with different type arrays so that each overload gets its
  /// own delegate. Slots whose checks fail stay null when passed to native code.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Bounding_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Bounding_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Bounding_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Bounding_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Bounding_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Bounding_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Bounding_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Bounding_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Bounding_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Bounding_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Bounding_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Finds the method on the runtime type by exact signature and reports whether it was declared
  /// below HTK_Bounding. For a bare HTK_Bounding, DeclaringType is HTK_Bounding or one of its
  /// bases, so the answer is false. A subclass declaring Clone(BStreamFileToolkit,
  /// SWIGTYPE_p_p_BBaseOpcodeHandler) yields true for "Clone".
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Bounding));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called by native code. The toolkit pointer is wrapped without ownership, so discarding this
  /// temporary wrapper leaves the native toolkit intact.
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
  /// Reset has no arguments, which matches the empty array swigMethodTypes6.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance pointer is passed on as null. Any other pointer is wrapped without ownership.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler pointer becomes null, matching the instance case above.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Signatures searched for by SwigDerivedClassHasMethod. Index n pairs with swigDelegate n and
  /// the bridge method it wraps.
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
  /// Native-facing callback shapes: raw pointers in, int status or bool out, and no return value
  /// for Reset.
  /// </summary>
  public delegate int SwigDelegateHTK_Bounding_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Bounding_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Bounding_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Bounding_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Bounding_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Bounding_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Bounding_6();
  public delegate bool SwigDelegateHTK_Bounding_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Bounding_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Bounding_9(System.IntPtr tk);
}
