/// <summary>
/// Wraps a native linear-pattern opcode handler, built from an opcode byte, so that C# subclasses
/// can override its virtual methods. Outbound calls take the stored handle into HCSSTREAMPINVOKE,
/// choose the ordinary or explicit entry by whether the runtime type is exactly this class, and
/// rethrow any exception pending from native code. Inbound calls arrive through delegates that the
/// opcode constructor registers once the native object exists, one for each virtual method a
/// subclass overrides. Each callback turns raw pointers into non-owning wrappers and calls the C#
/// method. Ownership, set at construction, decides whether Dispose deletes the native object.
/// </summary>
public class HTK_Linear_Pattern : TK_Linear_Pattern {
  /// <summary>
  /// Holds this class's own pointer, not the upcast one given to the base class; Dispose resets it
  /// to a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Referenced from this object so the delegates stay alive while native code may call them; null
  /// for any method the runtime type does not override.
  /// </summary>
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_0 swigDelegate0;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_1 swigDelegate1;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_2 swigDelegate2;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_3 swigDelegate3;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_4 swigDelegate4;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_5 swigDelegate5;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_6 swigDelegate6;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_7 swigDelegate7;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_8 swigDelegate8;
  private HTK_Linear_Pattern.SwigDelegateHTK_Linear_Pattern_9 swigDelegate9;

  /// <summary>
  /// The opcode constructor uses this with ownership true. Passing false wraps a native object
  /// whose lifetime is managed elsewhere, and Dispose then only drops the handle.
  /// </summary>
  public HTK_Linear_Pattern(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_Linear_PatternUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Linear_Pattern obj) {
    // Null maps to a zero handle rather than throwing.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~HTK_Linear_Pattern() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed, so the delete is skipped.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared first, so a repeated Dispose or the finalizer cannot delete the
          // same native object again.
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Linear_Pattern(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Suppressed whether or not anything was deleted, so the finalizer does not run Dispose
      // again after an explicit call.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The opcode byte goes straight to the native constructor. Director connection comes after the
  /// chained constructor has stored swigCPtr, because it passes that handle to native code.
  /// </summary>
  public HTK_Linear_Pattern(byte opcode) : this(HCSSTREAMPINVOKE.new_HTK_Linear_Pattern(opcode), true) {
    SwigDirectorConnect();
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // A subclass calling base.Execute must land on the explicit entry. The ordinary entry would
    // dispatch through the registered delegate back into the override and recurse.
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Linear_Pattern)) ? HCSSTREAMPINVOKE.HTK_Linear_Pattern_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Linear_Pattern_ExecuteSwigExplicitHTK_Linear_Pattern(swigCPtr, BStreamFileToolkit.getCPtr(tk)));
    // Rethrows an exception the native side recorded during the call, after the status has been
    // read.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // Same exact-type routing; key and variant pass through unchanged.
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Linear_Pattern)) ? HCSSTREAMPINVOKE.HTK_Linear_Pattern_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Linear_Pattern)) ? HCSSTREAMPINVOKE.HTK_Linear_Pattern_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Linear_Pattern_InterpretSwigExplicitHTK_Linear_Pattern__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TK_Status Interpret(BStreamFileToolkit tk) {
    // Neither an override nor one of the ten delegate slots. It always calls the same native entry
    // whatever the runtime type, and native code has no callback path to a C# version of this
    // one-argument form.
    TK_Status ret = (TK_Status)HCSSTREAMPINVOKE.HTK_Linear_Pattern_Interpret__SWIG_2(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Linear_Pattern)) ? HCSSTREAMPINVOKE.HTK_Linear_Pattern_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Linear_Pattern_Interpret_specialSwigExplicitHTK_Linear_Pattern(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    // A null handler wrapper becomes a zero pointer through getCPtr.
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Linear_Pattern)) ? HCSSTREAMPINVOKE.HTK_Linear_Pattern_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Linear_Pattern_CloneSwigExplicitHTK_Linear_Pattern(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void SwigDirectorConnect() {
    // One reflection check per delegate slot. A slot gets a delegate only when the runtime type
    // declares its own override, so a direct HTK_Linear_Pattern instance registers none.
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Linear_Pattern_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Linear_Pattern_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Linear_Pattern_2(SwigDirectorExecute);
    // Interpret is checked twice, with different parameter lists, one for each overload that
    // native code can call back.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Linear_Pattern_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Linear_Pattern_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Linear_Pattern_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Linear_Pattern_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Linear_Pattern_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Linear_Pattern_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Linear_Pattern_9(SwigDirectorNeedsContext);
    // Null delegates are passed too, keeping every argument in the same position as the slot
    // numbering.
    HCSSTREAMPINVOKE.HTK_Linear_Pattern_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Matches the exact parameter types against public and non-public instance methods, so an
    // overload with a different signature is not taken as the override.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // True only when the declaring type is strictly derived from HTK_Linear_Pattern. Example: a
    // subclass overriding Reset yields its own type here, giving true and a non-null
    // swigDelegate6.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Linear_Pattern));
    return hasDerivedMethod;
  }

  private int SwigDirectorRead(global::System.IntPtr tk) {
    // The toolkit is wrapped without ownership, so the temporary wrapper never deletes the native
    // toolkit. The status is returned as an int.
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
    // No arguments to convert and no result to pass back.
    Reset();
  }

  private bool SwigDirectorMatch_Instance(global::System.IntPtr tk, global::System.IntPtr instance) {
    // A zero instance pointer becomes null; otherwise a non-owning Recorded_Instance wrapper is
    // passed to the override.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    // The handler pointer gets the same zero-to-null mapping and is wrapped without ownership.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists read by SwigDerivedClassHasMethod; each index matches the delegate slot with
  /// the same number.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(int) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(string) };
  /// <summary>
  /// Reset has no parameters, hence the empty list.
  /// </summary>
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(BStreamFileToolkit), typeof(Recorded_Instance) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(BStreamFileToolkit), typeof(SWIGTYPE_p_p_BBaseOpcodeHandler) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(BStreamFileToolkit) };

  /// <summary>
  /// Signatures native code uses to call back. int results carry TK_Status values, while slots 7
  /// and 9 return the bool from Match_Instance and NeedsContext.
  /// </summary>
  public delegate int SwigDelegateHTK_Linear_Pattern_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Linear_Pattern_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Linear_Pattern_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Linear_Pattern_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Linear_Pattern_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Linear_Pattern_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Linear_Pattern_6();
  public delegate bool SwigDelegateHTK_Linear_Pattern_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Linear_Pattern_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Linear_Pattern_9(global::System.IntPtr tk);
}
