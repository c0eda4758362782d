/*
 * Wraps a native holder of three long time values (import, vectorizing and Tv) and lets a managed
 * subclass override their getters and setters, so calls made from native code run managed code.
 * The parameterless constructor creates the native object and then runs SwigDirectorConnect. That
 * method uses reflection to find which of the six virtual methods a derived class overrides, and
 * hands the native side one delegate per override and null for each method that is not overridden.
 * The base implementations only forward to native storage. Wrappers built from an existing pointer
 * skip the connection step, so overrides in such wrappers are not hooked up.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvFilerTimeProfiling : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Keeping the delegates in fields keeps them reachable for the wrapper's lifetime while native
  /// code may still call them, and each field stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateOdTvFilerTimeProfiling_0 swigDelegate0;
  private SwigDelegateOdTvFilerTimeProfiling_1 swigDelegate1;
  private SwigDelegateOdTvFilerTimeProfiling_2 swigDelegate2;
  private SwigDelegateOdTvFilerTimeProfiling_3 swigDelegate3;
  private SwigDelegateOdTvFilerTimeProfiling_4 swigDelegate4;
  private SwigDelegateOdTvFilerTimeProfiling_5 swigDelegate5;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvFilerTimeProfiling(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvFilerTimeProfiling obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvFilerTimeProfiling() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            // Deletion happens only when this wrapper owns the native object, and ownership is
            // cleared first so the delete runs once.
            TV_GlobalsPINVOKE.delete_OdTvFilerTimeProfiling(swigCPtr);
          }
        }

        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Because this method is virtual, a subclass override is reached from native calls once the
  /// parameterless constructor has connected it.
  /// </summary>
  public virtual long getImportTime() {
    long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getImportTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getVectorizingTime() {
    long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getVectorizingTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long getTvTime() {
    long ret = TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_getTvTime(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base setter writes the value natively; an override replaces this unless it calls base.
  /// </summary>
  public virtual void setImportTime(long time) {
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setImportTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setVectorizingTime(long time) {
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setVectorizingTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setTvTime(long time) {
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_setTvTime(swigCPtr, time);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The connection must come after creation, because SwigDirectorConnect passes swigCPtr, which is
  /// only set once the native object exists.
  /// </summary>
  public OdTvFilerTimeProfiling() : this(TV_GlobalsPINVOKE.new_OdTvFilerTimeProfiling(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // For example, a subclass that overrides only getTvTime gets swigDelegate2 set and the other
    // five delegates left null.
    if (SwigDerivedClassHasMethod("getImportTime", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateOdTvFilerTimeProfiling_0(SwigDirectorgetImportTime);
    if (SwigDerivedClassHasMethod("getVectorizingTime", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateOdTvFilerTimeProfiling_1(SwigDirectorgetVectorizingTime);
    if (SwigDerivedClassHasMethod("getTvTime", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateOdTvFilerTimeProfiling_2(SwigDirectorgetTvTime);
    if (SwigDerivedClassHasMethod("setImportTime", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateOdTvFilerTimeProfiling_3(SwigDirectorsetImportTime);
    if (SwigDerivedClassHasMethod("setVectorizingTime", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateOdTvFilerTimeProfiling_4(SwigDirectorsetVectorizingTime);
    if (SwigDerivedClassHasMethod("setTvTime", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateOdTvFilerTimeProfiling_5(SwigDirectorsetTvTime);
    // All six delegates go across in one call, in the same order as the swigMethodTypes indices 0
    // to 5.
    TV_GlobalsPINVOKE.OdTvFilerTimeProfiling_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // The parameter types select the exact overload, and GetType() returns the runtime type, so an
    // override declared in a subclass is found instead of the base method.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // A type is not a subclass of itself, so this is false for a plain OdTvFilerTimeProfiling or
    // for a subclass that does not override the method.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(OdTvFilerTimeProfiling));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code enters here, and calling the virtual method makes the subclass override run.
  /// </summary>
  private long SwigDirectorgetImportTime() {
    return getImportTime();
  }

  private long SwigDirectorgetVectorizingTime() {
    return getVectorizingTime();
  }

  private long SwigDirectorgetTvTime() {
    return getTvTime();
  }

  /// <summary>
  /// The setter entry points pass the native-supplied time unchanged to the virtual setter.
  /// </summary>
  private void SwigDirectorsetImportTime(long time) {
    setImportTime(time);
  }

  private void SwigDirectorsetVectorizingTime(long time) {
    setVectorizingTime(time);
  }

  private void SwigDirectorsetTvTime(long time) {
    setTvTime(time);
  }

  /// <summary>
  /// Parameter lists used to look up each method: empty for the three getters and a single long for
  /// the three setters, matching their signatures.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(long) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(long) };
  /// <summary>
  /// Callback signatures that the native side calls through, one for each of the six virtual
  /// methods and in the same order.
  /// </summary>
  public delegate long SwigDelegateOdTvFilerTimeProfiling_0();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_1();
  public delegate long SwigDelegateOdTvFilerTimeProfiling_2();
  public delegate void SwigDelegateOdTvFilerTimeProfiling_3(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_4(long time);
  public delegate void SwigDelegateOdTvFilerTimeProfiling_5(long time);

}

}
