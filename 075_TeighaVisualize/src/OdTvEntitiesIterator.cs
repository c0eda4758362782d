/*
 * Wraps a native entity iterator, adding reads of the current entity id and a seek to a given id
 * on top of the base iterator. Each call forwards the held native pointer to TV_GlobalsPINVOKE and
 * rethrows any pending native error as a managed exception. Dispose releases the native iterator
 * at most once under a per-instance lock, then hands on to the base class.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvEntitiesIterator : OdTvIterator {
  /// <summary>
  /// Pointer as this derived type; the base holds the upcast form of the same native object.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvEntitiesIterator(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvEntitiesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvEntitiesIterator obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvEntitiesIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          // Rechecked under the lock and cleared before deleting, so concurrent or repeated
          // Dispose calls delete only once.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvEntitiesIterator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The returned id wrapper owns its native result; this overload also reports the status through
  /// rc, and the one below does not.
  /// </summary>
  public virtual OdTvEntityId getEntity(ref OdTvResult rc) {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvEntitiesIterator_getEntity__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvEntityId getEntity() {
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvEntitiesIterator_getEntity__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id goes in by its native pointer, so a null id reaches native code as a zero handle
  /// through getCPtr.
  /// </summary>
  public virtual OdTvResult seek(OdTvEntityId entityId) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvEntitiesIterator_seek(swigCPtr, OdTvEntityId.getCPtr(entityId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
