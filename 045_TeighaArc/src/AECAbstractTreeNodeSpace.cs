/*
 * Wraps a native tree-node object derived from AECImpObj, forwarding class identification, DXF
 * field I/O and child access to CyneNix functions. Methods that return objects apply the
 * memory-transaction rule: with a current transaction, an owning wrapper goes to the transaction
 * and the caller gets a non-owning one; otherwise the caller owns the result. Class descriptors
 * from desc and isA, and the result of queryX, are returned as non-owning wrappers.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECAbstractTreeNodeSpace : AECImpObj {
  /// <summary>
  /// Pointer to this type's native object, kept separate from the base's pointer, which holds the
  /// upcast result.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECAbstractTreeNodeSpace(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAbstractTreeNodeSpace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECAbstractTreeNodeSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's native delete when the wrapper owns the object, clearing the
  /// inherited ownership flag first. It then calls base.Dispose inside the same lock, whether or
  /// not a delete happened.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECAbstractTreeNodeSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type natively; a null pObj passes a zero handle. The resulting
  /// pointer is wrapped under the transaction ownership rule.
  /// </summary>
  public static new AECAbstractTreeNodeSpace cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECAbstractTreeNodeSpace_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
                AECAbstractTreeNodeSpace ret = null;
                if(transaction != null) {
                    transaction.AddObject((AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, true));
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, false);
                } else {
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it never deletes the native
  /// descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAbstractTreeNodeSpace_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Like desc, but reports the runtime class of this instance.
  /// </summary>
  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAbstractTreeNodeSpace_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The result is wrapped non-owning, and its wrapper type is chosen by odrxCreateObjectInternal
  /// rather than fixed here.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAbstractTreeNodeSpace_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Creates a new native instance; with a current transaction, the caller's wrapper does not own
  /// it, and the transaction holds the owning one.
  /// </summary>
  public new static AECAbstractTreeNodeSpace createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECAbstractTreeNodeSpace_createObject();
                AECAbstractTreeNodeSpace ret = null;
                if(transaction != null) {
                    transaction.AddObject((AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, true));
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, false);
                } else {
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAbstractTreeNodeSpace), ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECAbstractTreeNodeSpace_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECAbstractTreeNodeSpace_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult without checking its value.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECAbstractTreeNodeSpace_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECAbstractTreeNodeSpace_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new uint GetChildCount() {
    uint ret = CyneNix.AECAbstractTreeNodeSpace_GetChildCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike cast, this wraps through odrxCreateObjectInternal with no type argument and then casts.
  /// A child whose wrapper is not an AECAbstractTreeNodeSpace makes that cast throw
  /// InvalidCastException.
  /// </summary>
  public new AECAbstractTreeNodeSpace GetChildByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECAbstractTreeNodeSpace_GetChildByIndex(swigCPtr, iIndex);
                AECAbstractTreeNodeSpace ret = null;
                if(transaction != null) {
                    transaction.AddObject((AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
                } else {
                    ret = (AECAbstractTreeNodeSpace)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returns the children as an AECImpArray, using the same untyped wrapping, cast and transaction
  /// ownership rule as GetChildByIndex.
  /// </summary>
  public new AECImpArray GetChildren() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECAbstractTreeNodeSpace_GetChildren(swigCPtr);
                AECImpArray ret = null;
                if(transaction != null) {
                    transaction.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
                    ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
                } else {
                    ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can read the native class name without a wrapper
  /// instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECAbstractTreeNodeSpace_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
