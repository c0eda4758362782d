/*
 * Wraps a native AECDbDispRepBdgElevLinePlan100 object as a subclass of the
 * AECDbDispRepBdgElevLinePlan wrapper, routing each call through CyneNix with its own pointer.
 * Three Dispose methods run in order on one instance: this level, then the Plan level, then the
 * clip-volume levels, all sharing one inherited swigCMemOwn flag. Because this level clears that
 * flag before deleting, the Plan level then only zeroes its handle. createObject and
 * referenceModule are declared new, so which version runs depends on the static type used.
 * Ownership for cast and createObject follows the current MemoryTransaction.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
public class AECDbDispRepBdgElevLinePlan100 : AECDbDispRepBdgElevLinePlan {
  /// <summary>
  /// Pointer for this most-derived level; the Plan base keeps its own upcast copy in its private
  /// field of the same name.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The native upcast turns cPtr into the pointer the Plan wrapper expects, and that constructor
  /// upcasts again for its own base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepBdgElevLinePlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgElevLinePlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle; a disposed wrapper also yields a zero handle because Dispose
  /// resets swigCPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepBdgElevLinePlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Worked case for an owning wrapper: swigCMemOwn is true, so this level sets it false and
  /// deletes; base.Dispose then runs the Plan Dispose, which sees false and only clears its handle,
  /// so the object is deleted once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgElevLinePlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction, the transaction holds the owning wrapper and the caller a non-owning one;
  /// with none, the returned wrapper owns the object.
  /// </summary>
  public static new AECDbDispRepBdgElevLinePlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLinePlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgElevLinePlan100 ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, true));
      ret = (AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, true);
    }
    // Thrown after wrapping, so on failure any wrapper already added to the transaction stays
    // there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Returns a non-owning wrapper around this level's class descriptor, not the Plan one.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepBdgElevLinePlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped wrapper never owns the returned object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgElevLinePlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the Plan factory, so calling it through AECDbDispRepBdgElevLinePlan still creates a
  /// plain Plan object, not this subclass.
  /// </summary>
  public static new AECDbDispRepBdgElevLinePlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepBdgElevLinePlan100_createObject();
    AECDbDispRepBdgElevLinePlan100 ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, true));
      ret = (AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, false);
    } else {
      ret = (AECDbDispRepBdgElevLinePlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLinePlan100), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgElevLinePlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so through a reference typed as AECDbDispRepBdgElevLinePlan
  /// the base version runs instead of this one.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepBdgElevLinePlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is cast to OdResult unchecked.
    int ret = CyneNix.AECDbDispRepBdgElevLinePlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgElevLinePlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, hiding the Plan version for lookups made through this type.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepBdgElevLinePlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the Plan virtual, so a call through either static type runs this body, which returns
  /// drawableType.
  /// </summary>
  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
