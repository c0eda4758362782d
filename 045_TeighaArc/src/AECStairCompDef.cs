/*
 * Wraps a native AECStairCompDef object, including a ushort index that is read and written on the
 * native side. Every call passes the stored pointer to a CyneNix function and then throws any
 * exception the native layer queued. cast and createObject decide ownership from the current
 * MemoryTransaction. Dispose frees the native object only when this wrapper owns it, and always
 * disposes the base afterwards.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECStairCompDef : AECImpObj {
  /// <summary>
  /// Holds the pointer for this class. The base receives a separately upcast pointer from
  /// CyneNix.AECStairCompDef_SWIGUpcast, so the two may differ.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps a pointer the caller already has. When cMemoryOwn is true, this wrapper becomes
  /// responsible for deleting the native object in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairCompDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCompDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, which is how a missing object reaches native code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairCompDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The handle is checked under the lock, so a second Dispose on an already cleared wrapper does
  /// nothing except dispose the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete call, which keeps a repeated Dispose from
          // freeing the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECStairCompDef(swigCPtr);
        }
        // Zeroing the handle makes later native calls through this wrapper receive a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, two wrappers share one pointer: the owning one is added to the
  /// transaction and the non-owning one is returned, so the returned object never deletes it. With
  /// no transaction, the caller gets the owning wrapper.
  /// </summary>
  public static AECStairCompDef cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairCompDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairCompDef ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, true));
      ret = (AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, false);
    }
    else
    {
      ret = (AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, true);
    }
    // Native errors are stored as pending and surface here as a .NET exception, after ret has
    // already been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCompDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The runtime class is returned as a non-owning wrapper, so its lifetime stays on the native
  /// side.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCompDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCompDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership of the new object is handled the same way as in cast.
  /// </summary>
  public static AECStairCompDef createObject() {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairCompDef_createObject();
    AECStairCompDef ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, true));
      ret = (AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, false);
    }
    else
    {
      ret = (AECStairCompDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCompDef), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairCompDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairCompDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned OdResult is the native status converted from its integer value.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStairCompDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairCompDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the stored index straight from the native object, with no caching in this wrapper.
  /// </summary>
  public ushort GetIndex() {
    ushort ret = CyneNix.AECStairCompDef_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes a ushort, so the range is 0 to 65535. Any further check happens on the native side.
  /// </summary>
  public void SetIndex(ushort iIndex) {
    CyneNix.AECStairCompDef_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, without needing an instance of this class.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStairCompDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
