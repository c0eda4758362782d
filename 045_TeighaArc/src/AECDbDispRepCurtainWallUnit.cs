/*
 * Wraps a native curtain wall unit display representation so managed code can create, cast, query,
 * persist and release it. Each method passes swigCPtr to a CyneNix entry point and wraps any
 * returned pointer through Teigha.Core.Helpers. It then rethrows any exception the native side
 * left pending, so that check has to stay after the native call. Ownership of the native object
 * follows the swigCMemOwn flag, which Dispose reads, and the current memory transaction, which
 * cast and createObject consult.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Each level of the hierarchy keeps its own handle: this class stores the pointer as given, while
/// its base receives the upcast form.
/// </summary>
public class AECDbDispRepCurtainWallUnit : AECDbDispRepGridAssembly {
  /// <summary>
  /// Tying the handle to this keeps the wrapper alive for the length of each native call. Dispose
  /// resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer converted by the upcast call, while this level stores cPtr
  /// unchanged. cMemoryOwn decides whether disposal deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallUnit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnit_SWIGUpcast(cPtr),
      cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so the native side receives a null pointer instead of
  /// managed code throwing on obj.swigCPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle is zeroed after it. A second Dispose, or
  /// the base Dispose that follows, therefore does not delete the same native object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a memory transaction open, two wrappers are built over one pointer: an owning one handed
  /// to the transaction and a non-owning one returned to the caller. With no transaction, the
  /// returned wrapper owns the pointer.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnit cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnit_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallUnit retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, true));
      retObject = (AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, true);

    // The pending check runs after wrapping, so a native failure still becomes a managed exception
    // before anything is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the result never deletes it.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnit_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnit_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and without naming a wrapper type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnit_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps a newly created native object under the same transaction rule as cast.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnit createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnit_createObject();
    AECDbDispRepCurtainWallUnit retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, true));
      retObject = (AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnit)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnit), ret, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallUnit_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual. Subclasses hide it with new, so the entry point reached depends on the static
  /// type of the reference used.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallUnit_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallUnit_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallUnit_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it needs no wrapper instance.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallUnit_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual here and overridden by subclasses. It calls drawableType through this object viewed as
  /// OdGiDrawable.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
