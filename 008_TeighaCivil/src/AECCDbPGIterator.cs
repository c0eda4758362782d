/*
 * Walks the points of one point group through a native iterator. Construct it from a group, then
 * loop while done() is false, reading pointIndex() and calling next() to advance. Each call passes
 * swigCPtr to a CyneNix entry point and rethrows any pending native exception. Iterators built
 * from a group own their native object and release it in Dispose, with the finalizer as a
 * fallback.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>AECCDbPGIterator can be used to iterate thru all the points in AECCDbPG .
/// Once the iteration reaches the end, done() return true</para>
/// <para>Type: C# wrapper class</para>
/// </summary>
public class AECCDbPGIterator : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native iterator; it is true for both group-based
  /// constructors.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbPGIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPGIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbPGIterator() {
     Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Checked again under locker, so concurrent Dispose calls delete the native iterator
          // only once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPGIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// bSkipWriteAccess goes to the native constructor unchanged; the single-argument constructor
  /// below calls a separate native overload.
  /// </summary>
  public AECCDbPGIterator(AECCDbPG pGroup, bool bSkipWriteAccess) : this(CyneNix.new_AECCDbPGIterator__SWIG_0(AECCDbPG.getCPtr(pGroup), bSkipWriteAccess), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCDbPGIterator(AECCDbPG pGroup) : this(CyneNix.new_AECCDbPGIterator__SWIG_1(AECCDbPG.getCPtr(pGroup)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    bool ret = CyneNix.AECCDbPGIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void next() {
    CyneNix.AECCDbPGIterator_next(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Value at the current position. In the loop it is read before next() moves on.
  /// </summary>
  public uint pointIndex() {
    uint ret = CyneNix.AECCDbPGIterator_pointIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
