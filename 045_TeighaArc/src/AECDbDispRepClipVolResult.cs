/*
 * Gives managed code access to a native AECDbDispRepClipVolResult object, which derives from
 * AECDbDispRep and is the base of AECDbDispRepClipVolResSubDiv. Every member hands the stored
 * native handle to a same-named CyneNix function and then rethrows any error that
 * CyneNix.SWIGPendingException holds. Objects enter managed code through createObject or cast,
 * both of which consult the memory manager's current transaction. They leave through Dispose,
 * which runs the native delete only for a wrapper that still owns its object.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbDispRepClipVolResult : AECDbDispRep {
  /// <summary>
  /// Handle to the native object as this class sees it; it is reset to zero once this level is
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepClipVolResult(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepClipVolResult_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepClipVolResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks the wrapper itself, so concurrent Dispose calls on one object run one after another
    // and only the first sees a non-zero handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepClipVolResult(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so a repeated
        // Dispose skips straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not a handle was present, so the base levels still release their own
      // handles.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepClipVolResult cast(Teigha.Core.OdRxObject pObj) {
    AECDbDispRepClipVolResult ret = null;
    // A null pObj becomes a zero handle through OdRxObject.getCPtr before the native cast is
    // attempted.
    IntPtr intPtr = CyneNix.AECDbDispRepClipVolResult_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      // The transaction's wrapper is built with true and the caller's wrapper with false, both
      // over the same intPtr.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, true) as AECDbDispRepClipVolResult);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, false) as AECDbDispRepClipVolResult;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, true) as AECDbDispRepClipVolResult;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Needs no instance; the class descriptor is wrapped with false as the ownership argument.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolResult_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolResult_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepClipVolResult_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepClipVolResult createObject() {
    AECDbDispRepClipVolResult ret = null;
    // The native object is created first; which wrapper gets true below depends only on whether a
    // transaction is current at this moment.
    IntPtr intPtr = CyneNix.AECDbDispRepClipVolResult_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, true) as AECDbDispRepClipVolResult);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, false) as AECDbDispRepClipVolResult;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResult), intPtr, true) as AECDbDispRepClipVolResult;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native type code unchanged; no mapping happens on the managed side.
    ushort ret = CyneNix.AECDbDispRepClipVolResult_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepClipVolResult_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepClipVolResult_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepClipVolResult_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and taking a raw IntPtr, so the class name can be read from a pointer without a
    // wrapper for it.
    string ret = CyneNix.AECDbDispRepClipVolResult_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }
}
}
