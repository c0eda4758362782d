/*
 * Gives .NET code access to a native roof cross-section display representation. A HandleRef names
 * the native object, and calls go through CyneNix; the forwarded calls then check for and rethrow
 * a pending native exception. createObject and cast decide who owns the native object based on
 * whether a MemoryTransaction is open. Dispose deletes it only for an owning wrapper and clears
 * the handle either way.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepRoofXSection : AECDbDispRepRoof {
  /// <summary>
  /// Derived-type pointer used by this class's native calls; it becomes a zero handle once
  /// disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// cPtr is converted by AECDbDispRepRoofXSection_SWIGUpcast for the base constructor, and the
  /// original is kept here. cMemoryOwn, passed to the base, controls deletion in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRoofXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoofXSection obj) {
    // Null maps to a zero handle rather than throwing, so optional arguments reach native code as
    // a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the check-then-delete sequence atomic per instance, preventing a double
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership before deleting guarantees the delete happens at most once.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoofXSection(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so none of them keeps pointing at the
        // native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose is always reached, including on repeat calls.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRoofXSection cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofXSection_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepRoofXSection ret = null;
    // Inside a transaction the transaction receives the owning wrapper and the caller a non-owning
    // one over the same cPtr. Outside one, the returned wrapper owns it.
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, true) as AECDbDispRepRoofXSection);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, false) as AECDbDispRepRoofXSection;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, true) as AECDbDispRepRoofXSection;
    // The check comes after wrapping, so if it throws, the transaction may already hold a wrapper
    // for cPtr.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The descriptor comes from a static native call and is wrapped with ownership false.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofXSection_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepRoofXSection_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result's type depends on protocolClass, so the untyped odrxCreateObjectInternal builds
    // it, without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofXSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRoofXSection createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepRoofXSection_createObject();
    AECDbDispRepRoofXSection ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, true) as AECDbDispRepRoofXSection);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, false) as AECDbDispRepRoofXSection;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofXSection), cPtr, true) as AECDbDispRepRoofXSection;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRoofXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoofXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int status from native code is cast directly to OdResult.
    int ret = CyneNix.AECDbDispRepRoofXSection_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRoofXSection_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoofXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType. It is virtual, so subclasses can replace it
  /// independently.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
