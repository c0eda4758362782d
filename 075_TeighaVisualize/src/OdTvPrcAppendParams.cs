/*
 * Wraps a native PRC append-parameters object, built on the PRC import parameters it derives from
 * and adding no settings of its own. The public constructor allocates the native object and takes
 * ownership of it. The pointer constructor wraps an existing object with the ownership flag it is
 * given. Dispose, whether called directly or from the finalizer, releases the native object once
 * and then passes on to the base class.
 */
namespace Teigha.Visualize {
  
 /** \details
      This class represents a parameters for prc file.
      
      <group OdTv_Classes> 
    */
  public class OdTvPrcAppendParams : OdTvPrcImportParams {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvPrcAppendParams(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPrcAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvPrcAppendParams obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvPrcAppendParams() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            // Checked again under the lock so that two Dispose calls, such as an explicit one
            // racing the finalizer, delete the native object only once.
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvPrcAppendParams(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    public OdTvPrcAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvPrcAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  }

}
