/// <summary>
/// Wraps a native opcode handler that holds a text string, which can be set from a string or a
/// length and read back as a managed string. A wrapper either adopts an existing native pointer or
/// creates and owns one, optionally seeded with initial text. Dispose or the finalizer deletes it
/// only when owned. Read, Write, Execute, both Interpret variants and Reset choose between a
/// virtual and an explicit native entry by runtime type. The public constructors register callbacks
/// so native code reaches subclass overrides. The Ascii methods always call a single native entry.
/// </summary>
public class TK_Comment : BBaseOpcodeHandler {
  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the original. The callback
  /// registration done by the public constructors is not performed here.
  /// </summary>
  public TK_Comment(nint cPtr, bool cMemoryOwn) : base(HCSSTREAMPINVOKE.TK_CommentUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a missing object reaches native code as a null pointer.
  /// </summary>
  public static System.Runtime.InteropServices.HandleRef getCPtr(TK_Comment obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fallback cleanup when Dispose was not called explicitly.
  /// </summary>
  ~TK_Comment() {
      Dispose();
  }

  /// <summary>
  /// Runs under a lock on the instance so an explicit call and the finalizer cannot both delete.
  /// The ownership flag is cleared before delete_TK_Comment, so repeated calls or a non-owning
  /// wrapper skip the delete. Zeroing the handle makes later calls harmless, and base.Dispose then
  /// releases the base class's view.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_TK_Comment(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  /// <summary>
  /// The initial text goes to the native constructor; the wrapper owns the result and then
  /// registers overrides.
  /// </summary>
  public TK_Comment(string comment) : this(HCSSTREAMPINVOKE.new_TK_Comment__SWIG_0(comment), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Creates an owned native object through a separate native entry from the string constructor.
  /// </summary>
  public TK_Comment() : this(HCSSTREAMPINVOKE.new_TK_Comment__SWIG_1(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// An exact TK_Comment uses the virtual native entry. A subclass uses the explicit entry, which
  /// runs this class's native implementation directly, so base.Read called from a subclass override
  /// does not loop back into that override. A recorded native-side exception is thrown before the
  /// status cast.
  /// </summary>
  public override TK_Status Read(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Comment)) ? HCSSTREAMPINVOKE.TK_Comment_Read(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Comment_ReadSwigExplicitTK_Comment(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Same split as Read: the explicit entry keeps a subclass's base.Write call from re-entering its
  /// own override.
  /// </summary>
  public override TK_Status Write(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Comment)) ? HCSSTREAMPINVOKE.TK_Comment_Write(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Comment_WriteSwigExplicitTK_Comment(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Execute follows the same runtime type test, so subclass overrides can chain to the native
  /// behaviour through base.Execute.
  /// </summary>
  public override TK_Status Execute(BStreamFileToolkit tk) {
    int ret = (GetType() == typeof(TK_Comment)) ? HCSSTREAMPINVOKE.TK_Comment_Execute(swigCPtr, BStreamFileToolkit.getCPtr(tk)) : HCSSTREAMPINVOKE.TK_Comment_ExecuteSwigExplicitTK_Comment(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// No runtime type test and no callback slot, so subclasses cannot change what native code calls
  /// here.
  /// </summary>
  public TK_Status ReadAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Comment_ReadAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  public TK_Status WriteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Comment_WriteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Like ReadAscii, this always reaches one native entry; a pending exception is still checked
  /// after the call.
  /// </summary>
  public TK_Status ExecuteAscii(BStreamFileToolkit tk) {
    int ret = HCSSTREAMPINVOKE.TK_Comment_ExecuteAscii(swigCPtr, BStreamFileToolkit.getCPtr(tk));
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Only the three argument Interpret is overridden here; the two argument overload reached by
  /// callback slot 4 is inherited.
  /// </summary>
  public override TK_Status Interpret(BStreamFileToolkit tk, int key, int variant) {
    int ret = (GetType() == typeof(TK_Comment)) ? HCSSTREAMPINVOKE.TK_Comment_Interpret(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant) : HCSSTREAMPINVOKE.TK_Comment_InterpretSwigExplicitTK_Comment(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, variant);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// special is passed as a managed string to the chosen native entry.
  /// </summary>
  public override TK_Status Interpret_special(BStreamFileToolkit tk, int key, string special) {
    int ret = (GetType() == typeof(TK_Comment)) ? HCSSTREAMPINVOKE.TK_Comment_Interpret_special(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special) : HCSSTREAMPINVOKE.TK_Comment_Interpret_specialSwigExplicitTK_Comment(swigCPtr, BStreamFileToolkit.getCPtr(tk), key, special);
    if (HCSSTREAMPINVOKE.SWIGPendingException.Pending) throw HCSSTREAMPINVOKE.SWIGPendingException.Retrieve();
    return (TK_Status)ret;
  }

  /// <summary>
  /// Uses the same exact-type test as the others; it returns nothing, so there is no status to
  /// convert.
  /// </summary>
  public override void Reset() {
    if (GetType() == typeof(TK_Comment)) HCSSTREAMPINVOKE.TK_Comment_Reset(swigCPtr); else HCSSTREAMPINVOKE.TK_Comment_ResetSwigExplicitTK_Comment(swigCPtr);
  }

  /// <summary>
  /// Sets the text from a managed string.
  /// </summary>
  public void SetComment(string comment) {
    HCSSTREAMPINVOKE.TK_Comment_SetComment__SWIG_0(swigCPtr, comment);
  }

  /// <summary>
  /// Takes only a length, with no text, and reaches a different native entry from the string
  /// overload.
  /// </summary>
  public void SetComment(int length) {
    HCSSTREAMPINVOKE.TK_Comment_SetComment__SWIG_1(swigCPtr, length);
  }

  /// <summary>
  /// Returns the native text as a managed string produced by the interop layer.
  /// </summary>
  public string GetComment() {
    return HCSSTREAMPINVOKE.TK_Comment_GetComment__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// For each of the ten overridable methods, a delegate is created only when the runtime type
  /// declares an override, so a plain TK_Comment passes ten nulls. The delegate fields keep the
  /// callbacks reachable for as long as the wrapper lives.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Read", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTK_Comment_0(SwigDirectorRead);
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTK_Comment_1(SwigDirectorWrite);
    if (SwigDerivedClassHasMethod("Execute", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateTK_Comment_2(SwigDirectorExecute);
    // Interpret appears twice; the exact parameter types in swigMethodTypes3 and swigMethodTypes4
    // decide which overload each check finds.
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateTK_Comment_3(SwigDirectorInterpret);
    if (SwigDerivedClassHasMethod("Interpret", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateTK_Comment_4(SwigDirectorInterpret__SWIG_1);
    if (SwigDerivedClassHasMethod("Interpret_special", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateTK_Comment_5(SwigDirectorInterpret_special);
    if (SwigDerivedClassHasMethod("Reset", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateTK_Comment_6(SwigDirectorReset);
    if (SwigDerivedClassHasMethod("Match_Instance", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateTK_Comment_7(SwigDirectorMatch_Instance);
    if (SwigDerivedClassHasMethod("Clone", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateTK_Comment_8(SwigDirectorClone);
    if (SwigDerivedClassHasMethod("NeedsContext", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateTK_Comment_9(SwigDirectorNeedsContext);
    HCSSTREAMPINVOKE.TK_Comment_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// GetMethod matches the exact parameter types among instance methods, public and non-public. The
  /// result counts only if declared in a strict subclass, so TK_Comment's own overrides yield
  /// false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TK_Comment));
    return hasDerivedMethod;
  }

  /// <summary>
  /// The native toolkit pointer is wrapped without ownership, so disposing this wrapper leaves the
  /// caller's toolkit intact; the status returns as int.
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

  private int SwigDirectorInterpret(nint tk, int key, int variant) {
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
  /// A zero instance pointer reaches Match_Instance as null, not as an empty wrapper.
  /// </summary>
  private bool SwigDirectorMatch_Instance(nint tk, nint instance) {
    return Match_Instance(new BStreamFileToolkit(tk, false), (instance == System.IntPtr.Zero) ? null : new Recorded_Instance(instance, false));
  }

  /// <summary>
  /// A zero handler pointer becomes null; otherwise a non-owning wrapper is made.
  /// </summary>
  private int SwigDirectorClone(nint tk, nint handler) {
    return (int)Clone(new BStreamFileToolkit(tk, false), (handler == System.IntPtr.Zero) ? null : new SWIGTYPE_p_p_BBaseOpcodeHandler(handler, false));
  }

  private bool SwigDirectorNeedsContext(nint tk) {
    return NeedsContext(new BStreamFileToolkit(tk, false));
  }

  /// <summary>
  /// Lookup signatures, indexed to match delegate slots 0 to 9; the empty list is for the
  /// parameterless Reset.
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
  /// Native pointer for this class's entry points; zero after Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Null for any method the subclass does not override; these are passed to native code together
  /// in slot order.
  /// </summary>
  private SwigDelegateTK_Comment_0 swigDelegate0;
  private SwigDelegateTK_Comment_1 swigDelegate1;
  private SwigDelegateTK_Comment_2 swigDelegate2;
  private SwigDelegateTK_Comment_3 swigDelegate3;
  private SwigDelegateTK_Comment_4 swigDelegate4;
  private SwigDelegateTK_Comment_5 swigDelegate5;
  private SwigDelegateTK_Comment_6 swigDelegate6;
  private SwigDelegateTK_Comment_7 swigDelegate7;
  private SwigDelegateTK_Comment_8 swigDelegate8;
  private SwigDelegateTK_Comment_9 swigDelegate9;
  /// <summary>
  /// Native-side signatures: pointers replace wrapper objects, and int replaces TK_Status.
  /// </summary>
  public delegate int SwigDelegateTK_Comment_0(nint tk);
  public delegate int SwigDelegateTK_Comment_1(nint tk);
  public delegate int SwigDelegateTK_Comment_2(nint tk);
  public delegate int SwigDelegateTK_Comment_3(nint tk, int key, int variant);
  public delegate int SwigDelegateTK_Comment_4(nint tk, int key);
  public delegate int SwigDelegateTK_Comment_5(nint tk, int key, string special);
  public delegate void SwigDelegateTK_Comment_6();
  public delegate bool SwigDelegateTK_Comment_7(nint tk, nint instance);
  public delegate int SwigDelegateTK_Comment_8(nint tk, nint handler);
  public delegate bool SwigDelegateTK_Comment_9(nint tk);
}
