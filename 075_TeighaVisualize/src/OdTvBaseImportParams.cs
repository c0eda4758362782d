/*
 * Wraps a native import-parameters object so managed code can set and read its file path, stream
 * buffer, profiling object, progress meter and NeedCDATree flag. Each accessor passes the stored
 * handle to a TV_GlobalsPINVOKE entry point, then rethrows any exception the native side left
 * pending. swigCMemOwn records whether this wrapper owns the native object. Dispose, which the
 * finalizer also runs, deletes that object at most once. createObjectInternal builds the most
 * specific managed wrapper for a native pointer: it asks the native side for the class name, then
 * looks up or emits and caches a constructor delegate for that type.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Reflection.Emit;
using System.Reflection;
using System.ComponentModel;

namespace Teigha.Visualize {

public class OdTvBaseImportParams : IDisposable {
  /// <summary>
  /// Native pointer to the wrapped object. It is paired with this wrapper so the wrapper stays
  /// reachable while a native call uses it, and it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is protected so derived wrappers can
  /// clear it after their own delete, which stops this class deleting the same object again.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that lets only one thread run the native delete when Dispose and the
  /// finalizer race.
  /// </summary>
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvBaseImportParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvBaseImportParams obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvBaseImportParams() {
    // Finalizer path for wrappers never disposed explicitly; Dispose then suppresses further
    // finalization.
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because another thread may have deleted the object between
          // the outer test and taking the lock. The flag is cleared before the delete so any
          // second caller skips it.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvBaseImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls no-ops and makes getCPtr return a zero
      // handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Signature of an emitted factory that calls a wrapper type's (IntPtr, bool) constructor.
  /// </summary>
  private delegate OdTvBaseImportParams OdTvBaseImportParamsDynamicCreatorDelegate (IntPtr nativePtr, bool own);

    /// <summary>
    /// Cache of factories keyed by native class name, shared across threads.
    /// </summary>
    private static ConcurrentDictionary<string, OdTvBaseImportParamsDynamicCreatorDelegate> constructorMap = new ConcurrentDictionary<string, OdTvBaseImportParamsDynamicCreatorDelegate>();
    
    private static OdTvBaseImportParamsDynamicCreatorDelegate odrxFindCreatorDelegate(string className) {
        OdTvBaseImportParamsDynamicCreatorDelegate retVal;
        // Fast path without the lock once a name has been cached.
        if (constructorMap.TryGetValue(className, out retVal))
            return retVal;

        lock(constructorMap) {
            // Second check under the lock, so two threads asking for the same new name emit only
            // one factory.
            if (constructorMap.TryGetValue(className, out retVal))
                return retVal;

            // Builds an assembly-qualified name from the class name, so class name X is looked up
            // as "Teigha.Visualize.X,TV_SwigDbMgd".
            Type t = Type.GetType("Teigha.Visualize." + className + ",TV_SwigDbMgd");
            // Unknown names return null without being cached, so the caller falls back to this
            // base wrapper and a later request for that name searches again.
            if (t == null)
                return null;
            var constructorInfo = t.GetConstructor(new Type[]{typeof(IntPtr), typeof(bool)});

            // Emits IL equivalent to new T(ptr, own), so later creations call the constructor
            // directly instead of invoking it through reflection.
            var dm = new DynamicMethod("CreateObject_" + className, t, new Type[]{typeof(IntPtr), typeof(bool)});
            var il = dm.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Newobj, constructorInfo);
            il.Emit(OpCodes.Castclass, t);
            il.Emit(OpCodes.Ret);

            var newSharpObj = (OdTvBaseImportParamsDynamicCreatorDelegate)dm.CreateDelegate(typeof(OdTvBaseImportParamsDynamicCreatorDelegate));
            constructorMap.TryAdd(className, newSharpObj);

            return newSharpObj;
        }
    }
    
    public static OdTvBaseImportParams createObjectInternal(HandleRef pointer, bool own) {
        // The native object reports its own class name, so a pointer to a derived object gets its
        // derived managed wrapper rather than this base one.
        var creatorDelegate = odrxFindCreatorDelegate(TV_GlobalsPINVOKE.OdTvBaseImportParams_isA(pointer));
        if (creatorDelegate != null) {
            return creatorDelegate(pointer.Handle, own);
        } else {
            return new OdTvBaseImportParams(pointer.Handle, own);
        }
    }
    /// <summary>
    /// Creates a new native object that this wrapper owns and deletes on Dispose.
    /// </summary>
    public OdTvBaseImportParams() : this(TV_GlobalsPINVOKE.new_OdTvBaseImportParams(), true) {
      // Native errors are recorded as pending and rethrown here as managed exceptions. Every
      // accessor below repeats this check after its native call.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  public void setFilePath(string filePath) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setFilePath(swigCPtr, filePath);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getFilePath() {
    string ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getFilePath(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStreamBuffer(Teigha.Core.OdStreamBuf pBuffer) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setStreamBuffer(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdStreamBuf getStreamBuffer() {
    // With an active memory transaction, the transaction receives an owning wrapper and the caller
    // gets a non-owning wrapper of the same pointer, so release of the native buffer is tied to
    // the transaction. With no transaction, the caller's wrapper owns it.
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr p = TV_GlobalsPINVOKE.OdTvBaseImportParams_getStreamBuffer(swigCPtr);
	Teigha.Core.OdStreamBuf retval = null;
	if(memTr != null)  {
		memTr.AddObject((Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
		retval = (Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternal(p, false);
	}
	else {
		retval = (Teigha.Core.OdStreamBuf)Teigha.Core.Helpers.odrxCreateObjectInternal(p, true);
	}
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public void setProfiling(OdTvFilerTimeProfiling pProfilingInfo) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setProfiling(swigCPtr, OdTvFilerTimeProfiling.getCPtr(pProfilingInfo));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvFilerTimeProfiling getProfiling() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBaseImportParams_getProfiling(swigCPtr);
    // Returns a non-owning wrapper, so disposing it leaves the native profiling object alone; a
    // zero pointer yields null.
    OdTvFilerTimeProfiling ret = (cPtr == IntPtr.Zero) ? null : new OdTvFilerTimeProfiling(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setProgressMeter(Teigha.Core.OdDbHostAppProgressMeter pProgressMeter) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setProgressMeter(swigCPtr, Teigha.Core.OdDbHostAppProgressMeter.getCPtr(pProgressMeter));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdDbHostAppProgressMeter getProgressMeter() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBaseImportParams_getProgressMeter(swigCPtr);
    // Same non-owning, null-on-zero pattern as getProfiling.
    Teigha.Core.OdDbHostAppProgressMeter ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdDbHostAppProgressMeter(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setNeedCDATree(bool bNeed) {
    TV_GlobalsPINVOKE.OdTvBaseImportParams_setNeedCDATree(swigCPtr, bNeed);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getNeedCDATree() {
    bool ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_getNeedCDATree(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public String isA() {
    // Returns the native class name; createObjectInternal uses the same entry point to choose a
    // wrapper type.
    String ret = TV_GlobalsPINVOKE.OdTvBaseImportParams_isA(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
