/// <summary>
/// Wraps a native glyph-definition handler for managed callers and lets a managed subclass take
/// over its virtual methods. The public overrides send each call to native code through swigCPtr,
/// picking the entry point by whether the runtime type is this class or a subclass, and rethrow any
/// exception recorded during the call. Constructing with no arguments allocates an owned native
/// object and connects callbacks for the methods a subclass declares. Those callbacks wrap raw
/// pointers in non-owning managed objects before calling back into the overrides. Dispose, also
/// reached from the finalizer, deletes the native object only while this wrapper owns it.
/// </summary>
public class HTK_Glyph_Definition : TK_Glyph_Definition {
  /// <summary>
  /// Holds the native pointer together with this wrapper, so the wrapper cannot be collected in the
  /// middle of a native call that uses it. Dispose resets it to a zero handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// HTK_Glyph_DefinitionUpcast adjusts the pointer given to the base class, while swigCPtr keeps
  /// cPtr itself. A wrapper made this way registers no callbacks, because only the parameterless
  /// constructor calls SwigDirectorConnect.
  /// </summary>
  public HTK_Glyph_Definition(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_Glyph_DefinitionUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, letting native functions receive a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Glyph_Definition obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Skipped when Dispose has already run, since Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~HTK_Glyph_Definition() {
    Dispose();
  }
  
  /// <summary>
  /// The steps run in this order. Under the lock, if a handle is still set and owned, swigCMemOwn
  /// is turned off before delete_HTK_Glyph_Definition, so no second call repeats the delete. The
  /// handle is then replaced with zero, and finalization is suppressed. A second call finds a zero
  /// handle and does only the last two steps.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Glyph_Definition(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// GetType() is compared with typeof(HTK_Glyph_Definition) and not tested with "is", so even an
  /// empty subclass goes to the ExecuteSwigExplicitHTK_Glyph_Definition entry point. The choice
  /// depends only on the runtime type, not on which methods the subclass overrides. A pending
  /// exception wins over the returned status.
  /// </summary>
  public override TK_Status Execute(BStreamFileToolkit tk) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Glyph_Definition)) ? HCSSTREAMPINVOKE.HTK_Glyph_Definition_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Glyph_Definition_ExecuteSwigExplicitHTK_Glyph_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Key-and-variant overload, routed to the __SWIG_0 native functions by the same exact-type test.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Glyph_Definition)) ? HCSSTREAMPINVOKE.HTK_Glyph_Definition_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Key-only overload, routed to the __SWIG_1 native functions.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Glyph_Definition)) ? HCSSTREAMPINVOKE.HTK_Glyph_Definition_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Glyph_Definition_InterpretSwigExplicitHTK_Glyph_Definition__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes key and the special string straight through. The same exact-type dispatch and
  /// pending-exception check apply.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Glyph_Definition)) ? HCSSTREAMPINVOKE.HTK_Glyph_Definition_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Glyph_Definition_Interpret_specialSwigExplicitHTK_Glyph_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the toolkit and handler handles to the plain or explicit clone entry point, chosen by
  /// the runtime type.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    TK_Status ret = (TK_Status)((GetType() == typeof(HTK_Glyph_Definition)) ? HCSSTREAMPINVOKE.HTK_Glyph_Definition_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Glyph_Definition_CloneSwigExplicitHTK_Glyph_Definition(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One signature for each method native code may call back, in the same order as the
  /// registrations in SwigDirectorConnect. Reset takes no arguments and returns nothing, while
  /// Match_Instance and NeedsContext return bool instead of an int status.
  /// </summary>
  public delegate int SwigDelegateHTK_Glyph_Definition_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Glyph_Definition_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Glyph_Definition_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Glyph_Definition_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Glyph_Definition_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Glyph_Definition_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Glyph_Definition_6();
  public delegate bool SwigDelegateHTK_Glyph_Definition_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Glyph_Definition_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Glyph_Definition_9(System.IntPtr tk);

  /// <summary>
  /// Rooting these delegates in fields keeps their function pointers valid for as long as this
  /// wrapper lives. Any slot left null means native code gets no managed callback for that method.
  /// </summary>
  private SwigDelegateHTK_Glyph_Definition_0 swigDelegate0;
  private SwigDelegateHTK_Glyph_Definition_1 swigDelegate1;
  private SwigDelegateHTK_Glyph_Definition_2 swigDelegate2;
  private SwigDelegateHTK_Glyph_Definition_3 swigDelegate3;
  private SwigDelegateHTK_Glyph_Definition_4 swigDelegate4;
  private SwigDelegateHTK_Glyph_Definition_5 swigDelegate5;
  private SwigDelegateHTK_Glyph_Definition_6 swigDelegate6;
  private SwigDelegateHTK_Glyph_Definition_7 swigDelegate7;
  private SwigDelegateHTK_Glyph_Definition_8 swigDelegate8;
  private SwigDelegateHTK_Glyph_Definition_9 swigDelegate9;

  /// <summary>
  /// Allocates a new native object with ownership true, so Dispose will delete it, then connects
  /// callbacks after swigCPtr has been assigned.
  /// </summary>
  public HTK_Glyph_Definition() : this(HCSSTREAMPINVOKE.new_HTK_Glyph_Definition(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// All ten slots are passed to HTK_Glyph_Definition_director_connect in one call, whether set or
  /// null. For example, a subclass overriding Reset() and Interpret(BStreamFileToolkit, int) fills
  /// swigDelegate6 and swigDelegate4, while Interpret with key and variant stays unset because its
  /// parameter list differs.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Glyph_Definition_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Glyph_Definition_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Glyph_Definition_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Glyph_Definition_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Glyph_Definition_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Glyph_Definition_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Glyph_Definition_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Glyph_Definition_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Glyph_Definition_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Glyph_Definition_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Glyph_Definition_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Searches public and non-public instance methods of the runtime type with an exact signature.
  /// The match counts only if its declaring type lies strictly below HTK_Glyph_Definition, so a
  /// method inherited unchanged from this class or TK_Glyph_Definition returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Glyph_Definition));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The toolkit pointer from native code is wrapped without ownership for the length of the call.
  /// Read's TK_Status comes back cast to int.
  /// </summary>
  private int SwigDirectorRead(System.IntPtr tk) {
    return (int)Read(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorWrite(System.IntPtr tk) {
    return (int)Write(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Calls the virtual Execute, so the subclass override runs. That override may in turn call
  /// base.Execute, which takes the explicit entry point.
  /// </summary>
  private int SwigDirectorExecute(System.IntPtr tk) {
    return (int)Execute(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Rebuilds the managed arguments for the key-and-variant Interpret overload and returns its
  /// status as int.
  /// </summary>
  private int SwigDirectorInterpret__SWIG_0(System.IntPtr tk, int key, int variant) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key, variant);
  }

  private int SwigDirectorInterpret__SWIG_1(System.IntPtr tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  /// <summary>
  /// The special string arrives already marshalled and is passed on as is.
  /// </summary>
  private int SwigDirectorInterpret_special(System.IntPtr tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  /// <summary>
  /// No pointers are involved here, so Reset is called directly.
  /// </summary>
  private void SwigDirectorReset() {
    Reset();
  }

  /// <summary>
  /// A zero instance becomes null, and any other value becomes a non-owning Recorded_Instance
  /// wrapper.
  /// </summary>
  private bool SwigDirectorMatch_Instance(System.IntPtr tk, System.IntPtr instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler becomes null, and any other value is wrapped without ownership before Clone
  /// runs.
  /// </summary>
  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  /// <summary>
  /// Returns the bool from NeedsContext as it is, without casting it to a status.
  /// </summary>
  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists matched exactly by SwigDerivedClassHasMethod, one array for each callback
  /// slot. The three single-toolkit arrays are identical but are kept separate, one for each slot.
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
