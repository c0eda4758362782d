/*
 * Adds a decomposeForSave wrapper to AECDbVars that calls the native function and rethrows any
 * exception the native side left pending.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

// Members the derived wrappers override but this class's file does not hold.
public partial class AECDbVars {

  public virtual Teigha.TD.OdDbObject decomposeForSave(Teigha.Core.DwgVersion ver, Teigha.TD.OdDbObjectId replaceId, out bool exchangeXData) {
    // The native pointer is wrapped as an OdDbObject, and exchangeXData is filled through the out
    // parameter.
    Teigha.TD.OdDbObject ret = (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbVars_decomposeForSave(swigCPtr, (int)ver, Teigha.TD.OdDbObjectId.getCPtr(replaceId), out exchangeXData), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
