/*
 * Wraps a native display-representation object so .NET code can create it, cast to it, query it
 * and stream it through DXF filers. Each wrapper holds two views of one native pointer. The base
 * class gets the upcast pointer, while swigCPtr keeps this type's own pointer for the calls made
 * here. Every method passes swigCPtr to a CyneNix entry point and then rethrows any exception the
 * native side left pending. Who deletes the native object depends on the cMemoryOwn flag given at
 * construction, which Dispose clears before it deletes.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepSpaceDecomposed : AECDbDispRepSpace {
  /// <summary>
  /// Hides the base field so this class keeps the pointer as its own type, while the base stores
  /// the upcast value, which may differ from cPtr.
  /// </summary>
  private new HandleRef swigCPtr;

  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpaceDecomposed(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpaceDecomposed_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepSpaceDecomposed obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer rather than
    // the caller throwing on a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // After the handle is zeroed below, a second Dispose skips this block, so this wrapper
      // issues the delete call at most once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the flag no longer reports ownership when
          // base.Dispose runs next on the same object.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpaceDecomposed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepSpaceDecomposed cast(Teigha.Core.OdRxObject pObj) {
    // If a memory transaction is active, an owning wrapper is registered with it and the caller
    // gets a non-owning wrapper over the same pointer. If none is active, the returned wrapper
    // owns the object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpaceDecomposed_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSpaceDecomposed ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, true) as AECDbDispRepSpaceDecomposed);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, false) as AECDbDispRepSpaceDecomposed;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, true) as AECDbDispRepSpaceDecomposed;
    }
    // The pending-exception check runs after the wrappers are built, so a native failure still
    // throws here even if a wrapper is already in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built with ownership false, so it is not the one that deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpaceDecomposed_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike the static desc, this goes through swigCPtr, so it needs a wrapper whose handle has
    // not been cleared by Dispose.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpaceDecomposed_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper is used because the protocol object's type is not fixed by this method.
    // The result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSpaceDecomposed_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSpaceDecomposed createObject() {
    // Uses the same transaction split as cast, applied to a newly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpaceDecomposed_createObject();
    AECDbDispRepSpaceDecomposed ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, true) as AECDbDispRepSpaceDecomposed);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, false) as AECDbDispRepSpaceDecomposed;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpaceDecomposed), cPtr, true) as AECDbDispRepSpaceDecomposed;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpaceDecomposed_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpaceDecomposed_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult. The cast succeeds even for a
    // value with no named member.
    int ret = CyneNix.AECDbDispRepSpaceDecomposed_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Returns nothing, so a failure can surface only as the pending exception checked next.
    CyneNix.AECDbDispRepSpaceDecomposed_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so it can name the native class before any wrapper exists.
    // The new modifier hides the base version.
    string ret = CyneNix.AECDbDispRepSpaceDecomposed_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Virtual, so a subclass can change what it reports. By default it forwards to
      // drawableType().
      return this.drawableType();
    }

}

}
