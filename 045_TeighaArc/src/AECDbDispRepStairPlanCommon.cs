/*
 * Managed wrapper for a native stair plan display representation that sits between
 * AECDbDispRepStairPlan and AECDbDispRepStairPlan50, forwarding creation, casting, class queries
 * and DXF field I/O to native functions. The constructor hands the base an upcast pointer and
 * keeps the pointer typed for this class, so each layer disposes only its own handle. The static
 * cast and createObject consult the memory manager's current transaction to decide which wrapper
 * owns the native object. After each native call, a pending native exception is rethrown on the
 * managed side.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepStairPlanCommon : AECDbDispRepStairPlan {
  /// <summary>
  /// Pointer typed for this class; HandleRef keeps this wrapper reachable for the length of each
  /// interop call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// AECDbDispRepStairPlan50 calls this with its own upcast pointer, and this constructor converts
  /// it again for AECDbDispRepStairPlan.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairPlanCommon obj) {
    // A null object yields a zero handle, which native code sees as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // The lock keeps two threads from both seeing the ownership flag set. The flag is cleared
    // before the delete so no later call deletes again, and the base is disposed whether or not
    // anything was freed here.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairPlanCommon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepStairPlanCommon cast(Teigha.Core.OdRxObject pObj) {
    // If a transaction is active, an owning wrapper is registered with it and the caller receives
    // a non-owning wrapper over the same pointer. Otherwise the returned wrapper owns the native
    // object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlanCommon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairPlanCommon ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, true));
      ret = (AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, true);
    }
    // A native exception stored during the call surfaces here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Static descriptor for this class, wrapped without ownership so disposing it does not delete
    // it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlanCommon_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Resolved through this instance's pointer, unlike desc, which takes no instance.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlanCommon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned extension object is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepStairPlanCommon createObject() {
    // New native instance, given the same transaction-dependent ownership as in cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlanCommon_createObject();
    AECDbDispRepStairPlanCommon ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, true));
      ret = (AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanCommon), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so the static type of the reference decides whether this
  /// version or the base one runs.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepStairPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result of the native reader is converted to OdResult.
    int ret = CyneNix.AECDbDispRepStairPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the given filer through native code.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepStairPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so no wrapper is needed to read the native class name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepStairPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns drawableType as a virtual method that subclasses can override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

} // Autogenerated by SWIG
}
