/*
 * Wraps a native grip object for managed callers and adds no logic of its own: members either
 * build wrappers around native pointers or pass arguments straight to CyneNix entry points and
 * return what comes back. Each of cast, desc, isA, queryX, createObject and the two grip methods
 * checks SWIGPendingException after its native call and throws the stored exception. The static
 * members need no instance, while the others use the handle stored by the constructor.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripMassElemWidthAndRadius : AECGrip {
  /// <summary>
  /// Handle for the derived native type. getCPtr hands it out so other wrappers can pass this
  /// object to native calls.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is passed only to the base, and this class stores no ownership flag of its own.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripMassElemWidthAndRadius(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripMassElemWidthAndRadius_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  new public static HandleRef getCPtr(AECGripMassElemWidthAndRadius obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Adds nothing to the base Dispose, so any release of the native object is left entirely to the
  /// base.
  /// </summary>
  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// Returns the result of the native cast wrapped as this type. Wrapping and ownership follow the
  /// same transaction rule as createObject below.
  /// </summary>
  public static AECGripMassElemWidthAndRadius cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemWidthAndRadius_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripMassElemWidthAndRadius ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndRadius_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndRadius_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripMassElemWidthAndRadius_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance. Inside a transaction, two wrappers over one cPtr are built: the
  /// transaction keeps the one created with true, and the caller gets the one created with false.
  /// Outside a transaction, the single wrapper is created with true.
  /// </summary>
  public static AECGripMassElemWidthAndRadius createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripMassElemWidthAndRadius_createObject();
    AECGripMassElemWidthAndRadius ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripMassElemWidthAndRadius)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped with ownership true, and the pending-exception check runs only
  /// after that wrap.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemWidthAndRadius_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iAffected and iMode are passed as unsigned values untouched, while ptBase and vOffset are
  /// passed by their native handles.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripMassElemWidthAndRadius_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
