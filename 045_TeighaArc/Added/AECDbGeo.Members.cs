namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

// Members the derived wrappers override but this class's file does not hold.
public partial class AECDbGeo {

  /// <summary>
  /// Pending native exceptions are rethrown here before the int result becomes an OdResult.
  /// </summary>
  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECDbGeo_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECDbGeo_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// plane and planarity cross as their native pointers, so the native call works on the caller's
  /// objects.
  /// </summary>
  public virtual Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, SWIGTYPE_p_OdDb__Planarity planarity) {
    int ret = CyneNix.AECDbGeo_getPlane__SWIG_p0(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), SWIGTYPE_p_OdDb__Planarity.getCPtr(planarity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }
}

}
