/// <summary>
/// Wraps a native texture opcode handler for C# callers and lets subclasses replace its virtual
/// steps. The parameterless constructor creates and owns the native object. SwigDirectorConnect
/// then checks by reflection which of ten virtual members a subclass declares and registers a
/// delegate for each, so native code calls back into those overrides through the SwigDirector*
/// methods. Calls from C# to Write, Execute, Interpret, Interpret_special, Reset and Clone go into
/// native code, picking an ordinary or explicit entry by runtime type. Dispose deletes the native
/// object at most once, and only when the wrapper owns it.
/// </summary>
public class HTK_Texture : TK_Texture {
  /// <summary>
  /// This class's own handle to the native object, separate from the upcast pointer given to the
  /// base class. It is reset to zero by Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Delegates registered with native code. Storing them here keeps them alive as long as this
  /// wrapper, and a step without a subclass override leaves its slot null.
  /// </summary>
  private HTK_Texture.SwigDelegateHTK_Texture_0 swigDelegate0;
  private HTK_Texture.SwigDelegateHTK_Texture_1 swigDelegate1;
  private HTK_Texture.SwigDelegateHTK_Texture_2 swigDelegate2;
  private HTK_Texture.SwigDelegateHTK_Texture_3 swigDelegate3;
  private HTK_Texture.SwigDelegateHTK_Texture_4 swigDelegate4;
  private HTK_Texture.SwigDelegateHTK_Texture_5 swigDelegate5;
  private HTK_Texture.SwigDelegateHTK_Texture_6 swigDelegate6;
  private HTK_Texture.SwigDelegateHTK_Texture_7 swigDelegate7;
  private HTK_Texture.SwigDelegateHTK_Texture_8 swigDelegate8;
  private HTK_Texture.SwigDelegateHTK_Texture_9 swigDelegate9;

  /// <summary>
  /// Wraps an existing pointer without connecting callbacks. The base class gets the pointer
  /// converted by HTK_TextureUpcast, and cMemoryOwn controls whether Dispose deletes the native
  /// object.
  /// </summary>
  public HTK_Texture(global::System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_TextureUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, which native calls receive as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Texture obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only when Dispose was not called first, since Dispose suppresses finalization.
  /// </summary>
  ~HTK_Texture() {
    Dispose();
  }

   public override void Dispose() {
    // The lock keeps the finalizer and an explicit Dispose from running this block at the same
    // time.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Clearing the flag before deleting ensures a second Dispose never deletes the native
        // object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Texture(swigCPtr);
        }
        // A zero handle makes any later Dispose skip straight to the base call. A non-owning
        // wrapper only loses its handle here.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }


   /// <summary>
   /// Creates and owns a new native texture handler. This is the only constructor that connects
   /// director callbacks.
   /// </summary>
   public HTK_Texture() : this(HCSSTREAMPINVOKE.new_HTK_Texture(), true) {
    SwigDirectorConnect();
  }

   /// <summary>
   /// Exact HTK_Texture instances use the ordinary entry. Subclasses use the explicit entry, so a
   /// subclass Write that calls base.Write runs the native HTK_Texture code rather than looping
   /// back into the override.
   /// </summary>
   public override TK_Status Write(BStreamFileToolkit tk) {
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Texture_WriteSwigExplicitHTK_Texture(swigCPtr, BStreamFileToolkit.getCPtr(tk));
     // An exception recorded during the native call is thrown here, before the int result is cast
     // to TK_Status.
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Execute(BStreamFileToolkit tk) {
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Texture_ExecuteSwigExplicitHTK_Texture(swigCPtr, BStreamFileToolkit.getCPtr(tk));
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret(BStreamFileToolkit tk,int key,int variant) {
     // The three-argument overload pairs with the __SWIG_0 entries and swigMethodTypes3. Dispatch
     // and exception handling match Write.
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret(BStreamFileToolkit tk,int key) {
     // The two-argument overload pairs with the __SWIG_1 entries and swigMethodTypes4.
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Texture_InterpretSwigExplicitHTK_Texture__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   public override TK_Status Interpret_special(BStreamFileToolkit tk,int key,string special) {
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Texture_Interpret_specialSwigExplicitHTK_Texture(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

   /// <summary>
   /// Uses the same type test as the other calls. It has no status to return, and no pending
   /// exception is checked after the native call.
   /// </summary>
   public override void Reset() {
     if (GetType() == typeof(HTK_Texture))
       HCSSTREAMPINVOKE.HTK_Texture_Reset(swigCPtr);
     else
       HCSSTREAMPINVOKE.HTK_Texture_ResetSwigExplicitHTK_Texture(swigCPtr);
   }

   public override TK_Status Clone(BStreamFileToolkit tk,SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
     // The handler is passed through its own getCPtr, and a null handler reaches native code as a
     // zero pointer.
     int ret = (GetType() == typeof(HTK_Texture)) ? HCSSTREAMPINVOKE.HTK_Texture_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Texture_CloneSwigExplicitHTK_Texture(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
     if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
     return (TK_Status)ret;
   }

  /// <summary>
  /// Each check matches a name plus an exact parameter array, which is how the two Interpret
  /// overloads get separate delegates.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Texture_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Texture_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Texture_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Texture_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Texture_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Texture_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Texture_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Texture_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Texture_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Texture_9(SwigDirectorNeedsContext);
    // Passes all ten delegates in fixed order, with nulls for steps a subclass did not override.
    // Each position matches the number in the delegate type name.
    HCSSTREAMPINVOKE.HTK_Texture_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Returns true only when the method found on the runtime type is declared in a strict subclass
  /// of HTK_Texture. For a plain HTK_Texture, every check returns false, because Write, Reset and
  /// the rest are declared in HTK_Texture or its bases.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Texture));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The native toolkit pointer is wrapped with ownership false, so the short-lived wrapper never
  /// deletes it. The returned status is passed back as an int.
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

  /// <summary>
  /// Parameterless, matching SwigDelegateHTK_Texture_6 and the empty swigMethodTypes6.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  private bool SwigDirectorMatch_Instance(global::System.IntPtr tk, global::System.IntPtr instance) {
    // A zero instance pointer arrives as null. Otherwise it is wrapped without ownership.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == global::System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(global::System.IntPtr tk, global::System.IntPtr handler) {
    // A zero handler pointer becomes null, and any other value is wrapped without ownership.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == global::System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(global::System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Signatures the native side calls through, numbered like the swigDelegate fields. Status
  /// results are int and pointers are IntPtr.
  /// </summary>
  public delegate int SwigDelegateHTK_Texture_0(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Texture_1(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Texture_2(global::System.IntPtr tk);
  public delegate int SwigDelegateHTK_Texture_3(global::System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Texture_4(global::System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Texture_5(global::System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Texture_6();
  public delegate bool SwigDelegateHTK_Texture_7(global::System.IntPtr tk, global::System.IntPtr instance);
  public delegate int SwigDelegateHTK_Texture_8(global::System.IntPtr tk, global::System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Texture_9(global::System.IntPtr tk);

  /// <summary>
  /// Reflection signatures for SwigDerivedClassHasMethod, where entry N serves delegate N. They are
  /// static because they are the same for every instance.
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
