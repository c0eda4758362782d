/*
 * Wraps a native view-background identifier so managed code can ask which kind of background it
 * refers to and open it as a solid, gradient or image background object. Every native call goes
 * through TV_GlobalsPINVOKE with the held handle. Each call is followed by a check that rethrows
 * any exception the native side left pending. All the open methods follow one ownership rule:
 * inside a current MemoryTransaction the transaction gets the owning wrapper and the caller gets a
 * non-owning one, and outside a transaction the caller's wrapper owns the native object. Dispose
 * deletes the native id only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.Visualize;
using TD_obj = Teigha.Visualize;

namespace Teigha.Visualize {
  public class OdTvGsViewBackgroundId : OdTvId {
    /// <summary>
    /// Pointer to the native object as this class sees it, kept apart from the base class's upcast
    /// pointer; Dispose zeroes it.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock, taken only in Dispose, so two threads cannot both delete the native
    /// object.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// Wraps an existing native pointer. The base receives the pointer after the upcast call, while
    /// swigCPtr keeps the original for this class's own calls. cMemoryOwn decides whether Dispose
    /// deletes the native object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvGsViewBackgroundId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvGsViewBackgroundId obj) {
      // A null wrapper maps to a zero handle, so the native function receives a null pointer
      // instead of the call failing in managed code.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    //! <summary>Destructor for TvGsViewBackgroundId object. This is internal function. Please do not use it.</summary>
    ~OdTvGsViewBackgroundId() {
      // Runs the same release path as an explicit Dispose; after an explicit Dispose,
      // GC.SuppressFinalize keeps this from running again.
      Dispose();
    }

    //! <summary>Basic functionality for ViewBackgroundId object destroy.</summary>
    public override void Dispose() {
      // A zeroed handle means the wrapper was already disposed, so a repeat call skips straight to
      // the base disposal.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker) {
            // Checked again under the lock because another thread may have deleted the object
            // between the outer test and taking the lock. Clearing swigCMemOwn before the delete
            // stops any later call from deleting a second time.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGsViewBackgroundId(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // Zeroing the handle marks the wrapper as disposed whether or not it owned the native
        // object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Values follow declaration order: kSolid is 0, kGradient is 1 and kImage is 2, and getType
    /// casts the native int straight to this enum.
    /// </summary>
    public enum BackgroundTypes {
      kSolid,
      kGradient,
      kImage
    }

    /// <summary>
    /// Asks the native side for the background kind and writes the operation result into rc. The
    /// cast does no range check, so a native value such as 3 would come back as an unnamed
    /// BackgroundTypes value.
    /// </summary>
    public OdTvGsViewBackgroundId.BackgroundTypes getType(ref OdTvResult rc) {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_getType__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvGsViewBackgroundId.BackgroundTypes)ret;
    }

    /// <summary>
    /// Same query with no result code to inspect.
    /// </summary>
    public OdTvGsViewBackgroundId.BackgroundTypes getType() {
      int ret = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_getType__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvGsViewBackgroundId.BackgroundTypes)ret;
    }

    /// <summary>
    /// Opens the referenced background as a solid background in the given mode and reports the
    /// outcome in rc. Returns null when the native side hands back a null pointer.
    /// </summary>
    public OdTvGsViewSolidBackground openAsSolidBackground(OpenMode mode, ref OdTvResult rc) {
      // Read before the native call, because whether a transaction is active decides which wrapper
      // owns the returned object.
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvGsViewSolidBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        // With a transaction, two wrappers share one native pointer. The one added to the
        // transaction owns it, and the returned one never deletes it, so disposing the caller's
        // wrapper leaves the native object in place.
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewSolidBackground(classPtr, true));
          ret = new OdTvGsViewSolidBackground(classPtr, false);
        } else {
          // No transaction: the caller's wrapper owns the native object and deletes it on Dispose
          // or finalization.
          ret = new OdTvGsViewSolidBackground(classPtr, true);
        }
      }

      OdTvGsViewSolidBackground ret1 = ret;
      ret = null;
      // The check comes after wrapping, so when a native exception is pending, an owning wrapper
      // may already have been added to the transaction even though nothing is returned.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Same as the overload above, but without a result code.
    /// </summary>
    public OdTvGsViewSolidBackground openAsSolidBackground(OpenMode mode) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_1(swigCPtr, (int)mode);
      OdTvGsViewSolidBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewSolidBackground(classPtr, true));
          ret = new OdTvGsViewSolidBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewSolidBackground(classPtr, true);
        }
      }

      OdTvGsViewSolidBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Passes neither an open mode nor a result code; the mode used is settled on the native side.
    /// </summary>
    public OdTvGsViewSolidBackground openAsSolidBackground() {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsSolidBackground__SWIG_2(swigCPtr);
      OdTvGsViewSolidBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewSolidBackground(classPtr, true));
          ret = new OdTvGsViewSolidBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewSolidBackground(classPtr, true);
        }
      }

      OdTvGsViewSolidBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Gradient counterpart of openAsSolidBackground, with the same null return and the same
    /// transaction ownership rule. getType reports which of the three kinds the id refers to.
    /// </summary>
    public OdTvGsViewGradientBackground openAsGradientBackground(OpenMode mode, ref OdTvResult rc) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvGsViewGradientBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewGradientBackground(classPtr, true));
          ret = new OdTvGsViewGradientBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewGradientBackground(classPtr, true);
        }
      }

      OdTvGsViewGradientBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Mode-only overload of openAsGradientBackground.
    /// </summary>
    public OdTvGsViewGradientBackground openAsGradientBackground(OpenMode mode) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_1(swigCPtr, (int)mode);
      OdTvGsViewGradientBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewGradientBackground(classPtr, true));
          ret = new OdTvGsViewGradientBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewGradientBackground(classPtr, true);
        }
      }

      OdTvGsViewGradientBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    public OdTvGsViewGradientBackground openAsGradientBackground() {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsGradientBackground__SWIG_2(swigCPtr);
      OdTvGsViewGradientBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewGradientBackground(classPtr, true));
          ret = new OdTvGsViewGradientBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewGradientBackground(classPtr, true);
        }
      }

      OdTvGsViewGradientBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Image counterpart, built the same way: null on a null native pointer, and the owning wrapper
    /// goes to the transaction when one is current.
    /// </summary>
    public OdTvGsViewImageBackground openAsImageBackground(OpenMode mode, ref OdTvResult rc) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsImageBackground__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvGsViewImageBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewImageBackground(classPtr, true));
          ret = new OdTvGsViewImageBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewImageBackground(classPtr, true);
        }
      }

      OdTvGsViewImageBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    public OdTvGsViewImageBackground openAsImageBackground(OpenMode mode) {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsImageBackground__SWIG_1(swigCPtr, (int)mode);
      OdTvGsViewImageBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewImageBackground(classPtr, true));
          ret = new OdTvGsViewImageBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewImageBackground(classPtr, true);
        }
      }

      OdTvGsViewImageBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// No mode and no result code are passed; the native side settles the mode.
    /// </summary>
    public OdTvGsViewImageBackground openAsImageBackground() {
      MemoryTransaction tmpA = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr classPtr = TV_GlobalsPINVOKE.OdTvGsViewBackgroundId_openAsImageBackground__SWIG_2(swigCPtr);
      OdTvGsViewImageBackground ret = null;
      if (IntPtr.Zero != classPtr) {
        if (null != tmpA) {
          tmpA.AddObject(new OdTvGsViewImageBackground(classPtr, true));
          ret = new OdTvGsViewImageBackground(classPtr, false);
        } else {
          ret = new OdTvGsViewImageBackground(classPtr, true);
        }
      }

      OdTvGsViewImageBackground ret1 = ret;
      ret = null;
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret1;
    }

    /// <summary>
    /// Creates a new native id object that this wrapper owns. If a native exception is pending
    /// after construction, it is thrown here.
    /// </summary>
    public OdTvGsViewBackgroundId() : this(TV_GlobalsPINVOKE.new_OdTvGsViewBackgroundId(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
