/*
 * Wraps the native grip used for the arch radius of a mass element so it can be created, cast to
 * from any OdRxObject, identified by its OdRxClass, and queried for or asked to move its grip
 * points. The constructor splits the incoming pointer: the base gets the upcast form, and swigCPtr
 * keeps the original for this class's own CyneNix calls. Both static factories check for a current
 * MemoryTransaction before wrapping. Every member except the constructor, getCPtr and Dispose
 * tests CyneNix.SWIGPendingException after its native call.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
using Teigha.Core;

public class AECGripMassElemArchRadius : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is handed to the base along with the upcast pointer; swigCPtr stores cPtr
  /// unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemArchRadius(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemArchRadius_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a HandleRef over IntPtr.Zero, so native calls see a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripMassElemArchRadius obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Nothing beyond the base class Dispose is done here.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }
  public static AECGripMassElemArchRadius cast(OdRxObject pObj) {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemArchRadius_cast(OdRxObject.getCPtr(pObj));
    AECGripMassElemArchRadius ret = null;
    // With a transaction, one wrapper created with true is added to it and a second, created with
    // false, is returned. Without one, a single wrapper created with true is returned.
    if (mg != null) {
      mg.AddObject((AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Tested after wrapping, so a native failure throws and the built wrapper is not returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Descriptor and isA results are wrapped with false.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemArchRadius_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemArchRadius_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned without a cast; its concrete type depends on protocolClass.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemArchRadius_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripMassElemArchRadius createObject() {
    MemoryTransaction mg = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemArchRadius_createObject();
    AECGripMassElemArchRadius ret = null;
    if (mg != null) {
      mg.AddObject((AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGripMassElemArchRadius)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The grip result is wrapped with true, and a null pContext or aPts becomes a zero pointer
    // through getCPtr.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemArchRadius_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, OdGePoint3d ptBase, uint iAffected, OdGeVector3d vOffset, uint iMode) {
    // ptBase and vOffset travel as native handles; iAffected and iMode pass through unchanged.
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemArchRadius_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), OdGePoint3d.getCPtr(ptBase), iAffected, OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
