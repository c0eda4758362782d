/*
 * Wraps a native input handler and forwards its queries, progress reporting and file input calls
 * to HCSMVOPINVOKE. It also lets C# subclasses override six virtual methods. The constructor finds
 * which of them a subclass overrides and hands matching delegates to native code, so native calls
 * reach those overrides. The FileInput methods pick their native entry point by whether the
 * runtime type is exactly HInputHandler. The protected properties read and write native fields on
 * every access and keep no C# copy.
 */
using System;
using System.Runtime.InteropServices;

public class HInputHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// These fields keep the delegates passed to native code reachable for as long as this wrapper
  /// lives. A field left null means the subclass does not override that method.
  /// </summary>
  private SwigDelegateHInputHandler_0 swigDelegate0;
  private SwigDelegateHInputHandler_1 swigDelegate1;
  private SwigDelegateHInputHandler_2 swigDelegate2;
  private SwigDelegateHInputHandler_3 swigDelegate3;
  private SwigDelegateHInputHandler_4 swigDelegate4;
  private SwigDelegateHInputHandler_5 swigDelegate5;

  public HInputHandler(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HInputHandler obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HInputHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HInputHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The connection step must come after the chained constructor, because SwigDirectorConnect
  /// passes swigCPtr to native code.
  /// </summary>
  public HInputHandler() : this(HCSMVOPINVOKE.new_HInputHandler(), true) {
    SwigDirectorConnect();
  }

  public uint GetInputOps() {
    uint ret = HCSMVOPINVOKE.HInputHandler_GetInputOps(swigCPtr);
    return ret;
  }

  public virtual string GetInputName() {
    string ret = HCSMVOPINVOKE.HInputHandler_GetInputName(swigCPtr);
    return ret;
  }

  public virtual void RegisterInputHandlerTypes() {
    HCSMVOPINVOKE.HInputHandler_RegisterInputHandlerTypes(swigCPtr);
  }

  public virtual HInputHandlerStyle GetInputStyle() {
    HInputHandlerStyle ret = (HInputHandlerStyle)HCSMVOPINVOKE.HInputHandler_GetInputStyle(swigCPtr);
    return ret;
  }

  public virtual HFileIOResult FileInputByKey(string filename, int key, HInputHandlerOptions options) {
    // For a subclass Foo that calls base.FileInputByKey, GetType() is Foo, so the
    // SwigExplicitHInputHandler entry is used instead of the plain one. A null options value
    // becomes a zero handle.
    HFileIOResult ret = (GetType() == typeof(HInputHandler)) ? (HFileIOResult)HCSMVOPINVOKE.HInputHandler_FileInputByKey(swigCPtr, filename, key, HInputHandlerOptions.getCPtr(options)) : (HFileIOResult)HCSMVOPINVOKE.HInputHandler_FileInputByKeySwigExplicitHInputHandler(swigCPtr, filename, key, HInputHandlerOptions.getCPtr(options));
    return ret;
  }

  public virtual HFileIOResult FileInputToImageKey(string filename, int[] image_key, int segment_key, HInputHandlerOptions options) {
    // image_key is passed as the array itself. Branch selection works the same way as in
    // FileInputByKey.
    HFileIOResult ret = (GetType() == typeof(HInputHandler)) ? (HFileIOResult)HCSMVOPINVOKE.HInputHandler_FileInputToImageKey(swigCPtr, filename, image_key, segment_key, HInputHandlerOptions.getCPtr(options)) : (HFileIOResult)HCSMVOPINVOKE.HInputHandler_FileInputToImageKeySwigExplicitHInputHandler(swigCPtr, filename, image_key, segment_key, HInputHandlerOptions.getCPtr(options));
    return ret;
  }

  public virtual string GetInputTypesString() {
    string ret = HCSMVOPINVOKE.HInputHandler_GetInputTypesString(swigCPtr);
    return ret;
  }

  public string GetInputProgress() {
    // The native side returns a pointer to a UTF-16 string, which is copied into a managed string.
    // A zero pointer gives null.
    string ret = Marshal.PtrToStringUni(HCSMVOPINVOKE.HInputHandler_GetInputProgress(swigCPtr));
    return ret;
  }

  public float GetInputPercentProgress() {
    float ret = HCSMVOPINVOKE.HInputHandler_GetInputPercentProgress(swigCPtr);
    return ret;
  }

  public string GetInputInformation() {
    string ret = Marshal.PtrToStringUni(HCSMVOPINVOKE.HInputHandler_GetInputInformation(swigCPtr));
    return ret;
  }

  public HIONoticeCallback SetInputProgressNoticeCallback(HIONoticeCallback notice_callback) {
    // The pointer returned by native code is wrapped without ownership, or gives null when it is
    // zero.
    IntPtr cPtr = HCSMVOPINVOKE.HInputHandler_SetInputProgressNoticeCallback(swigCPtr, HIONoticeCallback.getCPtr(notice_callback));
    return (cPtr == global::System.IntPtr.Zero) ? null : new HIONoticeCallback(cPtr, false);
  }

  public HIOPercentNoticeCallback SetInputPercentProgressNoticeCallback(HIOPercentNoticeCallback percent_notice_callback) {
    IntPtr cPtr = HCSMVOPINVOKE.HInputHandler_SetInputPercentProgressNoticeCallback(swigCPtr, HIOPercentNoticeCallback.getCPtr(percent_notice_callback));
    return (cPtr == global::System.IntPtr.Zero) ? null : new HIOPercentNoticeCallback(cPtr, false);
  }

  public HIONoticeCallback SetInputInformationNoticeCallback(HIONoticeCallback notice_callback) {
    IntPtr cPtr = HCSMVOPINVOKE.HInputHandler_SetInputInformationNoticeCallback(swigCPtr, HIONoticeCallback.getCPtr(notice_callback));
    return (cPtr == global::System.IntPtr.Zero) ? null : new HIONoticeCallback(cPtr, false);
  }

  public void ReportInputProgress(string progress) {
    HCSMVOPINVOKE.HInputHandler_ReportInputProgress__SWIG_0(swigCPtr, progress);
  }

  public void ReportInputPercentProgress(float percent_progress) {
    HCSMVOPINVOKE.HInputHandler_ReportInputPercentProgress(swigCPtr, percent_progress);
  }

  public void ReportInputInformation(string information) {
    HCSMVOPINVOKE.HInputHandler_ReportInputInformation__SWIG_0(swigCPtr, information);
  }

  public void SetModuleDirectory(string module_directory) {
    HCSMVOPINVOKE.HInputHandler_SetModuleDirectory__SWIG_0(swigCPtr, module_directory);
  }

  protected void SetStartingInput(string filename) {
    HCSMVOPINVOKE.HInputHandler_SetStartingInput__SWIG_0(swigCPtr, filename);
  }

  protected void SetStartingInput() {
    HCSMVOPINVOKE.HInputHandler_SetStartingInput__SWIG_2(swigCPtr);
  }

  protected void SetFinishedInput() {
    HCSMVOPINVOKE.HInputHandler_SetFinishedInput(swigCPtr);
  }

  /// <summary>
  /// This writes the same native value that m_InputOps and GetInputOps read.
  /// </summary>
  protected void SetInputOps(uint ops) {
    HCSMVOPINVOKE.HInputHandler_SetInputOps(swigCPtr, ops);
  }

  /// <summary>
  /// Each get and set goes through native code, so the value always matches the native field.
  /// </summary>
  protected uint m_InputOps {
    set {
      HCSMVOPINVOKE.HInputHandler_m_InputOps_set(swigCPtr, value);
    } 
    get {
      uint ret = HCSMVOPINVOKE.HInputHandler_m_InputOps_get(swigCPtr);
      return ret;
    } 
  }

  protected string m_module_directory {
    set {
      HCSMVOPINVOKE.HInputHandler_m_module_directory_set(swigCPtr, value);
    } 
    get {
      // Decoded from a native UTF-16 pointer on every read.
      string ret = Marshal.PtrToStringUni(HCSMVOPINVOKE.HInputHandler_m_module_directory_get(swigCPtr));
      return ret;
    } 
  }

    /// <summary>
    /// Only methods whose override is declared in a subclass get a delegate. The rest stay null
    /// when passed to native code. The argument order swigDelegate0 to swigDelegate5 matches the
    /// method order checked here.
    /// </summary>
    private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("GetInputName", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHInputHandler_0(SwigDirectorGetInputName);
    if (SwigDerivedClassHasMethod("RegisterInputHandlerTypes", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHInputHandler_1(SwigDirectorRegisterInputHandlerTypes);
    if (SwigDerivedClassHasMethod("GetInputStyle", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateHInputHandler_2(SwigDirectorGetInputStyle);
    if (SwigDerivedClassHasMethod("FileInputByKey", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateHInputHandler_3(SwigDirectorFileInputByKey);
    if (SwigDerivedClassHasMethod("FileInputToImageKey", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateHInputHandler_4(SwigDirectorFileInputToImageKey);
    if (SwigDerivedClassHasMethod("GetInputTypesString", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateHInputHandler_5(SwigDirectorGetInputTypesString);
    HCSMVOPINVOKE.HInputHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Matches the exact parameter types over public and non-public instance methods. For a
    // subclass Foo overriding GetInputName, the result's DeclaringType is Foo, which gives true.
    // Without an override it is HInputHandler, and IsSubclassOf returns false for a type compared
    // with itself.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HInputHandler));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code calls these through the delegates. Each one calls the virtual method, so the
  /// subclass override runs.
  /// </summary>
  private string SwigDirectorGetInputName() {
    string ret = GetInputName();
    return ret;
  }

  private void SwigDirectorRegisterInputHandlerTypes() {
    RegisterInputHandlerTypes();
  }

  private int SwigDirectorGetInputStyle() {
    // The enum result is converted to int for the native side.
    int ret = (int)GetInputStyle();
    return ret;
  }

  private int SwigDirectorFileInputByKey(IntPtr filename, int key, IntPtr options) {
    // Converts the filename pointer to a string and wraps options without ownership, or uses null
    // for a zero pointer. The HFileIOResult is then returned as an int.
    int ret = (int)FileInputByKey(Marshal.PtrToStringUni(filename), key, (options == global::System.IntPtr.Zero) ? null : new HInputHandlerOptions(options, false));
    return ret;
  }

  private int SwigDirectorFileInputToImageKey(IntPtr filename, int[] image_key, int segment_key, IntPtr options) {
    // Converts the filename and options the same way, and passes image_key through unchanged.
    int ret = (int)FileInputToImageKey(Marshal.PtrToStringUni(filename), image_key, segment_key, (options == global::System.IntPtr.Zero) ? null : new HInputHandlerOptions(options, false));
    return ret;
  }

  private string SwigDirectorGetInputTypesString() {
    string ret = GetInputTypesString();
    return ret;
  }

  /// <summary>
  /// These signatures mirror the SwigDirector methods above, using raw pointers where those methods
  /// take strings or options.
  /// </summary>
  public delegate string SwigDelegateHInputHandler_0();
  public delegate void SwigDelegateHInputHandler_1();
  public delegate int SwigDelegateHInputHandler_2();
  public delegate int SwigDelegateHInputHandler_3(IntPtr filename, int key, IntPtr options);
  public delegate int SwigDelegateHInputHandler_4(IntPtr filename, int[] image_key, int segment_key, IntPtr options);
  public delegate string SwigDelegateHInputHandler_5();

  /// <summary>
  /// Parameter type lists let SwigDerivedClassHasMethod find the exact overload. Empty arrays stand
  /// for parameterless methods.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  private static Type[] swigMethodTypes2 = new Type[]{  };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(string), typeof(int), typeof(HInputHandlerOptions) };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(string), typeof(int[]), typeof(int), typeof(HInputHandlerOptions) };
  private static Type[] swigMethodTypes5 = new Type[]{  };
}
