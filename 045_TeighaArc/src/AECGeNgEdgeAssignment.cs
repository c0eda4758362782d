/*
 * Wraps a native edge-assignment object in a managed class. The assignment holds a read-only
 * index, a settable name, an edge-definition index and an optional index specifier. The specifier
 * can be read, made anew from an IndexSpecifierType, or removed. Every member forwards to CyneNix
 * through the held native pointer and then rethrows any error recorded in
 * CyneNix.SWIGPendingException. createObject, cast, GetIndexSpecifier and CreateIndexSpecifier
 * each set the ownership of the wrapper they return by whether a MemoryTransaction is current, and
 * Dispose frees the native object only through an owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base class receives the upcast pointer and this class keeps its own, so both levels pass the
/// native side a pointer of the type it expects.
/// </summary>
public class AECGeNgEdgeAssignment : AECImpObj {
  /// <summary>
  /// Set to IntPtr.Zero by Dispose, after which this wrapper no longer refers to a native object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true, disposing this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgEdgeAssignment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgEdgeAssignment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNgEdgeAssignment obj) {
      // A null argument yields a zero handle, so a native call sees a null pointer rather than the
      // managed side failing first.
      if (obj != null)
        return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The instance lock keeps concurrent Dispose calls from both issuing the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first means only the first Dispose on an owning wrapper deletes the
        // native object.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgEdgeAssignment(swigCPtr);
        }
        // The handle is zeroed even when another owner holds the object, so this wrapper stops
        // pointing at memory it does not control.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast, with the same ownership rule
  /// as createObject.
  /// </summary>
  public static new AECGeNgEdgeAssignment cast(Teigha.Core.OdRxObject pObj) {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgEdgeAssignment_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECGeNgEdgeAssignment returnValue = null;
		// With a transaction current, the transaction gets an owning wrapper and the caller a
		// non-owning one over the same pointer, so freeing is left to the transaction.
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, true));
        returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, true);
		// Failures are recorded natively instead of thrown, and this check converts them into a
		// managed exception before the wrapper is returned.
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  /// <summary>
  /// Wrapped without ownership, so disposing the result leaves the native class description intact.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeAssignment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeAssignment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper picks the managed wrapper type from the native object, and the result is not owned.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNgEdgeAssignment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes the native object, then splits ownership between the transaction and the caller as cast
  /// does.
  /// </summary>
  public new static AECGeNgEdgeAssignment createObject() {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgEdgeAssignment_createObject(); AECGeNgEdgeAssignment returnValue = null;
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, true));
        returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, false);
      }
      else 
        returnValue = (AECGeNgEdgeAssignment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeAssignment), returnCPtr, true);
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgEdgeAssignment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgEdgeAssignment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is cast to OdResult and returned. Only a pending native exception is thrown,
  /// so a failed read must be caught by checking this value.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNgEdgeAssignment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgEdgeAssignment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only a getter exists in this class, so the index cannot be set through this wrapper.
  /// </summary>
  public ushort GetIndex() {
    ushort ret = CyneNix.AECGeNgEdgeAssignment_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECGeNgEdgeAssignment_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is passed to native code as is, with no null or empty check on the managed side.
  /// </summary>
  public void SetName(string strAssignmentName) {
    CyneNix.AECGeNgEdgeAssignment_SetName(swigCPtr, strAssignmentName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The specifier is wrapped as AECIndexSpecifier under the transaction rule: inside a transaction
  /// the caller's copy does not own it, and outside one the caller's copy does.
  /// </summary>
  public AECIndexSpecifier GetIndexSpecifier() {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgEdgeAssignment_GetIndexSpecifier(swigCPtr); AECIndexSpecifier returnValue = null;
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), returnCPtr, true));
        returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), returnCPtr, false);
      }
      else 
        returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), returnCPtr, true);
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  /// <summary>
  /// The enum is passed to native code as its int value. Unlike GetIndexSpecifier, the wrapper
  /// comes from the untyped helper and is then cast to AECIndexSpecifier, so the helper must
  /// produce that type or a subclass for the cast to succeed.
  /// </summary>
  public AECIndexSpecifier CreateIndexSpecifier(AECIndexSpecifier.IndexSpecifierType eIndexSpecifierType) {
		Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
		IntPtr returnCPtr = CyneNix.AECGeNgEdgeAssignment_CreateIndexSpecifier(swigCPtr, (int)eIndexSpecifierType); AECIndexSpecifier returnValue = null;
		// The same split applies: the transaction owns one wrapper, and the caller gets a
		// non-owning one over the same pointer.
		if (transaction != null) {
        transaction.AddObject(returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(returnCPtr, true));
        returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(returnCPtr, false);
      }
      else 
        returnValue = (AECIndexSpecifier)Teigha.Core.Helpers.odrxCreateObjectInternal(returnCPtr, true);
		if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		return returnValue;
}

  /// <summary>
  /// A wrapper obtained earlier from GetIndexSpecifier or CreateIndexSpecifier is not cleared by
  /// this call, so that wrapper keeps its old native pointer.
  /// </summary>
  public void RemoveIndexSpecifier() {
    CyneNix.AECGeNgEdgeAssignment_RemoveIndexSpecifier(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetEdgeDefinitionIndex() {
    ushort ret = CyneNix.AECGeNgEdgeAssignment_GetEdgeDefinitionIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same ushort index that GetEdgeDefinitionIndex returns. No bounds check happens on
  /// the managed side.
  /// </summary>
  public void SetEdgeDefinition(ushort iIndex) {
    CyneNix.AECGeNgEdgeAssignment_SetEdgeDefinition(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Accepts a raw pointer, so it can name a native object's class before any wrapper for it is
  /// built.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNgEdgeAssignment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
