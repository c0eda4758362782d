/*
 * Exposes a native classification tree node to managed code. GetItem and SetItem read and replace
 * the object id held by the node, and AddChildItem and RemoveChildItem pass a child name to the
 * native tree. Every call forwards this wrapper's handle, then rethrows any exception the native
 * side left pending. isA, queryX, GetAECType and the DXF methods override virtual members of
 * AECImpTree, so calls made through a base reference reach the tree's own native entry points.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECClassificationTree : AECImpTree {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECClassificationTree(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECClassificationTree_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECClassificationTree obj) {
    // A null wrapper becomes a zero handle, so native code sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this level is already released. Only an owning wrapper deletes the
      // native node, and it clears the flag first so a repeated Dispose cannot delete the node
      // twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECClassificationTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this level still held a handle, so the base wrapper always releases
      // its own handle.
      base.Dispose(disposing);
    }
  }

  public static new AECClassificationTree cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationTree_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECClassificationTree returnRef = null;

    // With a current transaction, the transaction keeps the owning wrapper and the caller receives
    // a non-owning wrapper on the same pointer. Without one, the returned wrapper owns the pointer
    // and deletes it on Dispose.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, true));
      returnRef = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, false);
    } else {
      returnRef = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so the result may be disposed without deleting
    // the class description.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECClassificationTree_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECClassificationTree_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECClassificationTree_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECClassificationTree createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationTree_createObject();
    AECClassificationTree returnRef = null;

    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, true));
      returnRef = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, false);
    } else {
      returnRef = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECClassificationTree), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECClassificationTree_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECClassificationTree_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is converted directly to OdResult.
    int ret = CyneNix.AECClassificationTree_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECClassificationTree_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetItem() {
    // The returned object id wrapper follows the transaction rule. With a transaction, the
    // transaction holds the owning copy and the caller gets a non-owning one.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECClassificationTree_GetItem(swigCPtr);
    Teigha.TD.OdDbObjectId returnRef = null;

    if (memoryTransaction != null) {
      memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      returnRef = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      returnRef = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnRef;
  }

  public void SetItem(Teigha.TD.OdDbObjectId idItem) {
    CyneNix.AECClassificationTree_SetItem(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idItem));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddChildItem(string strName) {
    // The name goes straight to the native tree, with no managed check for null or empty strings.
    CyneNix.AECClassificationTree_AddChildItem(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveChildItem(string strName) {
    // Like AddChildItem, this passes the name through without any managed check.
    CyneNix.AECClassificationTree_RemoveChildItem(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Resolves the class name from a raw pointer rather than from this wrapper's handle.
    string ret = CyneNix.AECClassificationTree_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
