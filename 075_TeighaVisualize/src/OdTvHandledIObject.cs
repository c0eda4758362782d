/*
 * Base wrapper for native objects that belong to a database. It provides the database handle, the
 * database id and the native class name. createObjectInternal asks the native object for its class
 * name through isA and looks up a cached factory delegate for the matching managed type. When that
 * type is first seen, the delegate is built with IL emission, so later wrappers are created
 * without reflection. Unknown names fall back to a plain OdTvHandledIObject.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections.Concurrent;

public class OdTvHandledIObject : OdTvIObjectWithXdata {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvHandledIObject(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvHandledIObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvHandledIObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only clears this level's handle and ownership flag; it makes no native delete call. Deletion
  /// happens in a derived class's Dispose before it calls this one.
  /// </summary>
  public override void Dispose() {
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
    base.Dispose();
  }

  private delegate OdTvHandledIObject OdTvHandledIObjectDynamicCreatorDelegate(System.IntPtr nativePtr, bool own);
  /// <summary>
  /// Shared across threads and keyed by native class name. Entries are only ever added, so a name's
  /// delegate is built once per process.
  /// </summary>
  private static ConcurrentDictionary<string, OdTvHandledIObjectDynamicCreatorDelegate> constructorMap = new ConcurrentDictionary<string, OdTvHandledIObjectDynamicCreatorDelegate>();
  /// <summary>
  /// The first lookup runs without a lock. After the lock is taken the map is checked again, so two
  /// threads missing at once do not both emit a delegate. Names that resolve to no type return null
  /// and are not cached, so the type search repeats on every call for them.
  /// </summary>
  private static OdTvHandledIObjectDynamicCreatorDelegate odrxFindCreatorDelegate(string className)
  {
    OdTvHandledIObjectDynamicCreatorDelegate tmp;
    if(OdTvHandledIObject.constructorMap.TryGetValue(className, out tmp))
    {
       return tmp;
    }
    lock(OdTvHandledIObject.constructorMap)
    {
      if(OdTvHandledIObject.constructorMap.TryGetValue(className, out tmp))
      {
        return tmp;
      }
      // For a class name such as OdTvGsViewSolidBackground, this resolves
      // "Teigha.Visualize.OdTvGsViewSolidBackground,TV_SwigDbMgd".
      Type type = Type.GetType("Teigha.Visualize." + className + ",TV_SwigDbMgd");
      if (type == null)
      {
        return null;
      }
      // Looks up the (IntPtr, bool) constructor that every wrapper here declares.
      ConstructorInfo noArgConstructor = type.GetConstructor(new Type[] { typeof(System.IntPtr), typeof(bool) });
      DynamicMethod methodBuilder = new DynamicMethod("CreateObject_" + className, type, new Type[] { typeof(System.IntPtr), typeof(bool) });
      ILGenerator ilgen = methodBuilder.GetILGenerator();
      // The emitted body pushes both arguments, calls that constructor, casts the result to the
      // target type and returns it.
      ilgen.Emit(OpCodes.Ldarg_0);
      ilgen.Emit(OpCodes.Ldarg_1);
      ilgen.Emit(OpCodes.Newobj, noArgConstructor);
      ilgen.Emit(OpCodes.Castclass, type);
      ilgen.Emit(OpCodes.Ret);
      OdTvHandledIObjectDynamicCreatorDelegate result = (OdTvHandledIObjectDynamicCreatorDelegate)methodBuilder.CreateDelegate(typeof(OdTvHandledIObjectDynamicCreatorDelegate));
      OdTvHandledIObject.constructorMap.TryAdd(className, result);
      return result;
    }
  }
  /// <summary>
  /// The pointer's native class name selects the most specific wrapper. If no managed type matches,
  /// the object is wrapped as an OdTvHandledIObject with the same ownership flag.
  /// </summary>
  public static OdTvHandledIObject createObjectInternal(HandleRef pointer, bool own)
  {
    OdTvHandledIObjectDynamicCreatorDelegate func = odrxFindCreatorDelegate(TV_GlobalsPINVOKE.OdTvHandledIObject_isA(pointer));
    if (func == null)
    {
      return new OdTvHandledIObject(pointer.Handle, own);
    }
    return func(pointer.Handle, own);
  }

  public virtual ulong getDatabaseHandle(ref OdTvResult rc) {
    ulong ret = TV_GlobalsPINVOKE.OdTvHandledIObject_getDatabaseHandle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong getDatabaseHandle() {
    ulong ret = TV_GlobalsPINVOKE.OdTvHandledIObject_getDatabaseHandle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDatabaseId getDatabase(ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvHandledIObject_getDatabase__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvDatabaseId getDatabase() {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvHandledIObject_getDatabase__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string isA() {
    string ret = TV_GlobalsPINVOKE.OdTvHandledIObject_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
