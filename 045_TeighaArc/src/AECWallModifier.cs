/*
 * Exposes a native wall-modifier object to .NET. Each instance holds a handle to the native
 * object, and each method forwards to a matching CyneNix entry point, then rethrows any exception
 * the native side left pending. Factory methods and the getters that return wrapped objects decide
 * ownership from the current memory transaction. With a transaction open, an owning wrapper is
 * handed to it and a non-owning wrapper is returned. With none open, the returned wrapper owns the
 * native object. The remaining accessors read and write length, depth, mod style, component index,
 * mirroring, the drawn-size flag and the side the modifier applies to.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base constructor receives the pointer after CyneNix.AECWallModifier_SWIGUpcast, while this
/// class keeps the pointer as passed in. Both levels reach the same native object through their own
/// view of it.
/// </summary>
public class AECWallModifier : AECImpObj {
  /// <summary>
  /// Handle passed to every native call in this class. Dispose replaces it with a zero handle, and
  /// later Dispose calls check for that.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    // Wrapping the pointer in a HandleRef tied to this wrapper keeps the wrapper from being
    // collected while a native call using the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallModifier obj) {
    // A null wrapper maps to a zero handle, so methods such as OwnsModifier in the component class
    // pass a null native pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed, so a second Dispose skips straight to
      // the base call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so no later path can delete the same
          // native object a second time.
          swigCMemOwn = false;
          // The native object is deleted only when this wrapper owns it. Non-owning wrappers, such
          // as those returned while a transaction is open, leave it alive.
          CyneNix.delete_AECWallModifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed on every call, whether or not this level still held a handle.
      base.Dispose(disposing);
    }
  }

  public static AECWallModifier cast(Teigha.Core.OdRxObject pObj) {
    // When no transaction is current, mt is null, and that selects the else branch below.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj reaches the native cast as a zero pointer through OdRxObject.getCPtr.
    IntPtr cPtr = CyneNix.AECWallModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallModifier ret = null;
    if(mt != null)
    {
    	// Two wrappers share one native pointer. The owning wrapper goes to the transaction, which
    	// then controls when the native object is released.
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, true) as AECWallModifier);
    	// The caller gets a non-owning wrapper, so disposing it never deletes an object the
    	// transaction still tracks.
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, false) as AECWallModifier;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, true) as AECWallModifier;
      // The pending-exception check runs only after the wrappers are built, so a native failure
      // surfaces here as a thrown exception rather than a bad return value.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass
    // leaves the native descriptor in place.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallModifier_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Returns the runtime class of this native object rather than the static descriptor from desc,
    // also without ownership.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallModifier_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper picks the wrapper type from the native object itself. The result is
    // non-owning, and may be null if the native side returns no extension.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECWallModifier createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership split as cast. Inside a transaction, the new native object lives until the
    // transaction releases the owning wrapper.
    IntPtr cPtr = CyneNix.AECWallModifier_createObject();
    AECWallModifier ret = null;
    if(mt != null)
    {
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, true) as AECWallModifier);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, false) as AECWallModifier;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallModifier), cPtr, true) as AECWallModifier;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECWallModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast straight to OdResult, with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLength() {
    double ret = CyneNix.AECWallModifier_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLength(double dLength) {
    CyneNix.AECWallModifier_SetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDepth() {
    double ret = CyneNix.AECWallModifier_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDepth(double dDepth) {
    CyneNix.AECWallModifier_SetDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetModStyle() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned id wrapper follows the transaction rule: owned by the transaction when one is
    // open, otherwise by the caller.
    IntPtr cPtr = CyneNix.AECWallModifier_GetModStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null)
    {
    	mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    	ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    	ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModStyle(Teigha.TD.OdDbObjectId id) {
    // A null id reaches the native setter as a zero pointer through OdDbObjectId.getCPtr.
    CyneNix.AECWallModifier_SetModStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetComponentIndex() {
    ushort ret = CyneNix.AECWallModifier_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(ushort iIndex) {
    CyneNix.AECWallModifier_SetComponentIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDrawnSizeUsed() {
    bool ret = CyneNix.AECWallModifier_IsDrawnSizeUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDrawnSizeUsed(bool bUsed) {
    CyneNix.AECWallModifier_SetIsDrawnSizeUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMirrorX() {
    bool ret = CyneNix.AECWallModifier_IsMirrorX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMirrorX(bool bMirrored) {
    CyneNix.AECWallModifier_SetIsMirrorX(swigCPtr, bMirrored);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMirrorY() {
    bool ret = CyneNix.AECWallModifier_IsMirrorY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMirrorY(bool bMirrored) {
    CyneNix.AECWallModifier_SetIsMirrorY(swigCPtr, bMirrored);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallModifier.ApplyTo GetApplyFlag() {
    // The native int is cast to ApplyTo without a check, so a value outside 0–2 becomes an unnamed
    // enum value instead of throwing.
    AECWallModifier.ApplyTo ret = (AECWallModifier.ApplyTo)CyneNix.AECWallModifier_GetApplyFlag(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetApplyFlag(AECWallModifier.ApplyTo eTo) {
    // The enum is sent as its underlying int: eLeft 0, eRight 1, eBoth 2.
    CyneNix.AECWallModifier_SetApplyFlag(swigCPtr, (int)eTo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECAnchorToCurveX GetAnchorToCurveX() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The wrapper type is chosen from the native object. The as-cast then gives null if that type
    // is not AECAnchorToCurveX.
    IntPtr cPtr = CyneNix.AECWallModifier_GetAnchorToCurveX(swigCPtr);
    AECAnchorToCurveX ret = null;
    if(mt != null)
    {
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECAnchorToCurveX);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECAnchorToCurveX;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECAnchorToCurveX;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECWallElev GetBottomElevation() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Bottom and top elevations are fetched by separate native calls, and each result gets its own
    // wrappers under the transaction rule.
    IntPtr cPtr = CyneNix.AECWallModifier_GetBottomElevation(swigCPtr);
    AECWallElev ret = null;
    if(mt != null)
    {
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallElev);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECWallElev;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallElev;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECWallElev GetTopElevation() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallModifier_GetTopElevation(swigCPtr);
    AECWallElev ret = null;
    if(mt != null)
    {
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallElev);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECWallElev;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallElev;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values take C#'s implicit numbering from 0, and SetApplyFlag and GetApplyFlag rely on that
  /// numbering when converting to and from int.
  /// </summary>
  public enum ApplyTo {
    eLeft,
    eRight,
    eBoth
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than a wrapper, so it can name the native class of any pointer
    // passed in, even one not yet wrapped.
    string ret = CyneNix.AECWallModifier_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
