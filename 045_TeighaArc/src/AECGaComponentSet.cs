/*
 * Wraps a native component-set object so .NET code can read its infill, division, frame and
 * mullion components and read or write its DXF fields. Each method passes the stored native
 * pointer to a matching CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows
 * any exception the native call left pending. Methods that return native objects wrap the returned
 * pointer through Teigha.Core.Helpers. When a MemoryManager transaction is current, they give an
 * owning wrapper to that transaction and return a non-owning one to the caller. Whether this
 * wrapper deletes its own native object is tracked by the base class's swigCMemOwn and settled in
 * Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECImpObj, so each instance holds two views of one native object: the base class
/// keeps the upcast pointer, and swigCPtr here keeps the pointer as received.
/// </summary>
public class AECGaComponentSet : AECImpObj {
  /// <summary>
  /// The pointer used by every native call in this class; wrapping it in a HandleRef keeps this
  /// object reachable while such a call is running.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base constructor receives
  /// the pointer after CyneNix.AECGaComponentSet_SWIGUpcast, so calls made through the base class
  /// and calls made here may use different addresses for the same object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGaComponentSet(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaComponentSet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls a handle for obj; a null obj maps to a zero pointer instead of throwing, so
  /// a null argument reaches the native side as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaComponentSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads cannot both delete the native object. Ownership is
  /// cleared before delete_AECGaComponentSet and the handle is zeroed after it, so a second Dispose
  /// finds a zero handle and goes straight to base.Dispose. A non-owning wrapper only drops its
  /// pointer. base.Dispose runs on every call, after this class has released its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGaComponentSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type on the native side; a null pObj is passed as a zero
  /// pointer. When a transaction is current, two wrappers are built on the same pointer: the owning
  /// one goes to mt.AddObject so the transaction releases the object, and the returned one is
  /// non-owning, so disposing it deletes nothing. Without a transaction, the returned wrapper owns
  /// the object.
  /// </summary>
  public static new Teigha.Arc.AECGaComponentSet cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Arc.AECGaComponentSet ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, true) as Teigha.Arc.AECGaComponentSet);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, false) as Teigha.Arc.AECGaComponentSet;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, true) as Teigha.Arc.AECGaComponentSet;
    // The pending check comes after wrapping, so if the native call failed while a transaction is
    // current, the owning wrapper is already registered with that transaction when the exception
    // is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the class descriptor from a static native call and wraps it with owning set to false, so
  /// disposing the result never deletes the descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaComponentSet_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the instance behind swigCPtr rather than the type, and like desc returns a non-owning
  /// wrapper.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaComponentSet_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc and isA, passes no .NET type to the helper and returns the result as a plain
  /// OdRxObject. The wrapper is non-owning, and no transaction is consulted.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGaComponentSet_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native instance and wraps it under the same rule as cast. With a current
  /// transaction, an owner is registered and a non-owning wrapper is returned; otherwise the
  /// returned wrapper owns the object.
  /// </summary>
  public static Teigha.Arc.AECGaComponentSet createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_createObject();
    Teigha.Arc.AECGaComponentSet ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, true) as Teigha.Arc.AECGaComponentSet);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, false) as Teigha.Arc.AECGaComponentSet;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGaComponentSet), ptr, true) as Teigha.Arc.AECGaComponentSet;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a ushort type code straight from the native object; no wrapper or ownership is involved.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGaComponentSet_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends only the instance pointer and returns nothing; the only managed-side effect is a rethrow
  /// if the call left an exception pending.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECGaComponentSet_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdResult, so any value the native side
  /// returns passes through, even one that is not a named member of the enum.
  /// </summary>
  public new virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGaComponentSet_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Has no result code, so a failure shows up only as a pending exception rethrown after the call.
  /// </summary>
  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGaComponentSet_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a uint, the same type that GetInfillComponentByIndex takes as its position.
  /// </summary>
  public uint GetInfillComponentCount() {
    uint ret = CyneNix.AECGaComponentSet_GetInfillComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a component by uint position and wraps the result under the transaction rule of cast.
  /// Because the helper's result is converted with as, a native object of some other type yields
  /// null rather than an exception.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridInfillDef GetInfillComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetInfillComponentByIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridInfillDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridInfillDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridInfillDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridInfillDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a ushort, the type returned by GetNextIndex and GetNextIndexInc, rather than the uint
  /// position used by GetInfillComponentByIndex. The two lookups go to separate native entry
  /// points.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridInfillDef GetInfillComponentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetInfillComponentByInternalIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridInfillDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridInfillDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridInfillDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridInfillDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the infill definitions as one AECImpArray wrapper rather than item by item. Outside a
  /// transaction the returned wrapper is owning; inside one, the transaction holds the owning copy.
  /// </summary>
  public Teigha.Arc.AECImpArray GetInfillDefs() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetInfillDefs(swigCPtr);
    Teigha.Arc.AECImpArray ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECImpArray;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a uint, matching the position type taken by GetDivisionByIndex.
  /// </summary>
  public uint GetDivisionCount() {
    uint ret = CyneNix.AECGaComponentSet_GetDivisionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same shape as GetInfillComponentByIndex but returns AECGeNestedGridDivision; a type mismatch
  /// from the native side yields null through as.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridDivision GetDivisionByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetDivisionByIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridDivision ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridDivision);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridDivision;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridDivision;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a ushort internal index through its own native entry point, separate from the uint
  /// positional lookup above.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridDivision GetDivisionByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetDivisionByInternalIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridDivision ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridDivision);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridDivision;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridDivision;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all divisions as a single AECImpArray, with ownership split between transaction and
  /// caller exactly as in GetInfillDefs.
  /// </summary>
  public Teigha.Arc.AECImpArray GetDivisions() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetDivisions(swigCPtr);
    Teigha.Arc.AECImpArray ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECImpArray;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a uint, matching the position type taken by GetFrameComponentByIndex.
  /// </summary>
  public uint GetFrameComponentCount() {
    uint ret = CyneNix.AECGaComponentSet_GetFrameComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Frame and mullion lookups share the AECGeNestedGridEdgeDef result type but use separate native
  /// entry points and separate counts.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridEdgeDef GetFrameComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetFrameComponentByIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridEdgeDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridEdgeDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a ushort internal index, like the other ByInternalIndex lookups, and wraps the result
  /// under the transaction rule of cast.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridEdgeDef GetFrameComponentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetFrameComponentByInternalIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridEdgeDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridEdgeDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all frame components in one AECImpArray wrapper, owning outside a transaction and
  /// non-owning inside one.
  /// </summary>
  public Teigha.Arc.AECImpArray GetFrameComponents() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetFrameComponents(swigCPtr);
    Teigha.Arc.AECImpArray ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECImpArray;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a uint, matching the position type taken by GetMullionComponentByIndex.
  /// </summary>
  public uint GetMullionComponentCount() {
    uint ret = CyneNix.AECGaComponentSet_GetMullionComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same result type as GetFrameComponentByIndex but reads the mullion entry point, so indexes
  /// from one list do not apply to the other.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridEdgeDef GetMullionComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetMullionComponentByIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridEdgeDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridEdgeDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a ushort internal index through the mullion entry point, with the same wrapping and
  /// null-on-mismatch behavior as the other lookups.
  /// </summary>
  public Teigha.Arc.AECGeNestedGridEdgeDef GetMullionComponentByInternalIndex(ushort iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetMullionComponentByInternalIndex(swigCPtr, iIndex);
    Teigha.Arc.AECGeNestedGridEdgeDef ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECGeNestedGridEdgeDef;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECGeNestedGridEdgeDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all mullions as one AECImpArray, with ownership handled as in GetFrameComponents.
  /// </summary>
  public Teigha.Arc.AECImpArray GetMullions() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECGaComponentSet_GetMullions(swigCPtr);
    Teigha.Arc.AECImpArray ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as Teigha.Arc.AECImpArray;
    }
    else
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as Teigha.Arc.AECImpArray;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls only AECGaComponentSet_GetNextIndex. GetNextIndexInc below goes to a different entry
  /// point with the same ushort return type, so the two are not interchangeable on the managed
  /// side.
  /// </summary>
  public ushort GetNextIndex() {
    ushort ret = CyneNix.AECGaComponentSet_GetNextIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate native call from GetNextIndex; its ushort result has the type the ByInternalIndex
  /// lookups accept.
  /// </summary>
  public ushort GetNextIndexInc() {
    ushort ret = CyneNix.AECGaComponentSet_GetNextIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer instead of swigCPtr, so it can be called before any wrapper
  /// exists for that pointer. It hides the base version with new, so which one runs depends on the
  /// static type used at the call.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGaComponentSet_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
