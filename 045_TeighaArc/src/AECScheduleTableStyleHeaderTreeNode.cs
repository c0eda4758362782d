/*
 * Wraps one native node of a schedule table style header tree, building on
 * AECScheduleTableStyleHeaderNode. Calls pass swigCPtr to CyneNix and rethrow pending native
 * exceptions. GetChildNodes exposes the node's children as an AECImpArray, so callers can walk the
 * tree from the root returned by the tree class. Wrappers are owning or non-owning depending on
 * whether a MemoryTransaction is current, and Dispose deletes native memory only for an owning
 * wrapper.
 */
namespace Teigha.Arc {
using Teigha.TD;
using Teigha.Core;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The identity and filing methods override the base versions, so calls made through a base
/// reference reach this node's own native entry points.
/// </summary>
public class AECScheduleTableStyleHeaderTreeNode : AECScheduleTableStyleHeaderNode {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleTableStyleHeaderTreeNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableStyleHeaderTreeNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleTableStyleHeaderTreeNode obj) {
    // A null argument maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance keeps two Dispose calls from deleting the same native node.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a repeated Dispose cannot free the node
          // twice.
          swigCMemOwn = false;
          CyneNix.delete_AECScheduleTableStyleHeaderTreeNode(swigCPtr);
        }
        // The handle is cleared whether or not the node was owned, so later calls pass a zero
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class then disposes its own handle, which is the upcast pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a wrapper over whatever pointer the native cast yields for pObj; a null pObj is passed
  /// as a zero pointer.
  /// </summary>
  public static AECScheduleTableStyleHeaderTreeNode cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECScheduleTableStyleHeaderTreeNode ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_cast(OdRxObject.getCPtr(pObj));
    // When a transaction is active, it holds the owning wrapper and the caller receives a
    // non-owning copy. Outside a transaction, the caller's wrapper owns the node.
    if (mt != null)
    {
        mt.AddObject((AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, true));
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, false);
    }
    else
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, true);
    // Any native error surfaces only after the wrappers exist, so a wrapper registered with the
    // transaction stays registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning, so disposing it never deletes the native
  /// description.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECScheduleTableStyleHeaderTreeNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECScheduleTableStyleHeaderTreeNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped helper, so the returned wrapper's type follows the native object rather than
  /// protocolClass.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableStyleHeaderTreeNode_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: the transaction owns the node if one is current, otherwise the
  /// caller does.
  /// </summary>
  public static AECScheduleTableStyleHeaderTreeNode createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECScheduleTableStyleHeaderTreeNode ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_createObject();
    if (mt != null)
    {
        mt.AddObject((AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, true));
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, false);
    }
    else
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTreeNode), tmp_ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECScheduleTableStyleHeaderTreeNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer is converted to OdResult by a plain cast.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECScheduleTableStyleHeaderTreeNode_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The child collection is wrapped as an AECImpArray under the same transaction ownership rule.
  /// Disposing a non-owning result leaves the native array in place.
  /// </summary>
  public AECImpArray GetChildNodes() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECImpArray ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_GetChildNodes(swigCPtr);
    if (mt != null)
    {
        mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, true));
        ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, false);
    }
    else
        ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native class name from a raw pointer, without needing a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECScheduleTableStyleHeaderTreeNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
