namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

// Members the derived wrappers override but this class's file does not hold.
public partial class AECDrawOpenFiller {

  public virtual void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECDrawOpenFiller_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

}
