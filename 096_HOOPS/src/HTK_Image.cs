/// <summary>
/// Wraps a native image opcode handler so managed code can call it, and so a managed subclass can
/// override its virtual methods. Public overrides forward through swigCPtr to native entry points
/// and rethrow any exception native code left pending. The parameterless constructor creates an
/// owned native object and then registers callbacks for the methods a subclass redeclares. Native
/// code calls those callbacks through the SwigDirector methods, which wrap raw pointers without
/// taking ownership. Dispose deletes the native object only when this wrapper owns it.
/// </summary>
public class HTK_Image : TK_Image {
  /// <summary>
  /// Native pointer typed as HTK_Image; the base class holds the upcast form from HTK_ImageUpcast.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Delegates passed to native code; these fields keep them from being collected while native code
  /// can still invoke them. Each stays null unless a subclass overrides the matching method.
  /// </summary>
  private HTK_Image.SwigDelegateHTK_Image_0 swigDelegate0;
  private HTK_Image.SwigDelegateHTK_Image_1 swigDelegate1;
  private HTK_Image.SwigDelegateHTK_Image_2 swigDelegate2;
  private HTK_Image.SwigDelegateHTK_Image_3 swigDelegate3;
  private HTK_Image.SwigDelegateHTK_Image_4 swigDelegate4;
  private HTK_Image.SwigDelegateHTK_Image_5 swigDelegate5;
  private HTK_Image.SwigDelegateHTK_Image_6 swigDelegate6;
  private HTK_Image.SwigDelegateHTK_Image_7 swigDelegate7;
  private HTK_Image.SwigDelegateHTK_Image_8 swigDelegate8;
  private HTK_Image.SwigDelegateHTK_Image_9 swigDelegate9;

  /// <summary>
  /// Wraps an existing pointer. cMemoryOwn decides whether Dispose deletes it, and no callbacks are
  /// connected on this path.
  /// </summary>
  public HTK_Image(System.IntPtr cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_ImageUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Image obj) {
    // Null maps to a zero handle, which native code sees as a null pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~HTK_Image() {
    // The finalizer reuses Dispose, so an owned native object is still deleted if Dispose was
    // never called.
    Dispose();
  }

  public override void Dispose() {
    // Under the lock, a second Dispose finds a zero handle and skips the delete.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped first, so the native object can be deleted at most once.
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_HTK_Image(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The chained constructor sets swigCPtr before SwigDirectorConnect uses it, and ownership true
  /// means Dispose will delete the new native object.
  /// </summary>
  public HTK_Image() : this(HCSSTREAMPINVOKE.new_HTK_Image(), true) {
    SwigDirectorConnect();
  }

  public override TK_Status Execute(BStreamFileToolkit tk) {
    // The exact type uses the virtually dispatched native entry. A subclass uses the explicit
    // entry, which runs the native implementation directly, so base.Execute from an override does
    // not loop back into that override.
    int ret = (GetType() == typeof(HTK_Image)) ? HCSSTREAMPINVOKE.HTK_Image_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Image_ExecuteSwigExplicitHTK_Image(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // Exceptions recorded during the native call, including those from managed callbacks, are
    // rethrown here.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // Same dispatch rule as Execute; key and variant pass through unchanged.
    int ret = (GetType() == typeof(HTK_Image)) ? HCSSTREAMPINVOKE.HTK_Image_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    int ret = (GetType() == typeof(HTK_Image)) ? HCSSTREAMPINVOKE.HTK_Image_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Image_InterpretSwigExplicitHTK_Image__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(HTK_Image)) ? HCSSTREAMPINVOKE.HTK_Image_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Image_Interpret_specialSwigExplicitHTK_Image(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(HTK_Image)) ? HCSSTREAMPINVOKE.HTK_Image_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Image_CloneSwigExplicitHTK_Image(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Creates a delegate for each method a subclass redeclares and registers all ten in one native
  /// call, with null for those not overridden. A subclass overriding only Reset, for example, sets
  /// swigDelegate6 and nothing else.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Image_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Image_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Image_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Image_3(SwigDirectorInterpret__SWIG_0);
    // This second Interpret check uses swigMethodTypes4, so it matches only the two-argument
    // overload.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Image_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Image_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Image_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Image_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Image_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Image_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.HTK_Image_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks up the most-derived instance method with the exact parameter types. The result is true
  /// only if its declaring type derives strictly from HTK_Image, so methods declared by this class
  /// or its bases give false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Image));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The toolkit pointer is wrapped with ownership false, so disposing the temporary wrapper leaves
  /// the native toolkit alone. The status is returned as an int.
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
    // A zero pointer is passed as null; any other value becomes a non-owning Recorded_Instance.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(System.IntPtr tk, System.IntPtr handler) {
    // The handler pointer follows the same zero-to-null rule.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(System.IntPtr tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Reflection signatures in callback order; the empty array matches Reset.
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
  /// Native-side callback shapes: IntPtr for pointers, int for statuses, bool for Match_Instance
  /// and NeedsContext.
  /// </summary>
  public delegate int SwigDelegateHTK_Image_0(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Image_1(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Image_2(System.IntPtr tk);
  public delegate int SwigDelegateHTK_Image_3(System.IntPtr tk, int key, int variant);
  public delegate int SwigDelegateHTK_Image_4(System.IntPtr tk, int key);
  public delegate int SwigDelegateHTK_Image_5(System.IntPtr tk, int key, string special);
  public delegate void SwigDelegateHTK_Image_6();
  public delegate bool SwigDelegateHTK_Image_7(System.IntPtr tk, System.IntPtr instance);
  public delegate int SwigDelegateHTK_Image_8(System.IntPtr tk, System.IntPtr handler);
  public delegate bool SwigDelegateHTK_Image_9(System.IntPtr tk);
}
