/// <summary>
/// Wraps a native opcode handler that stores three float components and an integer geometry value,
/// and reaches it through HCSSTREAMPINVOKE entry points. An instance either adopts an existing
/// native pointer or creates and owns a new one. Dispose or the finalizer deletes the native object
/// only when this wrapper owns it. Read, Write and Clone choose a native entry by runtime type and
/// then rethrow any exception the native layer recorded. The public default constructor also
/// registers callbacks, so native code can reach overrides declared in subclasses.
/// </summary>
public class TK_Color_RGB : BBaseOpcodeHandler {
  /// <summary>
  /// The base class receives the upcast pointer for its own view of the object, while swigCPtr
  /// keeps the pointer as given. cMemoryOwn decides whether Dispose deletes the native object. This
  /// constructor does not call SwigDirectorConnect, so no callbacks are registered from here.
  /// </summary>
  public TK_Color_RGB(nint cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.TK_Color_RGBUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
  /// entry points.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Color_RGB obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~TK_Color_RGB() {
      Dispose();
  }

  /// <summary>
  /// Locking on the instance keeps the finalizer and an explicit call from deleting at the same
  /// time. swigCMemOwn is cleared before the delete, so a repeated call skips it. The handle is
  /// then zeroed, so later calls do no native work. For example, a wrapper built with cMemoryOwn
  /// false only has its handle zeroed, and the native object survives.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_TK_Color_RGB(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// Creates a native object that this wrapper owns. SwigDirectorConnect runs afterwards because it
  /// passes the already stored swigCPtr to native code.
  /// </summary>
  public TK_Color_RGB() : this(HCSSTREAMPINVOKE.new_TK_Color_RGB(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// When the runtime type is exactly TK_Color_RGB, the virtual native entry is used. For a
  /// subclass, the explicit entry runs this class's own native implementation, so a subclass
  /// override that calls base.Read is not routed back into itself through its callback. An
  /// exception recorded by the native layer during the call is thrown before the int is cast to
  /// TK_Status.
  /// </summary>
  public override TK_Status Read(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Color_RGB)) ? HCSSTREAMPINVOKE.TK_Color_RGB_Read(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Color_RGB_ReadSwigExplicitTK_Color_RGB(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same dispatch as Read: the exact type uses the virtual entry, and a subclass uses the explicit
  /// one so its own override is not re-entered.
  /// </summary>
  public override TK_Status Write(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Color_RGB)) ? HCSSTREAMPINVOKE.TK_Color_RGB_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Color_RGB_WriteSwigExplicitTK_Color_RGB(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// A null handler becomes a zero pointer through getCPtr; the dispatch otherwise matches Read.
  /// </summary>
  public override TK_Status Clone(BStreamFileToolkit tk, SWIGTYPE_p_p_BBaseOpcodeHandler handler) {
    int ret = (GetType() == typeof(TK_Color_RGB)) ? HCSSTREAMPINVOKE.TK_Color_RGB_Clone(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler)) : HCSSTREAMPINVOKE.TK_Color_RGB_CloneSwigExplicitTK_Color_RGB(swigCPtr, BStreamFileToolkit.getCPtr(tk), SWIGTYPE_p_p_BBaseOpcodeHandler.getCPtr(handler));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Not virtual and never registered as a callback, so it calls the one native entry whatever the
  /// runtime type is.
  /// </summary>
  public TK_Status ReadAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Color_RGB_ReadAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status WriteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Color_RGB_WriteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// m goes to native code unchanged; no range check happens on this side.
  /// </summary>
  public void SetGeometry(int m) {
    HCSSTREAMPINVOKE.TK_Color_RGB_SetGeometry(swigCPtr, m);
  }

  public int GetGeometry() {
    return HCSSTREAMPINVOKE.TK_Color_RGB_GetGeometry(swigCPtr);
  }

  public void SetRGB(float r, float g, float b) {
    HCSSTREAMPINVOKE.TK_Color_RGB_SetRGB__SWIG_0(swigCPtr, r, g, b);
  }

  /// <summary>
  /// The array is handed to the native entry as is; its length is not checked here.
  /// </summary>
  public void SetRGB(float[] rgb) {
    HCSSTREAMPINVOKE.TK_Color_RGB_SetRGB__SWIG_1(swigCPtr, rgb);
  }

  /// <summary>
  /// Returns a raw native address, not a managed array; reading the components requires marshaling
  /// from that address.
  /// </summary>
  public nint GetRGB() {
    return HCSSTREAMPINVOKE.TK_Color_RGB_GetRGB(swigCPtr);
  }

  /// <summary>
  /// Builds a delegate only for each method the runtime type overrides, and passes all ten slots to
  /// native code, with null for the rest. For a plain TK_Color_RGB every check is false and all
  /// slots stay null. A subclass that overrides only Write fills only swigDelegate1.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTK_Color_RGB_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTK_Color_RGB_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTK_Color_RGB_2(SwigDirectorExecute);
    // Interpret has two overloads, distinguished by swigMethodTypes3 and swigMethodTypes4, and
    // each gets its own slot.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTK_Color_RGB_3(SwigDirectorInterpret__SWIG_0);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTK_Color_RGB_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTK_Color_RGB_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTK_Color_RGB_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTK_Color_RGB_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTK_Color_RGB_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateTK_Color_RGB_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.TK_Color_RGB_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// Looks up the instance method with exactly these parameter types, public or not, on the runtime
  /// type. It then asks whether the declaring type is a strict subclass. IsSubclassOf is false for
  /// TK_Color_RGB itself, so methods declared here or in a base class do not count as overrides.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TK_Color_RGB));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code. The toolkit pointer is wrapped with ownership false, so this
  /// temporary wrapper never deletes the caller's toolkit.
  /// </summary>
  private int SwigDirectorRead(nint tk) {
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

  /// <summary>
  /// A zero instance pointer becomes null instead of a wrapper around address zero.
  /// </summary>
  private bool SwigDirectorMatch_Instance(nint tk, nint instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler pointer likewise becomes null before the managed Clone sees it.
  /// </summary>
  private int SwigDirectorClone(nint tk, nint handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(nint tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Parameter lists used to find each overridable method; their order matches delegate slots 0 to
  /// 9 in director_connect. swigMethodTypes6 is empty because Reset takes no arguments.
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
  /// Pointer used by this class's own entry points; after Dispose it is zero.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Stored as fields so the garbage collector keeps the delegates alive while native code holds
  /// their function pointers.
  /// </summary>
  private SwigDelegateTK_Color_RGB_0 swigDelegate0;
  private SwigDelegateTK_Color_RGB_1 swigDelegate1;
  private SwigDelegateTK_Color_RGB_2 swigDelegate2;
  private SwigDelegateTK_Color_RGB_3 swigDelegate3;
  private SwigDelegateTK_Color_RGB_4 swigDelegate4;
  private SwigDelegateTK_Color_RGB_5 swigDelegate5;
  private SwigDelegateTK_Color_RGB_6 swigDelegate6;
  private SwigDelegateTK_Color_RGB_7 swigDelegate7;
  private SwigDelegateTK_Color_RGB_8 swigDelegate8;
  private SwigDelegateTK_Color_RGB_9 swigDelegate9;
  /// <summary>
  /// Callback signatures seen by native code: objects arrive as raw pointers, and statuses leave as
  /// int.
  /// </summary>
  public delegate int SwigDelegateTK_Color_RGB_0(nint tk);
  public delegate int SwigDelegateTK_Color_RGB_1(nint tk);
  public delegate int SwigDelegateTK_Color_RGB_2(nint tk);
  public delegate int SwigDelegateTK_Color_RGB_3(nint tk, int key, int variant);
  public delegate int SwigDelegateTK_Color_RGB_4(nint tk, int key);
  public delegate int SwigDelegateTK_Color_RGB_5(nint tk, int key, string special);
  public delegate void SwigDelegateTK_Color_RGB_6();
  public delegate bool SwigDelegateTK_Color_RGB_7(nint tk, nint instance);
  public delegate int SwigDelegateTK_Color_RGB_8(nint tk, nint handler);
  public delegate bool SwigDelegateTK_Color_RGB_9(nint tk);
}
