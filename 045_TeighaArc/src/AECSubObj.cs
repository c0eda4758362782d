/*
 * Exposes a native sub-object to .NET. Each method passes the stored native pointer to a matching
 * CyneNix function, wraps any native object it gets back, and then throws whatever
 * CyneNix.SWIGPendingException has queued during the call. cast and createObject check the current
 * MemoryTransaction to decide whether the returned wrapper or the transaction owns the native
 * object. Dispose deletes the native object only when this wrapper still owns it. An owner can be
 * attached as an OdDbObject, another AECSubObj or an AECImpObj, and read back with GetOwner.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECSubObj : Teigha.Core.OdRxObject {
  /// <summary>
  /// Pointer typed as this class. The base class is given the upcast pointer instead, so native
  /// calls made here must use this field.
  /// </summary>
  private HandleRef swigCPtr;
  private readonly object locker = new object ();

  /// <summary>
  /// The base receives the pointer converted by AECSubObj_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one. cMemoryOwn decides whether Dispose will delete the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSubObj(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSubObj_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null gives a zero handle, so SetOwner(AECSubObj) with a null owner passes a null native
  /// pointer instead of throwing.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSubObj obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes at most once. The handle is zeroed after the first pass and the ownership flag is
  /// cleared before delete_AECSubObj, so a repeat call (serialized by the lock on this) only
  /// reaches base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSubObj(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Inside a memory transaction, two wrappers share cPtr: the owning one goes to the transaction,
  /// which then controls the native lifetime, and a non-owning one is returned. With no
  /// transaction, the returned wrapper owns it. The pending-exception check runs only after the
  /// wrappers exist.
  /// </summary>
  public static AECSubObj cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSubObj_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSubObj ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, true) as AECSubObj);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, false) as AECSubObj;
    }
    else
    {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, true) as AECSubObj;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned class description never owns its native object, so disposing it leaves the
  /// description in place.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSubObj_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSubObj_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal, so the .NET type of the result is not fixed here.
  /// The result never owns the native object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSubObj_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: under a transaction, the transaction's wrapper owns the new
  /// native object.
  /// </summary>
  public static AECSubObj createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSubObj_createObject();
    AECSubObj ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, true) as AECSubObj);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, false) as AECSubObj;
    }
    else
    {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSubObj), cPtr, true) as AECSubObj;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owner wrappers are non-owning. The overload below also passes pClass's pointer to its own
  /// native entry point.
  /// </summary>
  public Teigha.Core.OdRxObject GetOwner() {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSubObj_GetOwner__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdRxObject GetOwner(Teigha.Core.OdRxClass pClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSubObj_GetOwner__SWIG_1(swigCPtr, Teigha.Core.OdRxClass.getCPtr(pClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void addRefSubPtr() {
    CyneNix.AECSubObj_addRefSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void releaseSubPtr() {
    CyneNix.AECSubObj_releaseSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertReadEnabled() {
    CyneNix.AECSubObj_assertReadEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each overload calls a separate native entry point. The shorter ones simply send fewer
  /// arguments.
  /// </summary>
  public void assertWriteEnabled(bool autoUndo, bool recordModified) {
    CyneNix.AECSubObj_assertWriteEnabled__SWIG_0(swigCPtr, autoUndo, recordModified);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertWriteEnabled(bool autoUndo) {
    CyneNix.AECSubObj_assertWriteEnabled__SWIG_1(swigCPtr, autoUndo);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void assertWriteEnabled() {
    CyneNix.AECSubObj_assertWriteEnabled__SWIG_2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool isReadEnabled() {
    bool ret = CyneNix.AECSubObj_isReadEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isWriteEnabled() {
    bool ret = CyneNix.AECSubObj_isWriteEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbDatabase database() {
    Teigha.TD.OdDbDatabase ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbDatabase), CyneNix.AECSubObj_database(swigCPtr), false) as Teigha.TD.OdDbDatabase;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each overload converts the owner with its own type's getCPtr and calls a distinct native entry
  /// point, so the chosen overload decides which native setter runs.
  /// </summary>
  public void SetOwner(Teigha.TD.OdDbObject pOwner) {
    CyneNix.AECSubObj_SetOwner__SWIG_0(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pOwner));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOwner(AECSubObj pOwner) {
    CyneNix.AECSubObj_SetOwner__SWIG_1(swigCPtr, AECSubObj.getCPtr(pOwner));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOwner(AECImpObj pOwner) {
    CyneNix.AECSubObj_SetOwner__SWIG_2(swigCPtr, AECImpObj.getCPtr(pOwner));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSubObj_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
