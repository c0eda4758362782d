/*
 * Wraps a native import-parameters object and passes default-color reads and writes and a
 * class-name query through to it. `createObjectInternal` asks the native object for its class name
 * and builds the matching managed wrapper type. It finds that type by reflection, emits a small
 * constructor-calling method, and caches the resulting delegate per class name in a dictionary
 * shared across threads. Disposal deletes the native object at most once, and only when this
 * wrapper owns it, then chains to the base wrapper.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
///  
///            The C# wrapper for the <exref target="TvModuleNamespace::OdTvCustomBaseImportParams" /> class.
///            
/// </summary>
public class OdTvCustomBaseImportParams : OdTvBaseImportParams {
  /// <summary>
  /// Raw native pointer for this class; the base wrapper is given the upcast pointer instead.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that an explicit `Dispose` and the finalizer cannot both delete the
  /// native object.
  /// </summary>
  private object locker = new object();  

  /// <summary>
  /// The `cMemoryOwn` flag decides whether `Dispose` deletes the native object; wrappers created
  /// with `false` only reference memory owned elsewhere.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvCustomBaseImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvCustomBaseImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvCustomBaseImportParams obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
    // managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs only if `Dispose` was never called, because `Dispose` suppresses
  /// finalization.
  /// </summary>
  ~OdTvCustomBaseImportParams() {
    Dispose();
  }

  public override void Dispose() {
    // The outer checks skip the lock when there is nothing to free; the inner recheck makes sure
    // only one thread deletes, and the flag is cleared before the delete so a re-entrant call does
    // nothing.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvCustomBaseImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not it was owned, so any later `Dispose` skips native
      // work.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The ownership flag cleared above is inherited, so it is the same field the base wrapper
    // sees.
    base.Dispose();
  }

  /// <summary>
  /// Signature matches the `(IntPtr, bool)` constructor that every wrapper exposes.
  /// </summary>
  private delegate OdTvCustomBaseImportParams OdTvCustomBaseImportParamsDynamicCreatorDelegate(System.IntPtr nativePtr, bool own); 
  
  /// <summary>
  /// Lazily filled cache from native class name to creator, shared by all threads and instances.
  /// </summary>
  private static  System.Collections.Concurrent.ConcurrentDictionary<string, OdTvCustomBaseImportParamsDynamicCreatorDelegate> constructorMap = new System.Collections.Concurrent.ConcurrentDictionary<string, OdTvCustomBaseImportParamsDynamicCreatorDelegate>();

  /// <summary>
  /// Looks up the cache without a lock first, and only takes the lock to build a creator; for
  /// example, the name "OdTvCustomBaseImportParams" resolves the type
  /// "Teigha.Visualize.OdTvCustomBaseImportParams,TV_SwigDbMgd".
  /// </summary>
  private static OdTvCustomBaseImportParamsDynamicCreatorDelegate odrxFindCreatorDelegate(string className) {
    OdTvCustomBaseImportParamsDynamicCreatorDelegate ret;
    if(constructorMap.TryGetValue(className, out ret))
      return ret;
    lock (constructorMap) {
      // Rechecked under the lock because another thread may have added the entry between the first
      // lookup and acquiring the lock.
      if(constructorMap.TryGetValue(className, out ret))
        return ret;
      // An unknown name yields null here, and the caller then falls back to the base wrapper.
      Type classType = Type.GetType("Teigha.Visualize." + className + ",TV_SwigDbMgd");
      if (classType == null)
        return null;

      System.Reflection.ConstructorInfo constructor = classType.GetConstructor(
        new[] { typeof(IntPtr), typeof(bool) }
      );
      // The emitted method returns the concrete type and takes the same two parameters as the
      // delegate.
      var creatorMethod = new System.Reflection.Emit.DynamicMethod(
        "CreateObject_" + className, 
        classType, 
        new[] {
          typeof(IntPtr),
          typeof(bool)
        }
      );

      var creatorMethodIL = creatorMethod.GetILGenerator();

      // Together these instructions amount to `(T)new T(ptr, own)`: push both arguments, call the
      // constructor, cast, return.
      creatorMethodIL.Emit(
        System.Reflection.Emit.OpCodes.Ldarg_0
      );
      creatorMethodIL.Emit(
        System.Reflection.Emit.OpCodes.Ldarg_1
      );
      creatorMethodIL.Emit(
        System.Reflection.Emit.OpCodes.Newobj, 
        constructor
      );
      creatorMethodIL.Emit(
        System.Reflection.Emit.OpCodes.Castclass, 
        classType
      );
      creatorMethodIL.Emit(
        System.Reflection.Emit.OpCodes.Ret
      );

      var result = (OdTvCustomBaseImportParamsDynamicCreatorDelegate)creatorMethod.CreateDelegate(
        typeof(OdTvCustomBaseImportParamsDynamicCreatorDelegate)
      );
      // Runs under the lock after a failed recheck, so the key is absent when it is added.
      constructorMap.TryAdd(className, result);
      return result;
    }
  }

  /// <summary>
  /// Hides the base method of the same name, and returns the most-derived wrapper the native class
  /// name resolves to, or a plain wrapper of this class if none does.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static OdTvCustomBaseImportParams createObjectInternal(HandleRef pointer, bool own) {
    var creatorMethod = odrxFindCreatorDelegate(
      TV_GlobalsPINVOKE.OdTvCustomBaseImportParams_isA(pointer)
    );
    if (creatorMethod != null)
      return creatorMethod(pointer.Handle, own);
    var dummyInstance = new OdTvCustomBaseImportParams(pointer.Handle, own);
    return dummyInstance;
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns; any exception raised on the native side is
  /// rethrown here.
  /// </summary>
  public OdTvCustomBaseImportParams() : this(TV_GlobalsPINVOKE.new_OdTvCustomBaseImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// After each native call a pending native exception, if any, is rethrown as a managed exception.
  /// </summary>
  public void setDefaultColor(uint defcolor) {
    TV_GlobalsPINVOKE.OdTvCustomBaseImportParams_setDefaultColor(swigCPtr, defcolor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint getDefaultColor() {
    uint ret = TV_GlobalsPINVOKE.OdTvCustomBaseImportParams_getDefaultColor(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the same native class name that `createObjectInternal` uses to pick the wrapper type.
  /// </summary>
  public string isA() {
    string ret = TV_GlobalsPINVOKE.OdTvCustomBaseImportParams_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
