/*
 * Wraps a native division-override object in a managed class. The override carries two short
 * values, a division index and a cell-as index, each with a getter and setter that forward
 * straight to CyneNix. Every call passes the held native pointer and then rethrows any error the
 * native side left in CyneNix.SWIGPendingException. createObject and cast set ownership by whether
 * a MemoryTransaction is current. Dispose deletes the native object only through an owning
 * wrapper, and DXF field streaming goes through the same pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The constructor hands the base class the upcast pointer and keeps this type's own pointer, so
/// base members and the members here each address the native object at the right type.
/// </summary>
public class AECGeNgDivisionOverride : AECImpObj {
  /// <summary>
  /// Zeroed by Dispose, which marks this wrapper as no longer holding a native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passing true for cMemoryOwn makes this wrapper responsible for deleting the native object when
  /// disposed.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgDivisionOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgDivisionOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNgDivisionOverride obj) {
      // A null wrapper maps to a zero handle, which native calls receive as a null pointer.
      if (obj != null)
        return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Locking on the instance serialises concurrent Dispose calls, so only one can reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is dropped before the delete, so a re-entrant or repeated Dispose cannot
        // delete the object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgDivisionOverride(swigCPtr);
        }
        // The handle is cleared whether or not this wrapper owned the object, so repeated Dispose
        // calls are harmless.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast.
  /// </summary>
  public static new AECGeNgDivisionOverride cast(Teigha.Core.OdRxObject pObj) {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgDivisionOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECGeNgDivisionOverride returnValue = null;
		// Inside a transaction, the transaction holds the owning wrapper and the caller gets a
		// non-owning one over the same pointer, so the native object lives until the transaction
		// releases it.
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, true));
        returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, true);
		// Native failures are stored rather than thrown across the interop boundary, and this line
		// rethrows them after the wrapper is built.
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  /// <summary>
  /// The returned class description is not owned by the wrapper, so disposing it leaves the native
  /// description alone.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgDivisionOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgDivisionOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped without ownership and without a fixed managed type, leaving the concrete wrapper class
  /// to the helper.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNgDivisionOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes the native object first, then applies the same ownership split as cast.
  /// </summary>
  public new static AECGeNgDivisionOverride createObject() {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgDivisionOverride_createObject(); AECGeNgDivisionOverride returnValue = null;
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, true));
        returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgDivisionOverride), returnCPtr, true);
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgDivisionOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgDivisionOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is cast to OdResult and returned, so callers must check it. Only a pending
  /// native exception is thrown.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNgDivisionOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgDivisionOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetDivisionIndex() {
    short ret = CyneNix.AECGeNgDivisionOverride_GetDivisionIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The short is passed through unchanged. No range check happens on the managed side, so any
  /// bounds are enforced natively or not at all.
  /// </summary>
  public void SetDivisionIndex(short iDivisionIndex) {
    CyneNix.AECGeNgDivisionOverride_SetDivisionIndex(swigCPtr, iDivisionIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetCellAsIndex() {
    short ret = CyneNix.AECGeNgDivisionOverride_GetCellAsIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like SetDivisionIndex, the value reaches native code without any managed validation.
  /// </summary>
  public void SetCellAsIndex(short iCellAsIndex) {
    CyneNix.AECGeNgDivisionOverride_SetCellAsIndex(swigCPtr, iCellAsIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so it can be called before a wrapper exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNgDivisionOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
