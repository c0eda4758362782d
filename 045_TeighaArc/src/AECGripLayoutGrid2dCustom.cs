/*
 * Puts a managed front on a native custom 2D layout grid grip, which is reached only through a
 * stored native pointer handle. Instances come from createObject or cast, their type from desc or
 * isA, and their grip behaviour from getGripPoints and moveGripPoints. Every method calls a
 * matching CyneNix function and then throws any pending native exception before returning.
 * Ownership of a created or cast object goes to the current memory transaction when one exists,
 * and to the returned wrapper when none does.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripLayoutGrid2dCustom : AECGrip {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are involved: the base keeps the upcast one, and this class keeps the original
  /// for calls specific to this grid grip.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripLayoutGrid2dCustom(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripLayoutGrid2dCustom_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripLayoutGrid2dCustom obj) {
    // For null, returns a handle with no wrapper and IntPtr.Zero, which native calls treat as a
    // null object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// If a transaction is open, the returned wrapper does not own the native result. Keeping the
  /// native object alive is left to the transaction.
  /// </summary>
  public static new AECGripLayoutGrid2dCustom cast(Teigha.Core.OdRxObject pObj) {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutGrid2dCustom_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECGripLayoutGrid2dCustom ret_managed = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutGrid2dCustom);
      // A second wrapper over the same pointer, made without ownership, is what the caller gets.
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutGrid2dCustom;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutGrid2dCustom;
    }
    // Rethrows a stored native error only after the wrappers exist and the transaction has already
    // taken its one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dCustom_desc(), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// Reports the runtime class of the native object itself, as a non-owning descriptor.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dCustom_isA(swigCPtr), false)
                                      as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// The returned object is not cast, and the native side decides what, if anything, is found for
  /// protocolClass.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_val = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripLayoutGrid2dCustom_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_val;
  }

  /// <summary>
  /// The new native object is owned by the transaction if one is current. Otherwise it is owned by
  /// the returned wrapper.
  /// </summary>
  public static AECGripLayoutGrid2dCustom createObject() {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	IntPtr ret_val = CyneNix.AECGripLayoutGrid2dCustom_createObject();
	AECGripLayoutGrid2dCustom ret_managed = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                   as AECGripLayoutGrid2dCustom);
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, false)
                    as AECGripLayoutGrid2dCustom;
    }
    else
    {
      ret_managed = Teigha.Core.Helpers.odrxCreateObjectInternal(ret_val, true)
                    as AECGripLayoutGrid2dCustom;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_managed;
  }

  /// <summary>
  /// Wraps the native result as owned, and the vector behind aPts is handed over by handle.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dCustom_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base point and offset vector go by handle and the two mode values by value, and the
  /// returned result owns its native object.
  /// </summary>
  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripLayoutGrid2dCustom_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

} // namespace Teigha.Arc
