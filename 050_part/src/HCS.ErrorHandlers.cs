public partial class HCS {
  /// <summary>
  /// Both arguments are marshalled as wide strings and forwarded unchanged; value is passed as a
  /// writable buffer.
  /// </summary>
  public static void Show_One_User_Option([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] string type,[global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)] global::System.Text.StringBuilder value) {
    HCSPINVOKE.Show_One_User_Option(type, value);
  }

  public static void Define_Error_Handler(HCSU.ErrorFunc func) {
    // The managed-to-native callback lookup and the native registration happen inside one lock on
    // the wrapper.
    HCSU.ErrorHandlerWrapper.Lock();
    HCSPINVOKE.Define_Error_Handler(HCSU.ErrorHandlerWrapper.GetCppErrorFunc(func, true));
    HCSU.ErrorHandlerWrapper.Unlock();
  }

  public static void UnDefine_Error_Handler(HCSU.ErrorFunc func) {
    // A null func undefines the default handler instead of a managed one.
    if (func == null) {
      HCSPINVOKE.UnDefine_Default_Error_Handler();
    } else {
      HCSU.ErrorHandlerWrapper.Lock();
      HCSPINVOKE.UnDefine_Error_Handler(HCSU.ErrorHandlerWrapper.GetCppErrorFunc(func, false));
      // The managed entry is dropped only after the native handler is undefined, still inside the
      // same lock.
      HCSU.ErrorHandlerWrapper.Remove(func);
      HCSU.ErrorHandlerWrapper.Unlock();
    }
  }

  public static bool Find_Error_Handler(out HCSU.ErrorFunc func) {
    HCSU.CppErrorFunc func_swigCPtr;
    // The native lookup runs outside the lock; only mapping the returned pointer back to a managed
    // delegate is locked.
    bool ret = HCSPINVOKE.Find_Error_Handler(out func_swigCPtr);
    HCSU.ErrorHandlerWrapper.Lock();
    func = HCSU.ErrorHandlerWrapper.GetErrorFunc(func_swigCPtr);
    HCSU.ErrorHandlerWrapper.Unlock();
    return ret;
  }

}
