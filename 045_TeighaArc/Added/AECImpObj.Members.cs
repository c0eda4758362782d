namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

// Members the derived wrappers override but this class's file does not hold.
public partial class AECImpObj {

  /// <summary>
  /// Each wrapper below rethrows any error the native call recorded right after it returns, so a
  /// failed call never hands back its result.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpObj_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpObj_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status is cast unchecked, so codes without a named OdResult value pass through as
    // they are.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpObj_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
