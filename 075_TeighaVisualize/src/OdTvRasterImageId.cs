/*
 * Wraps a native raster-image id so managed code can open the image it refers to. Each instance
 * keeps its own native pointer next to the upcast one given to the base class. It frees the native
 * id on Dispose or finalization only while it owns it. The openObject overloads wrap the returned
 * native pointer in an OdTvRasterImage, and who owns that wrapper depends on whether a memory
 * transaction is current.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvRasterImageId : OdTvId {
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRasterImageId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRasterImageId_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the pointer before the upcast, for this class's own native calls. The base class
    // receives the upcast form.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRasterImageId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvRasterImageId() {
    Dispose();
  }

  /// <summary>
  /// Ownership is checked outside the lock and again inside it, and cleared before the native
  /// delete. A repeated call therefore finds ownership off and the handle zeroed, and skips the
  /// delete.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRasterImageId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvRasterImage openObject(OpenMode mode, ref OdTvResult rc) {
    // This is read before the native call. If a transaction is current, it takes the owning
    // wrapper created below, and the caller gets a second, non-owning wrapper over the same
    // pointer. The native image is then released with the transaction, not with the returned
    // object.
    Teigha.Core.MemoryTransaction mTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCast = TV_GlobalsPINVOKE.OdTvRasterImageId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
    Teigha.Visualize.OdTvRasterImage ret = retCast == IntPtr.Zero ? null : new Teigha.Visualize.OdTvRasterImage(retCast, true);
    if (mTransaction != null && retCast != IntPtr.Zero)
    {
      mTransaction.AddObject(ret);
      ret = retCast == IntPtr.Zero? null : new Teigha.Visualize.OdTvRasterImage(retCast, false);
    }
    // A native-side error is thrown here, after any transaction registration, so the caller never
    // receives the wrapper.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvRasterImage openObject(OpenMode mode) {
    Teigha.Core.MemoryTransaction mTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCast = TV_GlobalsPINVOKE.OdTvRasterImageId_openObject__SWIG_1(swigCPtr, (int)mode);
    Teigha.Visualize.OdTvRasterImage ret = retCast == IntPtr.Zero ? null : new Teigha.Visualize.OdTvRasterImage(retCast, true);
    if (mTransaction != null && retCast != IntPtr.Zero)
    {
      mTransaction.AddObject(ret);
      ret = retCast == IntPtr.Zero? null : new Teigha.Visualize.OdTvRasterImage(retCast, false);
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvRasterImage openObject() {
    Teigha.Core.MemoryTransaction mTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retCast = TV_GlobalsPINVOKE.OdTvRasterImageId_openObject__SWIG_2(swigCPtr);
    Teigha.Visualize.OdTvRasterImage ret = retCast == IntPtr.Zero ? null : new Teigha.Visualize.OdTvRasterImage(retCast, true);
    if (mTransaction != null && retCast != IntPtr.Zero)
    {
      mTransaction.AddObject(ret);
      ret = retCast == IntPtr.Zero? null : new Teigha.Visualize.OdTvRasterImage(retCast, false);
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvRasterImageId() : this(TV_GlobalsPINVOKE.new_OdTvRasterImageId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
