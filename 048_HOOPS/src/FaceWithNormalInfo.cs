/*
 * Wraps a native record of three integer indices and lets callers read and write each one. Beyond
 * pointer ownership and disposal, the wrapper adds no logic of its own.
 */
using System;
using System.Runtime.InteropServices;

public class FaceWithNormalInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FaceWithNormalInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(FaceWithNormalInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~FaceWithNormalInfo() {
    Dispose();
  }

  /// <summary>
  /// Dispose locks on the instance so two threads calling it cannot both reach the native delete.
  /// After the first run the handle is zero, and later calls only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_FaceWithNormalInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Owns the native record it creates.
  /// </summary>
  public FaceWithNormalInfo() : this(HCSMVOPINVOKE.new_FaceWithNormalInfo(), true) {
  }

  public int nindex { 
    get {
      return HCSMVOPINVOKE.FaceWithNormalInfo_nindex_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.FaceWithNormalInfo_nindex_set(swigCPtr, value);
    } 
  }

  public int nextindex { 
    get {
      return HCSMVOPINVOKE.FaceWithNormalInfo_nextindex_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.FaceWithNormalInfo_nextindex_set(swigCPtr, value);
    } 
  }

  public int tcindex { 
    get {
      return HCSMVOPINVOKE.FaceWithNormalInfo_tcindex_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.FaceWithNormalInfo_tcindex_set(swigCPtr, value);
    } 
  }

}
