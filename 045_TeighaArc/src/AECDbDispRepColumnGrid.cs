/*
 * Exposes a native AECDbDispRepColumnGrid, a subclass of AECDbDispRepLayoutGrid2d and the base of
 * AECDbDispRepColumnGridModel, to managed callers. Each instance keeps a handle to its native
 * object, and every method sends that handle to the CyneNix function of the same name, then throws
 * any error that CyneNix.SWIGPendingException reports. Wrappers come from createObject or cast,
 * which register an extra wrapper with the current memory transaction when there is one. They end
 * in Dispose, which deletes the native object only if this wrapper owns it, before disposing the
 * base levels.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbDispRepColumnGrid : AECDbDispRepLayoutGrid2d {
  /// <summary>
  /// Pointer kept for calls made at this level; the base classes hold the upcast pointer
  /// separately.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the upcast pointer to AECDbDispRepLayoutGrid2d and keeps cPtr for this level.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepColumnGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepColumnGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepColumnGrid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level is already disposed, so the delete and reset are skipped
      // and only base.Dispose runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepColumnGrid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepColumnGrid cast(Teigha.Core.OdRxObject pObj) {
    AECDbDispRepColumnGrid ret = null;
    // The native cast result is used as is; no null check on intPtr happens before it is wrapped.
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGrid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      // This wrapper, created with true, goes to the transaction, which then keeps it with the
      // transaction's other objects.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, true) as AECDbDispRepColumnGrid);
      // The caller's copy is created with false over the same pointer, so disposing it does not
      // pass ownership through this wrapper.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, false) as AECDbDispRepColumnGrid;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, true) as AECDbDispRepColumnGrid;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepColumnGrid_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this needs the instance handle and asks the native object behind swigCPtr for
    // its class.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepColumnGrid_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepColumnGrid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepColumnGrid createObject() {
    AECDbDispRepColumnGrid ret = null;
    IntPtr intPtr = CyneNix.AECDbDispRepColumnGrid_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, true) as AECDbDispRepColumnGrid);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, false) as AECDbDispRepColumnGrid;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepColumnGrid), intPtr, true) as AECDbDispRepColumnGrid;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepColumnGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Returns nothing, so a native error reaches the caller only through the pending-exception
    // check.
    CyneNix.AECDbDispRepColumnGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer is converted with OdDbDxfFiler.getCPtr, so a null filer reaches native code as a
    // zero handle.
    int ret = CyneNix.AECDbDispRepColumnGrid_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes through the same filer type that dxfInFields reads; with no result value, failure
    // shows only as a thrown pending exception.
    CyneNix.AECDbDispRepColumnGrid_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works on the raw pointer passed in, not on swigCPtr, so no instance is needed.
    string ret = CyneNix.AECDbDispRepColumnGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns drawableType of this object unchanged.
    return this.drawableType();
  }
}
}
