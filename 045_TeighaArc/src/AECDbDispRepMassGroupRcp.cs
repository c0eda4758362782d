/*
 * Binds a native AECDbDispRepMassGroupRcp object to a managed class that extends
 * AECDbDispRepMassGroupPlan. Calls travel from each managed member to a CyneNix function with the
 * stored handle, and any native error left pending is rethrown before returning. createObject and
 * cast build the wrappers. When a MemoryTransaction is current, an owning wrapper goes to the
 * transaction and the caller gets a non-owning one. Dispose frees the native object only from a
 * wrapper that still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupRcp : AECDbDispRepMassGroupPlan {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The base is built from the upcast pointer, and swigCPtr keeps the original pointer for this
  /// class's calls. cMemoryOwn records ownership.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupRcp obj) {
    // A zero handle stands for a null wrapper, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Holding the instance lock, Dispose deletes only when the handle is non-zero and the wrapper
    // owns it. It clears the flag first, then zeroes the handle, so repeated calls do not delete
    // twice. base.Dispose runs every time.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepMassGroupRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupRcp ret = null;
    // With a current transaction, two wrappers share one pointer: the owning one belongs to the
    // transaction, and the non-owning one is returned. Otherwise the single returned wrapper owns
    // the pointer.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, true));
      ret = (AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, true);
    }
    // Any error recorded during the native cast is thrown from here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper never owns its native object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupRcp_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupRcp_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object is wrapped with no fixed type and no ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupRcp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupRcp_createObject();
    AECDbDispRepMassGroupRcp ret = null;
    // Uses the same split between transaction and caller ownership as cast.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, true));
      ret = (AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupRcp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupRcp), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new hides the base member, so a call through a base-typed reference does not reach this
  /// method.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result is cast directly to OdResult.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepMassGroupRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static over a raw pointer and hiding the base version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delegates to drawableType. It is virtual so subclasses can replace it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    				return drawableType();
    		}
}

}
