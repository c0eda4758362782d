/*
 * Wraps a native view identifier and opens the view it refers to as an OdTvGsView through three
 * overloads: with a mode and a result code, with a mode only, or with neither. Opening follows the
 * transaction rule: under a current MemoryTransaction the transaction holds the owning wrapper and
 * the caller receives a non-owning one, and otherwise the caller's wrapper owns the view. A null
 * native pointer yields null.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.Visualize;
using TD_obj = Teigha.Visualize;

namespace Teigha.Visualize {
  /// <summary>
  /// Represents unique view identifier in database.
  /// </summary>
  public class OdTvGsViewId : OdTvId {
    /// <summary>
    /// Pointer as this class sees it; the base class holds the upcast form.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// The base receives the upcast pointer, and cMemoryOwn decides whether Dispose deletes the
    /// native id.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvGsViewId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewId_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvGsViewId obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    //! <summary>Destructor for TvGsViewId object. This is internal function. Please do not use it.</summary>
    ~OdTvGsViewId() {
      Dispose();
    }

    //! <summary>Basic functionality for ViewId object destroy.</summary>
    public override void Dispose() {
      // Deletes only while the handle is set and owned, and checks again under the lock so the
      // native id is deleted at most once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGsViewId(swigCPtr);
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
    /// Opens View to work with by pointer.
    /// </summary>
    /// <param name="mode">Open mode for view.</param>
    /// <param name="rc">Receives the result of the operation.</param>
    /// <returns>
    /// Pointer to OdTvGsView for successful operation.
    /// </returns>
    public OdTvGsView openObject(OpenMode mode, ref OdTvResult rc) {
      // Read before the native call, because it decides which wrapper deletes the opened view.
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvGsView ret = null;
      if (IntPtr.Zero != classPtr) {
        // The owning wrapper goes to the transaction and the returned one never deletes, so the
        // caller's Dispose leaves the native view alive and its deletion rests with the
        // transaction's wrapper.
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsView(classPtr, true));
          ret = new OdTvGsView(classPtr, false);
        } else {
          // No transaction: the caller's wrapper owns the view and deletes it on Dispose or
          // finalization.
          ret = new OdTvGsView(classPtr, true);
        }
      }

      OdTvGsView ret1 = ret;
      ret = null;
      // Checked after wrapping, so a pending native exception can still leave an owning wrapper
      // registered with the transaction.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Same as the overload above, but without a result code.
    /// </summary>
    public OdTvGsView openObject(OpenMode mode) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewId_openObject__SWIG_1(swigCPtr, (int)mode);
      OdTvGsView ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsView(classPtr, true));
          ret = new OdTvGsView(classPtr, false);
        } else {
          ret = new OdTvGsView(classPtr, true);
        }
      }

      OdTvGsView ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// No mode and no result code are passed; the native side settles the mode.
    /// </summary>
    public OdTvGsView openObject() {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewId_openObject__SWIG_2(swigCPtr);
      OdTvGsView ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsView(classPtr, true));
          ret = new OdTvGsView(classPtr, false);
        } else {
          ret = new OdTvGsView(classPtr, true);
        }
      }

      OdTvGsView ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Creates and owns a new native view id, and rethrows any exception the native construction
    /// left pending.
    /// </summary>
    public OdTvGsViewId() : this(TV_GlobalsPINVOKE.new_OdTvGsViewId(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
