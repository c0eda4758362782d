/*
 * Wraps a native slab plan display-representation object, derived from AECDbDispRepSlab and
 * serving as the base of AECDbDispRepSlabPlan100. Each member passes this class's swigCPtr to a
 * CyneNix function and rethrows any native exception left pending. Wrappers come from createObject
 * or cast, which split ownership between the current memory transaction and the caller when a
 * transaction exists. Dispose deletes through this class's native function and then walks up to
 * AECDbDispRepSlab.Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispRepSlabPlan : AECDbDispRepSlab {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepSlabPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSlabPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepSlabPlan obj) {
    // getCPtr is static and null-tolerant, so it yields a zero handle for a missing argument
    // rather than dereferencing it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Clearing the flag before the delete keeps every later Dispose in the chain from freeing the
    // object again. Zeroing the handle leaves this level inert even when it never owned the
    // object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSlabPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepSlabPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // getCPtr on a null pObj yields a zero handle, so the native cast receives IntPtr.Zero rather
    // than a .NET exception being raised here.
    IntPtr cPtr = CyneNix.AECDbDispRepSlabPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSlabPlan ret = null;
    // When a transaction is current, the wrapper built with true goes to AddObject and the caller
    // receives a separate wrapper built with false.
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, true) as AECDbDispRepSlabPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, false) as AECDbDispRepSlabPlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, true) as AECDbDispRepSlabPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabPlan_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSlabPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class is passed by its own handle, and the returned wrapper is built with
    // false.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSlabPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSlabPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The native constructor's pointer gets the same transaction handling as in cast.
    IntPtr cPtr = CyneNix.AECDbDispRepSlabPlan_createObject();
    AECDbDispRepSlabPlan ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, true) as AECDbDispRepSlabPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, false) as AECDbDispRepSlabPlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSlabPlan), cPtr, true) as AECDbDispRepSlabPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSlabPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Neither takes arguments nor returns a value, so the only visible effect here is a possible
    // rethrown native exception.
    CyneNix.AECDbDispRepSlabPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Reads this object's fields from the filer. The native int becomes an OdResult without
    // validation.
    int ret = CyneNix.AECDbDispRepSlabPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSlabPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and pointer-based, so it can be asked about any native pointer without creating a
    // wrapper.
    string ret = CyneNix.AECDbDispRepSlabPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
