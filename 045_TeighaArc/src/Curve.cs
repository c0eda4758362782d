namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;

/**
 * These classes are NOT meant to be instantiated and used
 * by themselves, but are rather abstract classed inherited
 * by "real" classes.
 */
public class Curve : IDisposable {
  /// <summary>
  /// Pointer to the native curve. Dispose zeroes it, and after that every call passes a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. A non-owning wrapper just drops its
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;
  private Object locker=new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Curve(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Curve obj) {
    // A null wrapper maps to a zero pointer, so the native call receives a null argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Curve() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock so two threads that both pass the outer test cannot both
          // delete. The flag is cleared before the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Curve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /**
  * Returns the concrete type of the curve object.
  */
  public virtual CurveType GetType() {
    // This hides Object.GetType. Through a reference typed as object, the runtime System.Type is
    // returned instead.
    int ret = CyneNix.Curve_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (CurveType)ret;
  }

  /**
  * Reads the curve from a byte stream.
  *
  * <param>pBuffer</param>
  */
  public virtual void Read(Teigha.Core.OdStreamBuf pBuffer) { 
    CyneNix.Curve_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
  * Writes the curve to a byte stream.
  *
  * <param>pBuffer</param>
  */  
  public virtual void Write(Teigha.Core.OdStreamBuf pBuffer) { 
    CyneNix.Curve_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
