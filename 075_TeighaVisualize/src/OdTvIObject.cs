/*
 * Serves as the base wrapper for native Visualize objects and as a factory that returns the most
 * derived .NET wrapper for a native pointer. createObjectInternal asks the native side for the
 * class name through isA. It then looks up, or builds and caches, a delegate that calls that
 * wrapper class's (IntPtr, bool) constructor. When no type with that name is found, it falls back
 * to a plain OdTvIObject. The delegate cache is static and shared by all threads.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvIObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvIObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvIObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  /// <summary>
  /// Makes no native delete call. It only clears the ownership flag and the handle, and derived
  /// Dispose methods call it last, after their own cleanup.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Caches one creator delegate per native class name. A name whose type is not found is not
  /// stored, so it is looked up again on each call.
  /// </summary>
  private static System.Collections.Concurrent.ConcurrentDictionary<string, OdTvIObjectDynamicCreatorDelegate> constructorMap =
        new System.Collections.Concurrent.ConcurrentDictionary<string, OdTvIObjectDynamicCreatorDelegate>();

  private delegate OdTvIObject OdTvIObjectDynamicCreatorDelegate(IntPtr nativePtr, bool own);

  private static OdTvIObjectDynamicCreatorDelegate odrxFindCreatorDelegate(string className)
  {
    OdTvIObjectDynamicCreatorDelegate dynamicCreator;
    //global concurrent collection
    if (constructorMap.TryGetValue(className, out dynamicCreator))
      return dynamicCreator;
    // Double-checked lookup: the lock-free TryGetValue serves names already cached, and the check
    // repeated under the lock makes sure only one thread builds the method for a given name.
    System.Type type = null;
    lock (constructorMap)
    {
      if (constructorMap.TryGetValue(className, out dynamicCreator))
        return dynamicCreator;
      // Example: a class name of OdTvIObjectWithXdata becomes
      // "Teigha.Visualize.OdTvIObjectWithXdata,TV_SwigDbMgd", which is resolved in that assembly.
      type = Type.GetType("Teigha.Visualize" + "." + className + "," + "TV_SwigDbMgd");
      if (type == null)
        return null;
      var cinfo = type.GetConstructor(new Type[] { typeof(System.IntPtr), typeof(bool) });
      var dynamic = new System.Reflection.Emit.DynamicMethod("CreateObject_" + className, type,
              new Type[] { typeof(System.IntPtr), typeof(bool) });
      // The emitted body loads both arguments, calls the (IntPtr, bool) constructor, casts the
      // result to the found type and returns it. This is the same as new T(ptr, own), without
      // reflection on each call.
      System.Reflection.Emit.ILGenerator il = dynamic.GetILGenerator();
      il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
      il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
      il.Emit(System.Reflection.Emit.OpCodes.Newobj, cinfo);
      il.Emit(System.Reflection.Emit.OpCodes.Castclass, type);
      il.Emit(System.Reflection.Emit.OpCodes.Ret);

      var creator = (OdTvIObjectDynamicCreatorDelegate)
                     dynamic.CreateDelegate(typeof(OdTvIObjectDynamicCreatorDelegate));
      constructorMap.TryAdd(className, creator);
      return creator;
    }
  }
  public static OdTvIObject createObjectInternal(HandleRef pointer, bool own)
  {
    // The native class name decides which wrapper type is created. The own flag is passed to that
    // constructor unchanged.
    var creator = odrxFindCreatorDelegate(TV_GlobalsPINVOKE.OdTvIObject_isA(pointer));
    if (creator == null)
      return new OdTvIObject(pointer.Handle, own);
    return creator(pointer.Handle, own);
  }

  public string isA() {
    string ret = TV_GlobalsPINVOKE.OdTvIObject_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
