/*
 * Wraps a native object that exposes init_picture and a name. Public constructors create and own
 * the native object; unlike the polyline and select wrappers, they register no delegate, so the
 * base init_picture simply forwards to the native call. Dispose, also run by the finalizer,
 * deletes the native object only when owned.
 */
namespace HOOPS {
using System;
using System.Runtime.InteropServices;

public class Init_Picture : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Init_Picture(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Init_Picture obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Init_Picture() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HICSPINVOKE.delete_Init_Picture(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Init_Picture(int key, string name, byte[] data) : this(HICSPINVOKE.new_Init_Picture__SWIG_0(key, name, data), true) {
  }

  public Init_Picture(int key, string name) : this(HICSPINVOKE.new_Init_Picture__SWIG_1(key, name), true) {
  }

  public virtual void init_picture(HIC_Rendition nr) {
    HICSPINVOKE.Init_Picture_init_picture(swigCPtr, HIC_Rendition.getCPtr(nr));
  }

  public string GetName() {
    return HICSPINVOKE.Init_Picture_GetName(swigCPtr);
  }
}

}
