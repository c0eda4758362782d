/*
 * Wraps a native grip object so managed code can create it, cast to it, read its runtime class and
 * ask it for or move its grip points. Each method hands the stored native pointer to a CyneNix
 * entry point and then rethrows any exception the native side left pending, so native errors
 * surface as managed exceptions right after the call. Factory results follow one ownership rule:
 * under an active memory transaction the transaction owns the native object, otherwise the
 * returned wrapper does.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripSliceWidthAndHeight : AECGrip {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripSliceWidthAndHeight(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripSliceWidthAndHeight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripSliceWidthAndHeight obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to native
    // code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Nothing is deleted at this level; any release is left to the base class, which received the
    // ownership flag in the constructor.
    base.Dispose();
  }

  new public static AECGripSliceWidthAndHeight cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECGripSliceWidthAndHeight_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripSliceWidthAndHeight ret_obj = null;
    // With a transaction open, an owning wrapper goes to the transaction and a separate non-owning
    // wrapper over the same pointer is returned. The native object then lives until the
    // transaction ends, not until the returned wrapper is disposed.
    if(trans != null) {
      trans.AddObject(((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    // The pending check runs after wrapping, so on a native error the wrapper already exists, and
    // under a transaction is already registered, before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret_obj = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceWidthAndHeight_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret_obj = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceWidthAndHeight_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret_obj = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripSliceWidthAndHeight_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  new public static AECGripSliceWidthAndHeight createObject() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_ptr = CyneNix.AECGripSliceWidthAndHeight_createObject();
    AECGripSliceWidthAndHeight ret_obj = null;
    if(trans != null) {
      trans.AddObject(((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true)));
      ret_obj = ((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, false));
    }
    else {
      ret_obj = ((AECGripSliceWidthAndHeight)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
    // The result is wrapped with ownership set. For aPts only its native handle is passed, so any
    // change the native call makes to the vector is visible through aPts.
    SWIGTYPE_p_AECGr__Result ret_obj = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripSliceWidthAndHeight_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

  public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
    SWIGTYPE_p_AECGr__Result ret_obj = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripSliceWidthAndHeight_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_obj;
  }

}

}
