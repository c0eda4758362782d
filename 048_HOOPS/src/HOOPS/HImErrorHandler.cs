/*
 * Wraps a native error handler whose blocking rules are mostly static. Block and Pass take a
 * category, a specific code and a severity, BlockByDefault reads the default without needing an
 * instance, and CallbackEntryPoint forwards an error together with its message and stack arrays.
 * The two constructors differ only in whether a block-by-default flag is supplied.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HImErrorHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HImErrorHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HImErrorHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HImErrorHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HImErrorHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HImErrorHandler(bool BlockByDefault) : this(HCSMVOPINVOKE.new_HImErrorHandler__SWIG_0(BlockByDefault), true) {
  }

  public HImErrorHandler() : this(HCSMVOPINVOKE.new_HImErrorHandler__SWIG_1(), true) {
  }

  public static void RegisterCallbacks() {
    HCSMVOPINVOKE.HImErrorHandler_RegisterCallbacks();
  }

  /// <summary>
  /// The three ints pass through unchanged, with no validation in the wrapper.
  /// </summary>
  public static void Block(int cat, int spec, int sev) {
    HCSMVOPINVOKE.HImErrorHandler_Block(cat, spec, sev);
  }

  public static void Pass(int cat, int spec, int sev) {
    HCSMVOPINVOKE.HImErrorHandler_Pass(cat, spec, sev);
  }

  /// <summary>
  /// This setter is an instance method, while the matching BlockByDefault reader is static and
  /// takes no handler.
  /// </summary>
  public void SetBlockByDefault(bool bbd) {
    HCSMVOPINVOKE.HImErrorHandler_SetBlockByDefault(swigCPtr, bbd);
  }

  public static bool BlockByDefault() {
    bool ret = HCSMVOPINVOKE.HImErrorHandler_BlockByDefault();
    return ret;
  }

  /// <summary>
  /// msgc and stackc are passed alongside the array handles, and nothing here checks that they
  /// match the arrays' lengths.
  /// </summary>
  public static void CallbackEntryPoint(int category, int specific, int severity, int msgc, SWIGTYPE_p_p_char msgv, int stackc, SWIGTYPE_p_p_char stackv) {
    HCSMVOPINVOKE.HImErrorHandler_CallbackEntryPoint(category, specific, severity, msgc, SWIGTYPE_p_p_char.getCPtr(msgv), stackc, SWIGTYPE_p_p_char.getCPtr(stackv));
  }
}

}
