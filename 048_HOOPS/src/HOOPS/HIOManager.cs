/*
 * Wraps a native I/O manager that maps file-type strings to input handlers, output handlers and
 * connectors. Register and Get calls pass the type string and handler handle through
 * HCSMVOPINVOKE. Any pointer they return is wrapped in a new managed object that does not own it,
 * so disposing those results never deletes the native handler. GetCurrentHIOManager likewise
 * returns a non-owning wrapper, while the parameterless constructor creates and owns a fresh
 * manager.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HIOManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HIOManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HIOManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HIOManager() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HIOManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HIOManager() : this(HCSMVOPINVOKE.new_HIOManager(), true) {
  }

  public virtual HInputHandler RegisterInputHandler(string file_type, HInputHandler handler) {
    // A null handler reaches native code as a zero handle through getCPtr, and a zero result comes
    // back as null rather than as a wrapper.
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_RegisterInputHandler(swigCPtr, file_type, HInputHandler.getCPtr(handler));
    return (cPtr == IntPtr.Zero) ? null : new HInputHandler(cPtr, false);
  }

  public virtual HOutputHandler RegisterOutputHandler(string file_type, HOutputHandler handler) {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_RegisterOutputHandler(swigCPtr, file_type, HOutputHandler.getCPtr(handler));
    return (cPtr == IntPtr.Zero) ? null : new HOutputHandler(cPtr, false);
  }

  /// <summary>
  /// Create and Free are function-pointer wrappers passed by their handles, and the connector
  /// wrapper that comes back is non-owning.
  /// </summary>
  public virtual HIOConnector RegisterConnector(string file_type, SWIGTYPE_p_f_p_void__p_void Create, SWIGTYPE_p_f_p_void__void Free) {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_RegisterConnector(swigCPtr, file_type, SWIGTYPE_p_f_p_void__p_void.getCPtr(Create), SWIGTYPE_p_f_p_void__void.getCPtr(Free));
    return (cPtr == IntPtr.Zero) ? null : new HIOConnector(cPtr, false);
  }

  public virtual HInputHandler GetInputHandler(string file_type) {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_GetInputHandler__SWIG_0(swigCPtr, file_type);
    return (cPtr == IntPtr.Zero) ? null : new HInputHandler(cPtr, false);
  }

  public virtual HOutputHandler GetOutputHandler(string file_type) {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_GetOutputHandler__SWIG_0(swigCPtr, file_type);
    return (cPtr == IntPtr.Zero) ? null : new HOutputHandler(cPtr, false);
  }

  public virtual void RegisterHandlers() {
    HCSMVOPINVOKE.HIOManager_RegisterHandlers(swigCPtr);
  }

  public virtual string GetInputHandlerTypes() {
    string ret = HCSMVOPINVOKE.HIOManager_GetInputHandlerTypes(swigCPtr);
    return ret;
  }

  public virtual string GetOutputHandlerTypes() {
    string ret = HCSMVOPINVOKE.HIOManager_GetOutputHandlerTypes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh managed wrapper even for the same native pointer, so two results are
  /// never reference-equal.
  /// </summary>
  public virtual HIOConnector CreateConnector(string file_type) {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_CreateConnector(swigCPtr, file_type);
    return (cPtr == IntPtr.Zero) ? null : new HIOConnector(cPtr, false);
  }

  /// <summary>
  /// Only the handle is passed, so the managed old_connector wrapper is left unchanged and still
  /// holds its pointer.
  /// </summary>
  public virtual void FreeConnector(HIOConnector old_connector) {
    HCSMVOPINVOKE.HIOManager_FreeConnector(swigCPtr, HIOConnector.getCPtr(old_connector));
  }

  /// <summary>
  /// The wrapper is built with ownership false, so disposing it leaves the native manager alive.
  /// </summary>
  public static HIOManager GetCurrentHIOManager() {
    IntPtr cPtr = HCSMVOPINVOKE.HIOManager_GetCurrentHIOManager();
    return (cPtr == IntPtr.Zero) ? null : new HIOManager(cPtr, false);
  }

  /// <summary>
  /// Static: the result enum is passed as its int value, and the native side writes the text into
  /// the caller's StringBuilder.
  /// </summary>
  public static void GetFileOutputResultString(HFileIOResult result, System.Text.StringBuilder result_str) {
    HCSMVOPINVOKE.HIOManager_GetFileOutputResultString((int)result, result_str);
  }

  public void CleanCallbacks() {
    HCSMVOPINVOKE.HIOManager_CleanCallbacks(swigCPtr);
  }

}

}
