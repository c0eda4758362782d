/*
 * Parameter set for appending STL content that adds only its own native type to the inherited
 * import options. The default constructor creates and owns a new native instance, which the base
 * chain reaches through an upcast pointer, so inherited setters act on the same object. Dispose
 * deletes it through the type-specific native delete. It then clears the inherited ownership flag
 * before base.Dispose, leaving the base classes only their handles to zero.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

  public class OdTvStlAppendParams : OdTvStlImportParams {
    private HandleRef swigCPtr;


    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvStlAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvStlAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvStlAppendParams obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

      private object locker = new object();
    ~OdTvStlAppendParams() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvStlAppendParams(swigCPtr);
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
    /// Ownership true. The native object created here is deleted by this class's Dispose, not by
    /// the base classes.
    /// </summary>
    public OdTvStlAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvStlAppendParams(), true) {
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
