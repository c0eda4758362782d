/*
 * Wraps a native iterator built over a point group, holding its own pointer and deleting the
 * native iterator on Dispose or finalization when it owns it. The public constructor creates the
 * native iterator from the group's pointer and takes ownership. done, next and pointIndex each
 * forward to CyneNix with that pointer and rethrow any pending native exception.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCDbPointGroupIterator : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the constructors; true means Dispose must delete the native iterator.
  /// </summary>
  protected bool swigCMemOwn;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbPointGroupIterator(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPointGroupIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbPointGroupIterator() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPointGroupIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates an owning native iterator for pGroup; a null group is passed to native code as a zero
  /// handle.
  /// </summary>
  public AECCDbPointGroupIterator(AECCDbPointGroup pGroup) : this(CyneNix.new_AECCDbPointGroupIterator(AECCDbPointGroup.getCPtr(pGroup)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool done() {
    bool ret = CyneNix.AECCDbPointGroupIterator_done(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void next() {
    CyneNix.AECCDbPointGroupIterator_next(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint pointIndex() {
    uint ret = CyneNix.AECCDbPointGroupIterator_pointIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
