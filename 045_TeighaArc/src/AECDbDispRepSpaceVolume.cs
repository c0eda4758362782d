/*
 * Gives .NET code access to a native AECDbDispRepSpaceVolume object, derived from
 * AECDbDispRepSpace, through a HandleRef kept in swigCPtr and passed to CyneNix calls. New
 * wrappers come from cast or createObject, where a current memory transaction takes ownership of
 * the native object and the caller gets a non-owning view. Without a transaction, the returned
 * wrapper owns it. Every native call is followed by a check that rethrows any pending native
 * exception. Dispose releases only owned objects, then always calls base.Dispose.
 */
namespace Teigha.Arc {
  
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepSpaceVolume : AECDbDispRepSpace {
  /// <summary>
  /// Upcasting the pointer before handing it to the base gives the base the address of its own part
  /// of the native object. This class keeps the raw address.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpaceVolume(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpaceVolume_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// For null, a handle wrapping IntPtr.Zero is returned, so native code sees a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepSpaceVolume obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The delete happens at most once per wrapper, because swigCMemOwn is cleared first and the
  /// handle is zeroed afterwards. base.Dispose is reached even for an already zeroed handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpaceVolume(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    /// <summary>
    /// With a transaction present, an owning wrapper goes to the transaction and a second,
    /// non-owning wrapper over the same pointer is returned. With none, the returned wrapper owns
    /// the pointer.
    /// </summary>
    public static new AECDbDispRepSpaceVolume cast(global::Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceVolume_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepSpaceVolume ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, true) as AECDbDispRepSpaceVolume);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, false) as AECDbDispRepSpaceVolume;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, true) as AECDbDispRepSpaceVolume;
      }
      // Any pending exception is raised after both wrappers exist, so the transaction may already
      // hold the owning one.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// Wrapped with ownership false, so the native class descriptor is never deleted through this
  /// object.
  /// </summary>
  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceVolume_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpaceVolume_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false keeps the native protocol object alive after the managed wrapper is disposed.
  /// The helper decides the managed type.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(global::Teigha.Arc.CyneNix.AECDbDispRepSpaceVolume_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shares the ownership logic of cast, applied to a freshly created native object.
  /// </summary>
  public new static AECDbDispRepSpaceVolume createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpaceVolume_createObject();
      AECDbDispRepSpaceVolume ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, true) as AECDbDispRepSpaceVolume);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, false) as AECDbDispRepSpaceVolume;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceVolume), cPtr, true) as AECDbDispRepSpaceVolume;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpaceVolume_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpaceVolume_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer is cast to OdResult without validation.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepSpaceVolume_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSpaceVolume_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSpaceVolume_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns drawableType(), hiding the base's vb_drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Pointer to this class's view of the native object, distinct from the upcast one in the base.
  /// Dispose resets it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
}
}
