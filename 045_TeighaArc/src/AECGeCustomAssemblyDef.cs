/*
 * Wraps a native custom assembly definition so managed code can create or cast one, read its type
 * code and class descriptor, stream its fields through a DXF filer and fetch its custom grid.
 * Every member passes the stored native handle to a CyneNix entry point, then rethrows any pending
 * native exception before returning. Members that return a new native object follow the current
 * memory transaction. With one open, an owning wrapper is handed to the transaction and a
 * non-owning wrapper is returned; without one, the caller gets the owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGeCustomAssemblyDef : AECGeGridAssemblyDef {
  /// <summary>
  /// Typed handle for this class's own native calls; the base keeps the upcast pointer, and Dispose
  /// resets this to zero after release.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives cPtr after the CyneNix upcast while the unconverted pointer is stored here,
  /// so each level of the hierarchy calls native code with a pointer of its own type; cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeCustomAssemblyDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeCustomAssemblyDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeCustomAssemblyDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the native delete and the handle is zeroed after it, so a
  /// second Dispose finds nothing to free; base.Dispose runs every time, even when this level had
  /// nothing to release.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeCustomAssemblyDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction open the same native pointer gets two wrappers, so disposing the returned
  /// one, which does not own it, leaves the transaction's copy intact.
  /// </summary>
  public static new AECGeCustomAssemblyDef cast (Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomAssemblyDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeCustomAssemblyDef ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, true) as AECGeCustomAssemblyDef);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, false) as AECGeCustomAssemblyDef;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, true) as AECGeCustomAssemblyDef;
    }
    // This check comes after wrapping, so on a native failure the wrappers already exist, and one
    // may already be registered with the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomAssemblyDef_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomAssemblyDef_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeCustomAssemblyDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeCustomAssemblyDef createObject () {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomAssemblyDef_createObject();
    AECGeCustomAssemblyDef ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, true) as AECGeCustomAssemblyDef);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, false) as AECGeCustomAssemblyDef;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomAssemblyDef), cPtr, true) as AECGeCustomAssemblyDef;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeCustomAssemblyDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeCustomAssemblyDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeCustomAssemblyDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeCustomAssemblyDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the untyped factory, so the wrapper's managed type comes from the native object; the as
  /// cast gives null if that type is not AECGeCustomGrid.
  /// </summary>
  public AECGeCustomGrid GetCustomGrid() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomAssemblyDef_GetCustomGrid(swigCPtr);
    AECGeCustomGrid ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGrid);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGeCustomGrid;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGrid;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer, not a wrapper, so it works before any wrapper for that pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
	string ret = CyneNix.AECGeCustomAssemblyDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
