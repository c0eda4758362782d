/*
 * Wraps a native RGB color that may also hold a default state, and manages its lifetime directly
 * through IDisposable rather than through a base wrapper. Each of the three public constructors
 * (empty, from components, or a copy of another color) creates a new native object owned by this
 * wrapper. Assign, IsEqual and IsNotEqual work on two native colors through their handles.
 * Component values go through getColor and setColor, while isDefault and setDefault read and reset
 * the default state.
 */
namespace Teigha.Visualize {
  
 /** \details
      This class represents the RGB color.
      
      <group OdTv_Classes> 
    */
  public class OdTvRGBColorDef : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvRGBColorDef(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvRGBColorDef obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvRGBColorDef() {
      Dispose();
    }

    /// <summary>
    /// Virtual so that subclasses can release their own pointers. There is no base class to pass on
    /// to.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            // Checked again inside the lock because the unlocked check can race with a Dispose on
            // another thread, such as an explicit call against the finalizer. Clearing the flag
            // before the delete stops a second caller from deleting again.
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvRGBColorDef(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Once the object is disposed, the finalizer has nothing left to do, so it is suppressed. A
      // wrapper that is never disposed still reaches this point through the finalizer.
      global::System.GC.SuppressFinalize(this);
    }

    /** \details Constructor. */
    public OdTvRGBColorDef() : this(TV_GlobalsPINVOKE.new_OdTvRGBColorDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /** \details Constructor. */
    public OdTvRGBColorDef(byte r, byte g, byte b) : this(TV_GlobalsPINVOKE.new_OdTvRGBColorDef__SWIG_1(r, g, b), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /** \details Constructor. */
    public OdTvRGBColorDef(OdTvRGBColorDef color) : this(TV_GlobalsPINVOKE.new_OdTvRGBColorDef__SWIG_2(OdTvRGBColorDef.getCPtr(color)), true) {
    // A null color becomes a zero handle through getCPtr before it reaches the native copy.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public OdTvRGBColorDef Assign(OdTvRGBColorDef color) {
      // Ownership is false: the returned wrapper only refers to the native result of the
      // assignment, so disposing it leaves that native object alive.
      OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvRGBColorDef_Assign(swigCPtr, OdTvRGBColorDef.getCPtr(color)), false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsEqual(OdTvRGBColorDef color) {
      bool ret = TV_GlobalsPINVOKE.OdTvRGBColorDef_IsEqual(swigCPtr, OdTvRGBColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsNotEqual(OdTvRGBColorDef color) {
      bool ret = TV_GlobalsPINVOKE.OdTvRGBColorDef_IsNotEqual(swigCPtr, OdTvRGBColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /** \details Is color set to default value. */
    public bool isDefault() {
      bool ret = TV_GlobalsPINVOKE.OdTvRGBColorDef_isDefault(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /** \details Gets the RGB color. */
    public OdTvResult getColor(out byte r, out byte g, out byte b) {
      // The int status from the native call is cast to OdTvResult, and callers should check it
      // before relying on r, g and b.
      int retResult = TV_GlobalsPINVOKE.OdTvRGBColorDef_getColor(swigCPtr, out r, out g, out b);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    /** \details Sets the RGB color. */
    public void setColor(byte r, byte g, byte b) {
      TV_GlobalsPINVOKE.OdTvRGBColorDef_setColor(swigCPtr, r, g, b);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    /** \details Sets the value of the RGB color to default. Default RGB value is an infinite value. */
    public void setDefault() {
      TV_GlobalsPINVOKE.OdTvRGBColorDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
