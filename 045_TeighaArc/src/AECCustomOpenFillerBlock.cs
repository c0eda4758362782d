/*
 * Wraps a native custom opening filler block as a subtype of the custom opening block wrapper. On
 * top of the inherited members it adds only a block position setting. Each method forwards to a
 * CyneNix call through the stored handle, then rethrows any exception the native side left
 * pending. createObject and cast share one ownership rule: with a current MemoryTransaction the
 * transaction keeps an owning wrapper and the caller gets a non-owning one. Otherwise the caller's
 * wrapper owns the native object and Dispose frees it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECCustomOpenFillerBlock : AECCustomOpeningBlock {
  /// <summary>
  /// Pointer typed as this class, kept apart from the upcast pointer the base receives. Dispose
  /// zeroes it, so later native calls through this wrapper pass a null handle.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCustomOpenFillerBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomOpenFillerBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomOpenFillerBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed after it, both under
  /// the lock, so repeated Dispose calls delete at most once at this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCustomOpenFillerBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECCustomOpenFillerBlock cast(OdRxObject pObj) {
  
  
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECCustomOpenFillerBlock_cast(OdRxObject.getCPtr(pObj));
  
  
    AECCustomOpenFillerBlock ret;
    // Example: inside a transaction, disposing the returned wrapper frees nothing, because its
    // ownership flag is false. The owning copy is the one handed to the transaction.
    if (tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, true));
      ret = (AECCustomOpenFillerBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, false);
    }
    else {
      ret = (AECCustomOpenFillerBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, true);
    }
  
  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public static OdRxClass desc() {
    // Static, so no instance is needed. The descriptor wrapper does not own the native class
    // object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomOpenFillerBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomOpenFillerBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCustomOpenFillerBlock_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public static AECCustomOpenFillerBlock createObject() {
  
  
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECCustomOpenFillerBlock_createObject();
  
  
    AECCustomOpenFillerBlock ret;
    if (tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, true));
      ret = (AECCustomOpenFillerBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, false);
    }
    else {
      ret = (AECCustomOpenFillerBlock)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomOpenFillerBlock), cPtr, true);
    }
  
  
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomOpenFillerBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public void referenceModule() {
    CyneNix.AECCustomOpenFillerBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCustomOpenFillerBlock_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }
  
  
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCustomOpenFillerBlock_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  public BlockPosition GetBlockPosition() {
    // A native 0 becomes eFrameOutside and a 1 becomes eFrameInside. Any other int still casts,
    // because C# enum casts are unchecked.
    int ret = CyneNix.AECCustomOpenFillerBlock_GetBlockPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (BlockPosition)ret;
  }
  
  
  public void SetBlockPosition(BlockPosition ePosition) {
    CyneNix.AECCustomOpenFillerBlock_SetBlockPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  /// <summary>
  /// Static, and marked new to hide the inherited version, so the name comes from this class's own
  /// native entry point.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomOpenFillerBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Values 0 and 1 are the ints that SetBlockPosition sends. default(BlockPosition) is
  /// eFrameOutside.
  /// </summary>
  public enum BlockPosition {
    eFrameOutside = 0,
    eFrameInside = 1
  }

}

}
