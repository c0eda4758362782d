/*
 * Wraps a native cell-override object in a managed class. Every member forwards to a matching
 * CyneNix entry point through the held native pointer, then checks CyneNix.SWIGPendingException
 * and rethrows any error the native side recorded. Instances come from createObject or cast, which
 * choose ownership by whether a MemoryTransaction is current. Dispose frees the native object only
 * through a wrapper that owns it. In between, callers read and write a cell path held in a UInt16
 * vector, an infill index and a byte of frame-removal flags built from FrameLocationFlags, and
 * stream fields through a DXF filer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base class is handed the upcast pointer, while this class keeps the pointer to its own type
/// in swigCPtr, so each level calls native code with the pointer it expects.
/// </summary>
public class AECGeNgCellOverride : AECImpObj {
  /// <summary>
  /// Native pointer to this type. Dispose sets it to IntPtr.Zero, after which the wrapper no longer
  /// refers to a native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Pass true only when this wrapper
  /// is the sole owner.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgCellOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgCellOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNgCellOverride obj) {
      // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of
      // the managed code throwing.
      if (obj != null)
        return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The lock keeps two threads disposing the same wrapper from both reaching the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means an earlier Dispose already ran, so a second call skips straight to
      // base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later path can delete the same native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgCellOverride(swigCPtr);
        }
        // The handle is cleared even for a non-owning wrapper, so no member uses a pointer whose
        // lifetime belongs to someone else.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast. Ownership follows the same
  /// transaction rule as createObject.
  /// </summary>
  public static new AECGeNgCellOverride cast(Teigha.Core.OdRxObject pObj) {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgCellOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECGeNgCellOverride returnValue = null;
		// With a transaction open, an owning wrapper is registered with the transaction and a
		// second, non-owning wrapper over the same pointer is returned. Disposing the returned
		// wrapper therefore never frees the native object; disposing the transaction's copy does.
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, true));
        returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, true);
		// The native call records failures rather than throwing across the boundary, so this check
		// is what turns them into managed exceptions.
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  /// <summary>
  /// The class description is wrapped with ownership false, so disposing the result leaves the
  /// native description intact.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgCellOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without a fixed managed type and without ownership, so its managed class
  /// is chosen by the helper from the native object.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNgCellOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is made first, then wrapped under the same transaction rule as cast.
  /// </summary>
  public new static AECGeNgCellOverride createObject() {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgCellOverride_createObject(); AECGeNgCellOverride returnValue = null;
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, true));
        returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgCellOverride), returnCPtr, true);
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgCellOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgCellOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status code is cast straight to OdResult, so a failed read shows up in the return
  /// value. A pending native exception is thrown instead.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNgCellOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgCellOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller's vector is passed by pointer and the method returns nothing, so any path data can
  /// only come back through aPath.
  /// </summary>
  public void GetCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellOverride_GetCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetCellPath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgCellOverride_SetCellPath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetInfillIndex() {
    short ret = CyneNix.AECGeNgCellOverride_GetInfillIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInfillIndex(short iInfillIndex) {
    CyneNix.AECGeNgCellOverride_SetInfillIndex(swigCPtr, iInfillIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public byte GetFrameRemovalLocationFlags() {
    byte ret = CyneNix.AECGeNgCellOverride_GetFrameRemovalLocationFlags(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes FrameLocationFlags values OR-ed and cast to byte. For example, kTopFrame (4) |
  /// kLeftFrame (32) gives 36.
  /// </summary>
  public void SetFrameRemovalLocationFlags(byte combinedFlags) {
    CyneNix.AECGeNgCellOverride_SetFrameRemovalLocationFlags(swigCPtr, combinedFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can run before any managed object exists for
  /// that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNgCellOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each member is a distinct bit, so any combination fits in the byte that
  /// SetFrameRemovalLocationFlags takes. The enum names no value for bits 1 and 2.
  /// </summary>
  public enum FrameLocationFlags {
    kTopFrame = 4,
    kBottomFrame = 8,
    kRightFrame = 16,
    kLeftFrame = 32
  }

}

}
