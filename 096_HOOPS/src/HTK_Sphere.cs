/// <summary>
/// Wraps a native sphere opcode handler through P/Invoke calls on HCSSTREAMPINVOKE. The native
/// pointer is kept in a HandleRef, and Dispose frees it only when this wrapper owns it. The
/// parameterless constructor creates the native object, then connects director callbacks: for each
/// virtual method a managed subclass overrides, a delegate is handed to native code so native calls
/// reach that override. Managed calls to Execute, Interpret, Interpret_special and Clone choose
/// their native entry by the exact runtime type, and rethrow any exception the native side left
/// pending.
/// </summary>
public class HTK_Sphere : TK_Sphere {
    /// <summary>
    /// Native object pointer. HandleRef keeps this wrapper reachable for the length of each native
    /// call, and Dispose sets it to zero.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Each delegate field stays null unless a subclass overrides the matching method. Holding them
    /// in fields keeps the garbage collector from freeing delegates native code still calls.
    /// </summary>
    private HTK_Sphere.SwigDelegateHTK_Sphere_0 swigDelegate0;
    private HTK_Sphere.SwigDelegateHTK_Sphere_1 swigDelegate1;
    private HTK_Sphere.SwigDelegateHTK_Sphere_2 swigDelegate2;
    private HTK_Sphere.SwigDelegateHTK_Sphere_3 swigDelegate3;
    private HTK_Sphere.SwigDelegateHTK_Sphere_4 swigDelegate4;
    private HTK_Sphere.SwigDelegateHTK_Sphere_5 swigDelegate5;
    private HTK_Sphere.SwigDelegateHTK_Sphere_6 swigDelegate6;
    private HTK_Sphere.SwigDelegateHTK_Sphere_7 swigDelegate7;
    private HTK_Sphere.SwigDelegateHTK_Sphere_8 swigDelegate8;
    private HTK_Sphere.SwigDelegateHTK_Sphere_9 swigDelegate9;

    /// <summary>
    /// The base class receives the pointer upcast to its own type. cMemoryOwn decides whether
    /// Dispose deletes the native object; wrappers built with false only borrow it.
    /// </summary>
    public HTK_Sphere(nint cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.HTK_SphereUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static System.Runtime.InteropServices.HandleRef getCPtr(HTK_Sphere obj) {
        // A null wrapper becomes a zero handle, so native code receives a null pointer rather than
        // an exception being thrown here.
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~HTK_Sphere() {
        // The finalizer relies on Dispose, which also suppresses finalization so cleanup runs
        // once.
        Dispose();
    }

    public override void Dispose() {
        // The lock keeps two threads from both seeing a live handle and deleting the native object
        // twice.
        lock(this) {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    // Ownership is cleared before the delete, so a second Dispose cannot delete
                    // again.
                    swigCMemOwn = false;
                    HCSSTREAMPINVOKE.delete_HTK_Sphere(swigCPtr);
                }
                // A zero handle makes every later Dispose skip the native branch.
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
            // Base cleanup runs even when the handle was already zero.
            base.Dispose();
        }
    }

    /// <summary>
    /// The native object is created and owned by this wrapper. Director hookup must come after
    /// swigCPtr is set, because the connect call passes it.
    /// </summary>
    public HTK_Sphere() : this(HCSSTREAMPINVOKE.new_HTK_Sphere(), true) {
        SwigDirectorConnect();
    }

    public override TK_Status Execute(BStreamFileToolkit tk) {
        // An exact HTK_Sphere uses the ordinary native call. A subclass uses the Explicit entry,
        // so a base.Execute call from an override runs the native code instead of coming back
        // through the director into that same override.
        int returnValue = (GetType() == typeof(HTK_Sphere)) ? HCSSTREAMPINVOKE.HTK_Sphere_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.HTK_Sphere_ExecuteSwigExplicitHTK_Sphere(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    // Native errors are stored as pending and rethrown here, before the integer is cast to
    // TK_Status.
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)returnValue;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    // Same dispatch rule as Execute; this overload also forwards variant.
    int returnValue = (GetType() == typeof(HTK_Sphere)) ? HCSSTREAMPINVOKE.HTK_Sphere_Interpret__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_0(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)returnValue;
  }

  public override TK_Status Interpret(BStreamFileToolkit tk, int key) {
    int returnValue = (GetType() == typeof(HTK_Sphere)) ? HCSSTREAMPINVOKE.HTK_Sphere_Interpret__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key) : HCSSTREAMPINVOKE.HTK_Sphere_InterpretSwigExplicitHTK_Sphere__SWIG_1(swigCPtr, BStreamFileToolkit.getCPtr(tk), key);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)returnValue;
  }

  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int returnValue = (GetType() == typeof(HTK_Sphere)) ? HCSSTREAMPINVOKE.HTK_Sphere_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.HTK_Sphere_Interpret_specialSwigExplicitHTK_Sphere(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)returnValue;
  }

  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    // A null handler wrapper reaches native code as a zero pointer.
    int returnValue = (GetType() == typeof(HTK_Sphere)) ? HCSSTREAMPINVOKE.HTK_Sphere_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.HTK_Sphere_CloneSwigExplicitHTK_Sphere(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)returnValue;
  }

  private void SwigDirectorConnect() {
    // Each check passes an exact parameter list, so the two Interpret overloads are told apart by
    // swigMethodTypes3 and swigMethodTypes4.
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHTK_Sphere_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHTK_Sphere_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHTK_Sphere_2(SwigDirectorExecute);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHTK_Sphere_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHTK_Sphere_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHTK_Sphere_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateHTK_Sphere_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateHTK_Sphere_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateHTK_Sphere_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateHTK_Sphere_9(SwigDirectorNeedsContext);
    // All ten delegate slots are passed; the null ones mark methods no subclass overrides.
    HCSSTREAMPINVOKE.HTK_Sphere_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // NonPublic is included so protected overrides are found as well. With exact parameter types,
    // the lookup returns the most derived declaration of that signature.
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // Example: a subclass overriding Execute gives a DeclaringType that is that subclass, so the
    // result is true. For a plain HTK_Sphere it is HTK_Sphere or a base class, so the result is
    // false.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HTK_Sphere));
    return hasDerivedMethod;
  }

  private int SwigDirectorRead(nint tk) {
    // The toolkit wrapper is built with ownership false, so it never frees the native toolkit it
    // wraps.
    return (int)Read(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorWrite(nint tk) {
    return (int)Write(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorExecute(nint tk) {
    return (int)Execute(new BStreamFileToolkit(tk, false));
  }

  private int SwigDirectorInterpret__SWIG_0(nint tk, int key, int variant) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key, variant);
  }

  private int SwigDirectorInterpret__SWIG_1(nint tk, int key) {
    return (int)Interpret(new BStreamFileToolkit(tk, false), key);
  }

  private int SwigDirectorInterpret_special(nint tk, int key, string special) {
    return (int)Interpret_special(new BStreamFileToolkit(tk, false), key, special);
  }

  private void SwigDirectorReset() {
      Reset();
  }

  private bool SwigDirectorMatch_Instance(nint tk, nint instance) {
    // A zero instance pointer is passed to the override as null rather than as a wrapper around
    // zero.
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  private int SwigDirectorClone(nint tk, nint handler) {
    // Same zero-to-null rule for the handler pointer.
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(nint tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// These arrays must match the override signatures exactly, or SwigDerivedClassHasMethod finds a
  /// different member.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(BStreamFileToolkit) };
  private static System.Type[] swigMethodTypes3 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(int) };
  private static System.Type[] swigMethodTypes4 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int) };
  private static System.Type[] swigMethodTypes5 = new System.Type[] { typeof(BStreamFileToolkit), typeof(int), typeof(string) };
  /// <summary>
  /// Reset takes no parameters, so its lookup uses an empty type array.
  /// </summary>
  private static System.Type[] swigMethodTypes6 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes7 = new System.Type[] { typeof(BStreamFileToolkit), typeof(Recorded_Instance) };
  private static System.Type[] swigMethodTypes8 = new System.Type[] { typeof(BStreamFileToolkit), typeof(SWIGTYPE_p_p_BBaseOpcodeHandler) };
  private static System.Type[] swigMethodTypes9 = new System.Type[] { typeof(BStreamFileToolkit) };

  /// <summary>
  /// Callback signatures seen by native code carry raw nint pointers, and status comes back as a
  /// plain int.
  /// </summary>
  public delegate int SwigDelegateHTK_Sphere_0(nint tk);
  public delegate int SwigDelegateHTK_Sphere_1(nint tk);
  public delegate int SwigDelegateHTK_Sphere_2(nint tk);
  public delegate int SwigDelegateHTK_Sphere_3(nint tk, int key, int variant);
  public delegate int SwigDelegateHTK_Sphere_4(nint tk, int key);
  public delegate int SwigDelegateHTK_Sphere_5(nint tk, int key, string special);
  public delegate void SwigDelegateHTK_Sphere_6();
  public delegate bool SwigDelegateHTK_Sphere_7(nint tk, nint instance);
  public delegate int SwigDelegateHTK_Sphere_8(nint tk, nint handler);
  public delegate bool SwigDelegateHTK_Sphere_9(nint tk);
}
