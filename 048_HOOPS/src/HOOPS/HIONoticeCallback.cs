/*
 * Wraps a native notice callback so that a C# subclass can override Notice and receive notices
 * raised on the native side. The parameterless constructor creates the owned native object and
 * then connects director delegates, which route native calls back into the virtual Notice. The
 * pointer constructor skips that connection. Calling Notice on the base class from C# goes to the
 * native implementation.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HIONoticeCallback : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HIONoticeCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HIONoticeCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HIONoticeCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HIONoticeCallback(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual void Notice(string notice) {
    HCSMVOPINVOKE.HIONoticeCallback_Notice__SWIG_0(swigCPtr, notice);
  }

  public HIONoticeCallback() : this(HCSMVOPINVOKE.new_HIONoticeCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Both checks look up Notice(string), because both type arrays hold string, so the two
    // delegates are created together or not at all. On the base class the declaring type is not a
    // subclass, so both delegates stay null.
    if (SwigDerivedClassHasMethod("Notice", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateHIONoticeCallback_0(SwigDirectorNotice__SWIG_0);
    if (SwigDerivedClassHasMethod("Notice", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateHIONoticeCallback_1(SwigDirectorNotice__SWIG_1);
    HCSMVOPINVOKE.HIONoticeCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // GetMethod cannot return null here, because HIONoticeCallback itself declares a public
    // Notice(string).
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(HIONoticeCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorNotice__SWIG_0(string notice) {
    Notice(notice);
  }

  private void SwigDirectorNotice__SWIG_1(IntPtr notice) {
    // Native text arrives as a pointer and is read as a null-terminated UTF-16 string before the
    // virtual Notice runs.
    Notice(Marshal.PtrToStringUni(notice));
  }

  public delegate void SwigDelegateHIONoticeCallback_0(string notice);
  public delegate void SwigDelegateHIONoticeCallback_1(IntPtr notice);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  /// <summary>
  /// Kept in fields so that the delegates handed to native code live as long as this object.
  /// </summary>
  private SwigDelegateHIONoticeCallback_0 swigDelegate0;
  private SwigDelegateHIONoticeCallback_1 swigDelegate1;
}

}
