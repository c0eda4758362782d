namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
