/*
 * Managed wrapper for a native overlapping stair plan display representation, derived directly
 * from AECDbDispRepStairPlan. It forwards creation, casting, class lookup, extension queries and
 * DXF field reading and writing to native functions, passing its stored pointer on each call. The
 * constructor gives the base an upcast pointer and keeps the pointer typed for this class.
 * Disposal frees the native object only while the ownership flag is set, then chains to the base.
 * Factory methods split ownership according to the current memory transaction, and pending native
 * exceptions are rethrown after every call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepStairPlanOverlapping : AECDbDispRepStairPlan {
  /// <summary>
  /// Holds the pointer typed for this class, wrapped in HandleRef so this object stays alive during
  /// any native call that receives the handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer passed to the base is the one converted to AECDbDispRepStairPlan, since that layer
  /// keeps its own handle.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairPlanOverlapping(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairPlanOverlapping_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairPlanOverlapping obj) {
    // Null maps to a zero handle, giving native code a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Taken under a lock so concurrent Dispose calls cannot both pass the ownership check.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting ensures the native object is freed at most once from
        // this level.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairPlanOverlapping(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when this level held nothing, so the base can release its own handle.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepStairPlanOverlapping cast(Teigha.Core.OdRxObject pObj) {
    // When a memory transaction exists, the transaction gets the owning wrapper and the caller
    // gets one with ownership false over the same pointer. Without a transaction, the caller's
    // wrapper owns the native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlanOverlapping_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairPlanOverlapping ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, true));
      ret = (AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, true);
    }
    // Any exception left pending by the native call is thrown here, after the wrapper has been
    // built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Class descriptor obtained without an instance and wrapped without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlanOverlapping_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Asks the native object for its class through this wrapper's pointer.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairPlanOverlapping_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Looks up an extension for protocolClass on the native object and returns it without
    // ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairPlanOverlapping_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbDispRepStairPlanOverlapping createObject() {
    // Creates a fresh native instance and applies the same transaction rule as cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairPlanOverlapping_createObject();
    AECDbDispRepStairPlanOverlapping ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, true));
      ret = (AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, false);
    }
    else {
      ret = (AECDbDispRepStairPlanOverlapping)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairPlanOverlapping), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unsigned 16-bit type code read from the native object.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairPlanOverlapping_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method, so it runs only when called through a reference of this type.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepStairPlanOverlapping_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Native status returned as int and converted to OdResult.
    int ret = CyneNix.AECDbDispRepStairPlanOverlapping_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's DXF fields to pFiler.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepStairPlanOverlapping_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so the native class name can be read without creating a wrapper.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepStairPlanOverlapping_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Exposes drawableType through a virtual method.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

} // Autogenerated by SWIG
}
