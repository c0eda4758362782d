/*
 * Wraps a native tree node that keeps a list of extra child object ids, which callers read by
 * count and index. It also covers creation, casting, class descriptors and DXF field streaming.
 * Each member passes the stored native pointer to a CyneNix entry point and rethrows any exception
 * left pending by the native side. createObject and cast register an extra wrapper with the
 * current memory transaction when one is open. Dispose releases this level before calling
 * AECCDbTreeNode's Dispose.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCDbXTreeNode : AECCDbTreeNode {
  /// <summary>
  /// Native pointer for this level; it is set to a zero handle after Dispose so the release block
  /// runs at most once.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Lock that keeps the finalizer and an explicit Dispose from deleting the native node twice.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbXTreeNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbXTreeNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbXTreeNode obj) {
    // Null maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbXTreeNode() {  Dispose();  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and ownership is cleared before delete_AECCXTreeNode runs so
          // a concurrent caller cannot repeat the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbXTreeNode(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called after this level's handle is cleared so the base wrapper releases its own state.
    base.Dispose();
  }

    new public static AECCDbXTreeNode cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // pObj passes through OdRxObject.getCPtr, so a null argument reaches native code as a zero
      // pointer.
      IntPtr pCloneObj = CyneNix.AECCDbXTreeNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCDbXTreeNode ret = null;
      // An open transaction gets its own wrapper built with true, and the caller receives a
      // separate one built with false. Otherwise the caller's wrapper is built with true.
      if (mt != null) {
        mt.AddObject((AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true));
        ret = (AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, false);
      } else {
        ret = (AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true);
      }
      // Raised only after any transaction entry has been added.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbXTreeNode_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbXTreeNode_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbXTreeNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }


  /// <summary>
  /// Mirrors cast, except the pointer comes from a new native node.
  /// </summary>
  public static AECCDbXTreeNode createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pCloneObj = CyneNix.AECCDbXTreeNode_createObject();
    AECCDbXTreeNode ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true));
      ret = (AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, false);
    } else {
      ret = (AECCDbXTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbXTreeNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbXTreeNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status is returned as an OdResult; a non-success code does not throw by itself.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbXTreeNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbXTreeNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Upper bound for GetXChildByIndex, read fresh from native code on each call.
  /// </summary>
  public uint GetXChildCount() {
    uint ret = CyneNix.AECCDbXTreeNode_GetXChildCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetXChildByIndex(uint iIndex) {
    // The id wrapper is built with true.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbXTreeNode_GetXChildByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
