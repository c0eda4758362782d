/*
 * Holds a native object as a HandleRef and forwards every operation to HCSMVOPINVOKE with that
 * handle. The two-bool constructor creates the native object and owns it. The IntPtr constructor
 * adopts an existing pointer with whatever ownership the caller passes, and owns_memory can change
 * that later. Dispose, whether called directly or by the finalizer, deletes the native object only
 * when owned and then zeroes the handle, so a second call deletes nothing.
 */
using System;
using System.Runtime.InteropServices;

public class HUtilitySparseShell : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HUtilitySparseShell(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper alive for the whole of each native call that receives it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HUtilitySparseShell obj) {
    // A null wrapper becomes a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HUtilitySparseShell() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later Dispose can delete the same object
          // twice.
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HUtilitySparseShell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HUtilitySparseShell(bool needPairToIndex, bool needIndexToPair) : this(HCSMVOPINVOKE.new_HUtilitySparseShell(needPairToIndex, needIndexToPair), true) {
  }

  public int KInsertShell(int point_count, float[] points, int face_list_length, int[] face_list) {
    return HCSMVOPINVOKE.HUtilitySparseShell_KInsertShell(swigCPtr, point_count, points, face_list_length, face_list);
  }

  public void DeleteByKey(int key) {
    HCSMVOPINVOKE.HUtilitySparseShell_DeleteByKey(swigCPtr, key);
  }

  public void EditShellPoints(int key, int littleIndexOffset, int ndelete, int insert, float[] points) {
    HCSMVOPINVOKE.HUtilitySparseShell_EditShellPoints(swigCPtr, key, littleIndexOffset, ndelete, insert, points);
  }

  public void EditShellFaces(int key, int ioffset, int ndelete, int insert_list_length, int[] insert_list) {
    HCSMVOPINVOKE.HUtilitySparseShell_EditShellFaces(swigCPtr, key, ioffset, ndelete, insert_list_length, insert_list);
  }

  public int GetPairCount(int bigIndex) {
    return HCSMVOPINVOKE.HUtilitySparseShell_GetPairCount(swigCPtr, bigIndex);
  }

  public bool GetPair(int bigIndex, int n, int[] key, int[] littleIndex) {
    return HCSMVOPINVOKE.HUtilitySparseShell_GetPair(swigCPtr, bigIndex, n, key, littleIndex);
  }

  public bool GetPairs(int bigIndex, int[] keys, int[] littleIndices) {
    return HCSMVOPINVOKE.HUtilitySparseShell_GetPairs(swigCPtr, bigIndex, keys, littleIndices);
  }

  public bool GetIndex(int key, int littleIndex, int[] bigIndex) {
    return HCSMVOPINVOKE.HUtilitySparseShell_GetIndex(swigCPtr, key, littleIndex, bigIndex);
  }

}
