namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

// Members the derived wrappers override but this class's file does not hold.
public partial class AECOverride {

  /// <summary>
  /// A null filer reaches the native side as a zero pointer; the int status is cast to OdResult
  /// unchecked.
  /// </summary>
  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECOverride_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECOverride_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
