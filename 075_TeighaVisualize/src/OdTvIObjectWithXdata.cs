/*
 * Adds user-data (xdata) management to the base object wrapper. Each piece of data is keyed by a
 * registered-application id, and the wrapper can append, fetch, count, list, remove and clear
 * these entries. Each call passes this class's own native pointer to TV_GlobalsPINVOKE and
 * converts the int result into OdTvResult. getUserData makes its returned wrapper cooperate with a
 * current MemoryTransaction, if there is one. Disposal and factory lookup follow the base class
 * pattern, with a separate pointer field and a separate cache for this level.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvIObjectWithXdata : OdTvIObject {
  /// <summary>
  /// Hides the base class's private pointer. This field holds the pointer typed for this class,
  /// while the base holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to the base native type, and this class keeps
  /// the original. The two can differ.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvIObjectWithXdata(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvIObjectWithXdata_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvIObjectWithXdata obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  /// <summary>
  /// The ownership flag is shared with the base. Here it is only cleared, and no native delete is
  /// made, so base.Dispose afterwards just zeroes its own handle.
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

  /// <summary>
  /// Separate from the base class cache, because the delegates here return OdTvIObjectWithXdata.
  /// </summary>
  private static System.Collections.Concurrent.ConcurrentDictionary<string, OdTvIObjectWithXdataDynamicCreatorDelegate> constructorMap =
        new System.Collections.Concurrent.ConcurrentDictionary<string, OdTvIObjectWithXdataDynamicCreatorDelegate>();

  private delegate OdTvIObjectWithXdata OdTvIObjectWithXdataDynamicCreatorDelegate(IntPtr nativePtr, bool own);

  private static OdTvIObjectWithXdataDynamicCreatorDelegate odrxFindCreatorDelegate(string className)
  {
    OdTvIObjectWithXdataDynamicCreatorDelegate dynamicCreator;
    //global concurrent collection
    if (constructorMap.TryGetValue(className, out dynamicCreator))
      return dynamicCreator;
    System.Type type = null;
    lock (constructorMap)
    {
      if (constructorMap.TryGetValue(className, out dynamicCreator))
        return dynamicCreator;
      type = Type.GetType("Teigha.Visualize" + "." + className + "," + "TV_SwigDbMgd");
      if (type == null)
        return null;
      var cinfo = type.GetConstructor(new Type[] { typeof(System.IntPtr), typeof(bool) });
      var dynamic = new System.Reflection.Emit.DynamicMethod("CreateObject_" + className, type,
              new Type[] { typeof(System.IntPtr), typeof(bool) });
      System.Reflection.Emit.ILGenerator il = dynamic.GetILGenerator();
      il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
      il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
      il.Emit(System.Reflection.Emit.OpCodes.Newobj, cinfo);
      il.Emit(System.Reflection.Emit.OpCodes.Castclass, type);
      il.Emit(System.Reflection.Emit.OpCodes.Ret);

      var creator = (OdTvIObjectWithXdataDynamicCreatorDelegate)
                     dynamic.CreateDelegate(typeof(OdTvIObjectWithXdataDynamicCreatorDelegate));
      constructorMap.TryAdd(className, creator);
      return creator;
    }
  }
  /// <summary>
  /// Hides the base factory. The native class name comes from this class's own isA entry point, and
  /// an unknown name falls back to an OdTvIObjectWithXdata wrapper.
  /// </summary>
  public new static OdTvIObjectWithXdata createObjectInternal(HandleRef pointer, bool own)
  {
    var creator = odrxFindCreatorDelegate(TV_GlobalsPINVOKE.OdTvIObjectWithXdata_isA(pointer));
    if (creator == null)
      return new OdTvIObjectWithXdata(pointer.Handle, own);
    return creator(pointer.Handle, own);
  }

  /// <summary>
  /// The native result code arrives as an int and is cast directly to OdTvResult.
  /// </summary>
  public virtual OdTvResult appendUserData(OdTvUserData pUserData, OdTvRegAppId id) {
    int ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_appendUserData(swigCPtr, OdTvUserData.getCPtr(pUserData), OdTvRegAppId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvUserData getUserData(OdTvRegAppId id, ref OdTvResult rc) {
    // The transaction is read before the native call, and it decides who owns the returned object.
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_getUserData__SWIG_0(swigCPtr, OdTvRegAppId.getCPtr(id), ref rc);
    HandleRef pointer = new HandleRef(this, cPtr);
    OdTvUserData ret = null;
    // A zero pointer means no data for that id, and null is returned.
    if (IntPtr.Zero != cPtr)
    {
      if (null != trans)
      {
        // With a transaction, an owning wrapper is handed to the transaction and the caller gets a
        // non-owning wrapper. Disposing the caller's wrapper therefore never frees the native
        // data.
        trans.AddObject(OdTvUserData.createObjectInternal(pointer, true));
        ret = OdTvUserData.createObjectInternal(pointer, false);
      }
      else
      {
        // Without a transaction, the caller's wrapper owns the native data and frees it on
        // Dispose.
        ret = OdTvUserData.createObjectInternal(pointer, true);
      }
    }
    // Any pending native exception is raised only after the wrapper has been created and, if there
    // is a transaction, registered.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership handling as the overload above, but without returning a result code.
  /// </summary>
  public virtual OdTvUserData getUserData(OdTvRegAppId id) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_getUserData__SWIG_1(swigCPtr, OdTvRegAppId.getCPtr(id));
    HandleRef pointer = new HandleRef(this, cPtr);
    OdTvUserData ret = null;
    if (IntPtr.Zero != cPtr)
    {
      if (null != trans)
      {
        trans.AddObject(OdTvUserData.createObjectInternal(pointer, true));
        ret = OdTvUserData.createObjectInternal(pointer, false);
      }
      else
      {
        ret = OdTvUserData.createObjectInternal(pointer, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side writes its status into rc, and the count is the return value.
  /// </summary>
  public virtual uint getUserDataCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_getUserDataCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getUserDataCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_getUserDataCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getUserDataApps(OdTvRegAppIdArray ids) {
    int ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_getUserDataApps(swigCPtr, OdTvRegAppIdArray.getCPtr(ids));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult removeUserData(OdTvRegAppId id) {
    int ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_removeUserData(swigCPtr, OdTvRegAppId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult clearUserData() {
    int ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_clearUserData(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Hides the base isA and queries through this class's pointer and entry point.
  /// </summary>
  public new string isA() {
    string ret = TV_GlobalsPINVOKE.OdTvIObjectWithXdata_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
