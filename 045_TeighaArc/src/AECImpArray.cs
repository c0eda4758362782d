/*
 * Wraps a native AECImpArray, which holds AECImpObj items and is itself an AECImpObj, over CyneNix
 * entry points. Each wrapper holds two handles to one native object: the upcast pointer given to
 * the AECImpObj base, and its own swigCPtr for array calls. Methods that return objects (cast,
 * createObject, GetItem, GetAt, RemoveAt) build managed wrappers through Helpers. When a
 * MemoryTransaction is current, they hand an owning wrapper to it and return a non-owning one.
 * Class queries (desc, isA, queryX) return non-owning wrappers, and every call rethrows a pending
 * native error afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
  public class AECImpArray : AECImpObj {
    /// <summary>
    /// Pointer typed as the array and used for every array call. The base class stores a separately
    /// upcast pointer to the same native object.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECImpArray(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpArray_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECImpArray obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing)
    {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero)
        {
          // swigCMemOwn is inherited from AECImpObj. It is cleared before the delete, so this
          // class deletes the native array at most once.
          if (swigCMemOwn)
          {
            swigCMemOwn = false;
            CyneNix.delete_AECImpArray(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // base.Dispose sits outside the handle check, so it is reached on every call, including
        // repeated ones where the array handle is already zero.
        base.Dispose(disposing);
      }
    }

    public static AECImpArray cast(OdRxObject pObj) {
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // A null pObj reaches the native cast as a zero pointer; the native call decides which
      // pointer comes back.
      IntPtr ret = CyneNix.AECImpArray_cast(OdRxObject.getCPtr(pObj));
      AECImpArray result = null;
      // With a current MemoryTransaction, the owning wrapper goes to the transaction, and the
      // returned wrapper is a second, non-owning one over the same pointer. Otherwise the returned
      // wrapper owns it.
      if (memTr != null)
      {
        memTr.AddObject(result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true)));
        result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, false));
      }
      else
        result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdRxClass desc() {
      // Class descriptors are wrapped with the ownership flag false and, unlike cast, are never
      // registered with a transaction.
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpArray_desc(), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECImpArray_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdRxObject queryX(OdRxClass protocolClass) {
      // Uses Helpers.odrxCreateObjectInternal with no target type, and the result is not owned.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECImpArray_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECImpArray createObject() {
      // Creates a new native array, wrapped under the same transaction rule as cast.
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECImpArray_createObject();
      AECImpArray result = null;
      if (memTr != null)
      {
        memTr.AddObject(result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true)));
        result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, false));
      }
      else
        result = ((AECImpArray)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECImpArray_GetAECType(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECImpArray_referenceModule(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
      // The native int status is cast to OdResult and returned unchecked.
      int ret = CyneNix.AECImpArray_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECImpArray_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetSize() {
      uint ret = CyneNix.AECImpArray_GetSize(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The length is passed straight through, with no check here against GetSize.
    /// </summary>
    public void Reserve(uint reserveLength) {
      CyneNix.AECImpArray_Reserve(swigCPtr, reserveLength);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECImpObj GetItem(uint iIndex) {
      // GetItem and GetAt use Helpers.odrxCreateObjectInternal with no target type, whereas
      // RemoveAt names AECImpObj. Ownership follows the same transaction rule as cast.
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECImpArray_GetItem(swigCPtr, iIndex);
      AECImpObj result = null;
      if (memTr != null) {
        memTr.AddObject(result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, true)));
        result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, false));
      } else
        result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same call shape as GetItem but through the native GetAt entry point, so any difference
    /// between the two lies on the native side.
    /// </summary>
    public AECImpObj GetAt(uint iIndex) {
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECImpArray_GetAt(swigCPtr, iIndex);
      AECImpObj result = null;
      if (memTr != null) {
        memTr.AddObject(result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, true)));
        result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, false));
      } else
        result = ((AECImpObj)Helpers.odrxCreateObjectInternal(ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public uint Insert(AECImpObj pSubobject) {
      // Both Insert overloads return the native uint result unchanged; this one takes no index.
      uint ret = CyneNix.AECImpArray_Insert__SWIG_0(swigCPtr, AECImpObj.getCPtr(pSubobject));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint Insert(uint iIndex, AECImpObj pSubobject) {
      uint ret = CyneNix.AECImpArray_Insert__SWIG_1(swigCPtr, iIndex, AECImpObj.getCPtr(pSubobject));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public AECImpObj RemoveAt(uint iIndex) {
      MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The removed item comes back wrapped, and outside a transaction the caller's wrapper owns
      // it.
      IntPtr ret = CyneNix.AECImpArray_RemoveAt(swigCPtr, iIndex);
      AECImpObj result = null;
      if (memTr != null) {
        memTr.AddObject(result = ((AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ret, true)));
        result = ((AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ret, false));
      } else
        result = ((AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ret, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public uint Find(AECImpObj pObj) {
      // Find and Remove return the native uint result unchanged, and a null pObj is passed as a
      // zero pointer.
      uint ret = CyneNix.AECImpArray_Find(swigCPtr, AECImpObj.getCPtr(pObj));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint Remove(AECImpObj pObj) {
      uint ret = CyneNix.AECImpArray_Remove(swigCPtr, AECImpObj.getCPtr(pObj));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Clear() {
      CyneNix.AECImpArray_Clear(swigCPtr);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and protected, and takes a raw pointer instead of a wrapper, so it works before any
    /// AECImpArray wrapper exists for that pointer.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECImpArray_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
