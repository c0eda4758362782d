/*
 * Wraps a native object one level below AECDbDispRepSlabPlan, giving a chain of Plan100, Plan,
 * Slab and AECDbDispRep. Every member calls a CyneNix function for this class with its own
 * swigCPtr and then rethrows a pending native exception. Instances come from createObject or cast,
 * paired with the current memory transaction if there is one. Disposal starts here and moves up
 * through each shown base, and only the first level that still owns the object deletes it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepSlabPlan100 : AECDbDispRepSlabPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepSlabPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSlabPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepSlabPlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Example: disposing an owning Plan100 wrapper calls delete_AECDbDispRepSlabPlan100 and clears
    // swigCMemOwn. AECDbDispRepSlabPlan.Dispose and then AECDbDispRepSlab.Dispose each see
    // ownership gone, so they only zero their handles. A wrapper that never owned the object
    // deletes nothing at any level.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSlabPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The cast goes through native code, so the returned pointer comes from
  /// CyneNix.AECDbDispRepSlabPlan100_cast rather than a .NET type test.
  /// </summary>
  public static AECDbDispRepSlabPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSlabPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSlabPlan100 ret = null;
    // Two wrappers over one pointer when a transaction is current: the one built with true goes to
    // the transaction, and the one built with false goes to the caller. Without a transaction, a
    // single wrapper built with true is returned.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, true) as AECDbDispRepSlabPlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, false) as AECDbDispRepSlabPlan100;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, true) as AECDbDispRepSlabPlan100;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Static, with no instance pointer passed to native code. The descriptor wrapper is built with
    // false.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabPlan100_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The instance pointer is passed, so the native object reports its own class rather than the
    // static descriptor from desc.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabPlan100_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is typed only as OdRxObject, so the caller must cast it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSlabPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSlabPlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // createObject applies the same transaction split as cast, to a newly constructed native
    // object.
    IntPtr cPtr = CyneNix.AECDbDispRepSlabPlan100_createObject();
    AECDbDispRepSlabPlan100 ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, true) as AECDbDispRepSlabPlan100);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, false) as AECDbDispRepSlabPlan100;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan100), cPtr, true) as AECDbDispRepSlabPlan100;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // This overrides the base GetAECType, so calls through any base reference reach this class's
    // native function.
    ushort ret = CyneNix.AECDbDispRepSlabPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSlabPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast to OdResult without checking that it names a defined member.
    int ret = CyneNix.AECDbDispRepSlabPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer's native handle. A native failure shows up
    // only as the rethrown pending exception.
    CyneNix.AECDbDispRepSlabPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSlabPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Hides the inherited vb_drawableType rather than overriding it, and returns drawableType's
    // result just as the base version does.
    return drawableType();
  }

}

}
