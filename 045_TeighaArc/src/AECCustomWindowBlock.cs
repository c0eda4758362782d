/*
 * Wraps a native custom window block object, exposing its block position and single index along
 * with the usual cast, creation, class descriptor and DXF filing calls. Each instance call passes
 * swigCPtr to a CyneNix entry point and rethrows any pending native exception afterwards. cast and
 * createObject assign native ownership either to the current MemoryTransaction or to the returned
 * wrapper, and Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECCustomWindowBlock : AECCustomOpeningBlock {
  /// <summary>
  /// Holds cPtr as given, while the base class stores the upcast pointer; both refer to one native
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the upcast pointer; cMemoryOwn decides whether Dispose deletes
  /// the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCustomWindowBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomWindowBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomWindowBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before deleting and sets the handle to zero inside lock(this), so a second
  /// call does nothing beyond base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCustomWindowBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Values are 0, 1, 2 and 4 with no 3, so a native 3 read through GetBlockPosition casts to an
  /// unnamed enum value.
  /// </summary>
  public enum BlockPosition {
    eFrameOutside = 0,
    eFrameInside = 1,
    eAll = 2,
    eSingleIndex = 4
  }

  /// <summary>
  /// With a current transaction the transaction's wrapper owns cPtr and the returned one does not;
  /// otherwise the returned wrapper owns it.
  /// </summary>
  public new static AECCustomWindowBlock cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCustomWindowBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCustomWindowBlock ret = null;

    if (mtr != null)
    {
      mtr.AddObject(((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, true)));
      ret = ((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, false));
    }
    else
    {
      ret = ((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Descriptor wrappers from desc and isA never own their native object.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomWindowBlock_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomWindowBlock_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomWindowBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast; a pending native exception is thrown only after the wrappers
  /// exist.
  /// </summary>
  public new static AECCustomWindowBlock createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCustomWindowBlock_createObject();
    AECCustomWindowBlock ret = null;

    if (mtr != null)
    {
      mtr.AddObject(((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, true)));
      ret = ((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, false));
    }
    else
    {
      ret = ((AECCustomWindowBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomWindowBlock), cPtr, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomWindowBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCustomWindowBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult without validation.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCustomWindowBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCustomWindowBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECCustomWindowBlock.BlockPosition GetBlockPosition() {
    int ret = CyneNix.AECCustomWindowBlock_GetBlockPosition(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECCustomWindowBlock.BlockPosition)ret;
  }

  public void SetBlockPosition(AECCustomWindowBlock.BlockPosition ePosition) {
    CyneNix.AECCustomWindowBlock_SetBlockPosition(swigCPtr, (int)ePosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A byte, so 0 to 255; no range check is done here before the value reaches native code.
  /// </summary>
  public byte GetSingleIndex() {
    byte ret = CyneNix.AECCustomWindowBlock_GetSingleIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSingleIndex(byte iIndex) {
    CyneNix.AECCustomWindowBlock_SetSingleIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static on a raw pointer, hiding the base version through new.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomWindowBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
