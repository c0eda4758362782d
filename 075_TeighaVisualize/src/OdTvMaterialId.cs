/*
 * Wraps a native material id that derives from OdTvId and opens the material it refers to. The
 * constructor hands the upcast pointer to the base class and keeps the derived pointer for calls
 * made here. Each openObject overload returns null for a zero pointer. Otherwise ownership goes
 * either to the current MemoryManager transaction or to the returned OdTvMaterial.
 */
namespace Teigha.Visualize {
  using Teigha.Visualize;
  using Teigha.Core;

using System;
using System.Runtime.InteropServices;

public class OdTvMaterialId : OdTvId {
  /// <summary>
  /// Derived-class pointer, kept apart from the base's pointer, which comes from
  /// OdTvMaterialId_SWIGUpcast.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterialId(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvMaterialId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvMaterialId obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialId() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the derived entry point and clears the inherited ownership flag before calling
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialId(swigCPtr);
            
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvMaterial openObject(OpenMode mode, ref OdTvResult rc) {
    // The transaction is read before the native call. With one open, it gets an owning wrapper and
    // the caller a non-owning one over the same pointer. Without one, the caller's wrapper owns
    // the pointer.
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // mode crosses as its int value, and rc receives the native result code.
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvMaterialId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
    OdTvMaterial ret = null;
    if(global::System.IntPtr.Zero != cPtr)
    {
      if(objTransaction != null)
      {
        objTransaction.AddObject(new OdTvMaterial(cPtr, true));
        ret = new OdTvMaterial(cPtr, false);
      }
      else {
        ret = new OdTvMaterial(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvMaterial openObject(OpenMode mode) {
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same ownership rule as the overload taking rc, with no result code.
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvMaterialId_openObject__SWIG_1(swigCPtr, (int)mode);
    OdTvMaterial ret = null;
    if(global::System.IntPtr.Zero != cPtr)
    {
      if(objTransaction != null)
      {
        objTransaction.AddObject(new OdTvMaterial(cPtr, true));
        ret = new OdTvMaterial(cPtr, false);
      }
      else {
        ret = new OdTvMaterial(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvMaterial openObject() {
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvMaterialId_openObject__SWIG_2(swigCPtr);
    OdTvMaterial ret = null;
    if(global::System.IntPtr.Zero != cPtr)
    {
      if(objTransaction != null)
      {
        objTransaction.AddObject(new OdTvMaterial(cPtr, true));
        ret = new OdTvMaterial(cPtr, false);
      }
      else {
        ret = new OdTvMaterial(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native id that this wrapper owns.
  /// </summary>
  public OdTvMaterialId() : this(TV_GlobalsPINVOKE.new_OdTvMaterialId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
