/*
 * Wraps a native linetype space element whose only property exposed here is its size. Instances
 * come from either createObject overload, and each overload decides ownership from the current
 * memory transaction. An owning wrapper deletes its native object in Dispose, which is reached
 * either by an explicit call or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  public class OdTvLinetypeSpaceElement : OdTvLinetypeElement {
    /// <summary>
    /// Hides the base pointer. The base receives the upcast pointer, while this field keeps the
    /// space element's own pointer for the calls below and for the native delete.
    /// </summary>
    private new HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn decides whether Dispose below deletes the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvLinetypeSpaceElement(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetypeSpaceElement_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static new HandleRef getCPtr(OdTvLinetypeSpaceElement obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer routes to Dispose, so an owning wrapper that is never disposed still deletes
    /// its native object when it is collected.
    /// </summary>
    ~OdTvLinetypeSpaceElement() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so a second Dispose cannot delete the
          // same object twice. The recheck inside the lock covers a thread that passed the outer
          // test at the same moment.
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvLinetypeSpaceElement(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // With the handle zeroed, later Dispose calls skip the delete. base.Dispose then runs with
        // the shared ownership flag already false.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Hides the base factory so the result is typed as a space element. If a transaction is open,
    /// the transaction holds the owning wrapper.
    /// </summary>
    public static new OdTvLinetypeSpaceElement createObject() {
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeSpaceElement_createObject__SWIG_0();
      OdTvLinetypeSpaceElement ret = null;
      if (IntPtr.Zero != cPtr)
        if (transaction != null) {
          transaction.AddObject(new OdTvLinetypeSpaceElement(cPtr, true));
          ret = new OdTvLinetypeSpaceElement(cPtr, false);
        } else {
          ret = new OdTvLinetypeSpaceElement(cPtr, true);
        }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Follows the same ownership rules as the parameterless overload, but the native object is
    /// created with the given size. A zero pointer from native code returns null.
    /// </summary>
    public static OdTvLinetypeSpaceElement createObject(double dSize) {
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeSpaceElement_createObject__SWIG_1(dSize);
      OdTvLinetypeSpaceElement ret = null;
      if (IntPtr.Zero != cPtr)
        if (transaction != null) {
          transaction.AddObject(new OdTvLinetypeSpaceElement(cPtr, true));
          ret = new OdTvLinetypeSpaceElement(cPtr, false);
        } else {
          ret = new OdTvLinetypeSpaceElement(cPtr, true);
        }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Goes through this class's own pointer, so the native space-element setter is called rather
    /// than the base element's.
    /// </summary>
    public new void setSize(double dSize) {
      TV_GlobalsPINVOKE.OdTvLinetypeSpaceElement_setSize(swigCPtr, dSize);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new double getSize() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeSpaceElement_getSize(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
