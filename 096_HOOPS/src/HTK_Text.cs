/// <summary>
/// Wraps a native text opcode handler so C# code can call it and subclasses can replace its virtual
/// steps. The opcode constructor creates and owns the native object. It then calls
/// SwigDirectorConnect, which uses reflection to find the virtual members a subclass overrides and
/// registers a delegate for each, so native calls to those steps come back into the C# override
/// through the SwigDirector* bridges. Calls from C# to Execute, Interpret, Interpret_special and
/// Clone go the other way, into native code, choosing a plain or explicit entry by runtime type.
/// Dispose deletes the native object only when this wrapper owns it.
/// </summary>
public class HTK_Text : TK_Text {
  /// <summary>
  /// Handle to this class's own view of the native object, while the base class holds the upcast
  /// pointer. It becomes zero after Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Callback delegates handed to native code. Keeping them in fields keeps them reachable for as
  /// long as this wrapper. Each stays null for any step a subclass does not override.
  /// </summary>
  private HTK_Text.SwigDelegateHTK_Text_0 swigDelegate0;
  private HTK_Text.SwigDelegateHTK_Text_1 swigDelegate1;
  private HTK_Text.SwigDelegateHTK_Text_2 swigDelegate2;
  private HTK_Text.SwigDelegateHTK_Text_3 swigDelegate3;
  private HTK_Text.SwigDelegateHTK_Text_4 swigDelegate4;
  private HTK_Text.SwigDelegateHTK_Text_5 swigDelegate5;
  private HTK_Text.SwigDelegateHTK_Text_6 swigDelegate6;
  private HTK_Text.SwigDelegateHTK_Text_7 swigDelegate7;
  private HTK_Text.SwigDelegateHTK_Text_8 swigDelegate8;
  private HTK_Text.SwigDelegateHTK_Text_9 swigDelegate9;

  /// <summary>
  /// Wraps an existing native pointer without connecting director callbacks. cMemoryOwn decides
  /// whether Dispose later deletes the native object. The base class receives the pointer converted
  /// by HTK_TextUpcast.
  /// </summary>
  public HTK_Text(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_TextUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer instead of this line
  /// throwing.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Text obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~HTK_Text() {
    Dispose();
  }

   public override void Dispose() {
    // The lock serializes Dispose between the finalizer and any explicit caller.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a repeated Dispose cannot delete the
        // native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Text(swigCPtr);
        }
        // Zeroing the handle makes later calls skip this block. A non-owning wrapper only has its
        // handle cleared.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


   /// <summary>
   /// Creates and owns a native handler for the given opcode. Only this constructor connects
   /// director callbacks.
   /// </summary>
   public HTK_Text(byte opcode) : this(HCSSTREAMPINVOKE.new_HTK_Text(opcode), true) {
    SwigDirectorConnect();
  }

   public override TK_Status Execute(BStreamFileToolkit tk) {
     // An exact HTK_Text uses the ordinary native call. A subclass uses the explicit entry, so an
     // override that calls base.Execute reaches the native HTK_Text implementation instead of
     // being dispatched back to itself.
     int ret = (GetType() == typeof(HTK_Text)) ? HCSSTREAMPINVOKE.HTK_Text_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Text_ExecuteSwigExplicitHTK_Text(swigCPtr, BStreamFileToolkit.getCPtr(tk));
     // An exception recorded by the native side during the call is rethrown here, before the int
     // result is cast to TK_Status.
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret(BStreamFileToolkit tk,int key,int variant) {
     // Follows the same dispatch and exception rule as Execute. This three-argument overload pairs
     // with the __SWIG_0 entries and with swigMethodTypes3.
     int ret = (GetType() == typeof(HTK_Text)) ? HCSSTREAMPINVOKE.HTK_Text_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret(BStreamFileToolkit tk,int key) {
     // The two-argument overload pairs with the __SWIG_1 entries and with swigMethodTypes4.
     int ret = (GetType() == typeof(HTK_Text)) ? HCSSTREAMPINVOKE.HTK_Text_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Text_InterpretSwigExplicitHTK_Text__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret_special(BStreamFileToolkit tk,int key,string special) {
     int ret = (GetType() == typeof(HTK_Text)) ? HCSSTREAMPINVOKE.HTK_Text_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Text_Interpret_specialSwigExplicitHTK_Text(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Clone(BStreamFileToolkit tk,SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
     // The handler is converted with its own getCPtr, and the status comes back as an int like the
     // other calls.
     int ret = (GetType() == typeof(HTK_Text)) ? HCSSTREAMPINVOKE.HTK_Text_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Text_CloneSwigExplicitHTK_Text(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

  /// <summary>
  /// Each lookup uses a name and an exact parameter list, so the two Interpret overloads are told
  /// apart only by swigMethodTypes3 and swigMethodTypes4.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Text_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Text_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Text_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Text_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Text_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Text_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Text_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Text_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Text_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Text_9(SwigDirectorNeedsContext);
    // All ten delegates, nulls included, are passed in fixed order. Each argument's position
    // matches the number in its delegate type.
    HCSSTREAMPINVOKE.HTK_Text_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Returns true only when the method found on the runtime type is declared in a strict subclass
  /// of HTK_Text. For example, a subclass overriding only Execute gives true for "Execute" and
  /// false for the other nine checks.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Text));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The toolkit pointer is wrapped with ownership false, so the temporary wrapper never deletes
  /// the native toolkit. The status enum goes back to native code as an int.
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
    // A zero instance pointer becomes null. Any other value is wrapped without taking ownership.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    // A zero handler pointer becomes null in the same way.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Native callback signatures, numbered like the swigDelegate fields. Status results travel as
  /// int and pointers as IntPtr.
  /// </summary>
  public delegate int SwigDelegateHTK_Text_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Text_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Text_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Text_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Text_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Text_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Text_6();
  public delegate bool SwigDelegateHTK_Text_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Text_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Text_9(global::System.IntPtr tk);

  /// <summary>
  /// Parameter lists for SwigDerivedClassHasMethod, where entry N belongs to delegate N.
  /// swigMethodTypes6 is empty because Reset takes no parameters.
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
