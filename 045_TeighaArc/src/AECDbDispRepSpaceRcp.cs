/*
 * Gives .NET code access to a native AECDbDispRepSpaceRcp object, a subclass of
 * AECDbDispRepSpacePlan, by holding a HandleRef that most instance methods hand to CyneNix
 * functions. The factory methods cast and createObject let the current memory transaction, if any,
 * own the native object and return a non-owning wrapper. Otherwise the caller's wrapper owns it.
 * Each native call is followed by a pending-exception check that turns a natively recorded error
 * into a managed throw.
 */
namespace Teigha.Arc {
  
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepSpaceRcp : AECDbDispRepSpacePlan {
  /// <summary>
  /// The base receives the upcast pointer and this class stores the original one. Both share the
  /// cMemoryOwn flag that governs deletion in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpaceRcp(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpaceRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing a null wrapper to a native call sends a null
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepSpaceRcp obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The zero check and the reset of swigCMemOwn before deleting keep a second Dispose from
  /// deleting twice. The base still disposes its own handle each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpaceRcp(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    /// <summary>
    /// Inside a transaction, two wrappers share cPtr. The transaction holds the owning one, and the
    /// caller gets one that will not delete the native object. Outside a transaction, the caller's
    /// wrapper owns it.
    /// </summary>
    public static new AECDbDispRepSpaceRcp cast(global::Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceRcp_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepSpaceRcp ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, true) as AECDbDispRepSpaceRcp);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, false) as AECDbDispRepSpaceRcp;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, true) as AECDbDispRepSpaceRcp;
      }
      // The throw comes only after wrapper creation, so a transaction may already be tracking the
      // owning wrapper.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// The returned class descriptor is non-owning, so releasing it leaves the native descriptor
  /// intact.
  /// </summary>
  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceRcp_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceRcp_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result's managed type is chosen by the helper from the native object, and ownership stays
  /// on the native side.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(global::Teigha.Arc.CyneNix.AECDbDispRepSpaceRcp_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same transaction-based ownership rule as cast.
  /// </summary>
  public new static AECDbDispRepSpaceRcp createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceRcp_createObject();
      AECDbDispRepSpaceRcp ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, true) as AECDbDispRepSpaceRcp);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, false) as AECDbDispRepSpaceRcp;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceRcp), cPtr, true) as AECDbDispRepSpaceRcp;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpaceRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpaceRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int result from native code becomes an OdResult by direct cast.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepSpaceRcp_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSpaceRcp_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSpaceRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base version and simply returns drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Holds the underived pointer for this class. The base keeps the upcast one, and Dispose zeroes
  /// this one.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
}
}
