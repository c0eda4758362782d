using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  /// <summary>
  /// Holds a native link identifier. It has no base wrapper, so this Dispose ends the disposal
  /// chain.
  /// </summary>
  public class OdTvLinkId : System.IDisposable {
    private HandleRef swigCPtr;
    /// Gets or sets a value indicating whether the object's memory is allocated constantly.
    /// 
    /// Remarks:
    /// Internal unmanaged memory is allocated each time when managed object is created, and de-allocated when it is destroyed. But it is not always necessary for some objects.
    /// false - memory is allocated constantly in constructor and de-allocated in destructor.
    protected bool swigCMemOwn;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvLinkId(IntPtr cPtr, bool cMemoryOwn) {
      // Ownership decides whether Dispose deletes the native object. Wrappers created with false
      // never delete it.
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvLinkId obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer calls Dispose so that owned native memory is freed even without an explicit
    /// Dispose.
    /// </summary>
    ~OdTvLinkId() {
      Dispose();
    }

    /// <summary>
    /// Releases the managed and unmanaged resources used by the OdTvLinkId class and optionally de-allocates the unmanaged memory which was allocated by internal unmanaged code.
    /// </summary>
    /// <remarks> <p>Calling the Dispose method indicates that the object is no longer needed.</p> </remarks>
    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Checked again under the lock so that a finalizer and an explicit Dispose cannot both
            // delete the native object.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvLinkId(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // A zero handle turns later Dispose calls and the finalizer into no-ops.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Allocates a new native link id and takes ownership. If a native error is pending, the
    /// constructor throws after the pointer is already owned, and the finalizer then releases it.
    /// </summary>
    public OdTvLinkId() : this(TV_GlobalsPINVOKE.new_OdTvLinkId(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <remarks>Checks the class for emptiness.</remarks>
    /// <returns>Returns true, if this class is empty (i.e. objectId is Null), and false otherwise.</returns>
    public bool isNull() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinkId_isNull(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <remarks>Sets the state of the class to empty.</remarks>
    public void setNull() {
      TV_GlobalsPINVOKE.OdTvLinkId_setNull(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <remarks>Checks the class for validity.</remarks>
    /// <returns>Returns true, if the state of this class is Valid, and false otherwise.</returns>
    public bool isValid() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinkId_isValid(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <remarks>Checks whether this class is identical to the specified class.</remarks>
    /// <param name="objectId">[in] link will be compared with this</param>
    /// <returns>Returns true, if this class is identical to objectId, and false otherwise.</returns>
    public bool IsEqual(OdTvLinkId objectId) {
      // A null objectId is passed as a zero handle, and the native comparison decides the result.
      bool ret = TV_GlobalsPINVOKE.OdTvLinkId_IsEqual(swigCPtr, OdTvLinkId.getCPtr(objectId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <remarks>Checks whether this class is not identical to the specified class.</remarks>
    /// <param name="objectId">[in] link will be compared with this</param>
    /// <returns>Returns true, if this class is not identical to objectId, and false otherwise.</returns>
    public bool IsNotEqual(OdTvLinkId objectId) {
      bool ret = TV_GlobalsPINVOKE.OdTvLinkId_IsNotEqual(swigCPtr, OdTvLinkId.getCPtr(objectId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
