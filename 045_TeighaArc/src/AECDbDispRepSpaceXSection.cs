/*
 * Gives .NET code access to a native AECDbDispRepSpaceXSection object, derived from
 * AECDbDispRepSpace, by storing a HandleRef that most instance methods forward to CyneNix
 * functions. Ownership is set at creation: cast and createObject give an owning wrapper to the
 * current memory transaction and a non-owning one to the caller, or an owning one to the caller if
 * no transaction exists. Every call into native code is followed by a pending-exception check that
 * rethrows the recorded error. Dispose deletes the native object only for owning wrappers and then
 * hands off to the base.
 */
namespace Teigha.Arc {
  
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepSpaceXSection : AECDbDispRepSpace {
  /// <summary>
  /// The base is built from the upcast pointer so it addresses its own part of the native object.
  /// swigCPtr keeps the original pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpaceXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpaceXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepSpaceXSection obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Setting swigCMemOwn to false before deleting, then zeroing the handle, makes later calls skip
  /// the delete. base.Dispose runs on every path.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpaceXSection(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    /// <summary>
    /// Under a current transaction, two wrappers share cPtr: the owning one is added to the
    /// transaction and the non-owning one is returned. Without a transaction, the returned one owns
    /// cPtr.
    /// </summary>
    public static new AECDbDispRepSpaceXSection cast(global::Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceXSection_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepSpaceXSection ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, true) as AECDbDispRepSpaceXSection);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, false) as AECDbDispRepSpaceXSection;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, true) as AECDbDispRepSpaceXSection;
      }
      // The check follows wrapper creation, so the transaction already holds the owning wrapper if
      // a throw occurs.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// The descriptor wrapper is non-owning, so disposing it does not free native class data.
  /// </summary>
  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceXSection_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceXSection_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper chooses the managed type of the returned object, which is wrapped without
  /// ownership.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(global::Teigha.Arc.CyneNix.AECDbDispRepSpaceXSection_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the same transaction-dependent ownership as cast to a newly created native object.
  /// </summary>
  public new static AECDbDispRepSpaceXSection createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceXSection_createObject();
      AECDbDispRepSpaceXSection ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, true) as AECDbDispRepSpaceXSection);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, false) as AECDbDispRepSpaceXSection;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceXSection), cPtr, true) as AECDbDispRepSpaceXSection;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpaceXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpaceXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native int status to OdResult as is.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepSpaceXSection_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSpaceXSection_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSpaceXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method and delegates to drawableType().
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Holds this class's own pointer, separate from the upcast one kept by the base. Dispose clears
  /// it to zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
}
}
