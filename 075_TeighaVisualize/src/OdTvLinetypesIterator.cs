/*
 * Wraps a native iterator over stored linetypes. getLinetype returns the id at the current
 * position, with an overload that also reports a status through a ref OdTvResult. seek positions
 * the iterator on a given linetype id and returns the native status. Disposal deletes the native
 * iterator only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  /// <remarks>
  /// This is iterator class for TvLinetypesIterator. Iterator is designed for sequential access to any sequence of stored objects.
  /// This allows you to control access / modification of these objects.
  /// In this iterator it is impossible to proceed directly to any concrete item in the sequence.
  /// </remarks>
  public class OdTvLinetypesIterator : OdTvIterator {
    /// <summary>
    /// Hides the base pointer. The base holds the upcast pointer, while this field holds the
    /// iterator's own pointer for the calls below.
    /// </summary>
    private new HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvLinetypesIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetypesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static new HandleRef getCPtr(OdTvLinetypesIterator obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Collection of an undisposed owning wrapper still deletes the native iterator through
    /// Dispose.
    /// </summary>
    ~OdTvLinetypesIterator() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Ownership is cleared before the delete and rechecked under the lock, so concurrent
            // or repeated Dispose calls delete the native iterator at most once.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvLinetypesIterator(swigCPtr);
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
    /// The native call writes its status into rc, so callers can tell a failed lookup from a valid
    /// id. The returned id wrapper is owning.
    /// </summary>
    public new virtual OdTvLinetypeId getLinetype(ref OdTvResult rc) {
      OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvLinetypesIterator_getLinetype__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same lookup with no status reported, so a failure shows only in the returned id.
    /// </summary>
    public new virtual OdTvLinetypeId getLinetype() {
      OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvLinetypesIterator_getLinetype__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native status code is cast to OdTvResult. A null linetypeId is passed as a zero handle.
    /// </summary>
    public virtual OdTvResult seek(OdTvLinetypeId linetypeId) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLinetypesIterator_seek(swigCPtr, OdTvLinetypeId.getCPtr(linetypeId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
