/*
 * Wraps a schedule table style header node, a level that adds a header string and a header
 * cell-format override on top of AECImpObj. Each member calls its CyneNix function with swigCPtr
 * and rethrows any pending SWIG exception. Returned objects are split into a transaction-owned
 * wrapper and a non-owning caller wrapper whenever a MemoryTransaction is open. Its constructor
 * and Dispose release only this level's handle and then defer to AECImpObj.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The middle level of the chain. AECScheduleTableStyleColumn derives from it and overrides the
/// virtual members declared here.
/// </summary>
public class AECScheduleTableStyleHeaderNode : AECImpObj {
  /// <summary>
  /// The pointer given to AECImpObj goes through AECScheduleTableStyleHeaderNode_SWIGUpcast, while
  /// this level stores cPtr as received.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleTableStyleHeaderNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableStyleHeaderNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
                

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleTableStyleHeaderNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this). The ownership flag is cleared before
  /// delete_AECScheduleTableStyleHeaderNode so repeat calls never delete twice, and base.Dispose
  /// runs even when the handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
 swigCMemOwn=false;
          CyneNix.delete_AECScheduleTableStyleHeaderNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

   /// <summary>
   /// Static `new` that hides AECImpObj.cast. With an open transaction, the returned wrapper does
   /// not own the pointer.
   /// </summary>
   new public static AECScheduleTableStyleHeaderNode cast(Teigha.Core.OdRxObject pObj) {
     Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
     IntPtr __result = CyneNix.AECScheduleTableStyleHeaderNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
     Object result = null;
             if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECScheduleTableStyleHeaderNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, true));
                result = (AECScheduleTableStyleHeaderNode) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, false);
             }
             else
                result = (AECScheduleTableStyleHeaderNode) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, true);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return (AECScheduleTableStyleHeaderNode)result;
   }

   new public static Teigha.Core.OdRxClass desc() {
     Teigha.Core.OdRxClass __result = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableStyleHeaderNode_desc(), false);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return __result;
   }

  /// <summary>
  /// `new virtual` starts a fresh virtual slot. Overrides in AECScheduleTableStyleColumn apply only
  /// when the call is made through this type or a subclass, not through an AECImpObj reference.
  /// </summary>
  new public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __result = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableStyleHeaderNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  new public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject __result = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableStyleHeaderNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

   /// <summary>
   /// Creates a native header node and wraps it as owning, or hands the owning wrapper to the open
   /// transaction.
   /// </summary>
   new public static AECScheduleTableStyleHeaderNode createObject() {
     Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
     IntPtr __result = CyneNix.AECScheduleTableStyleHeaderNode_createObject();
     Object result = null;
             if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECScheduleTableStyleHeaderNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, true));
                result = (AECScheduleTableStyleHeaderNode) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, false);
             }
             else
                result = (AECScheduleTableStyleHeaderNode) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderNode), __result, true);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return (AECScheduleTableStyleHeaderNode)result;
   }

  new public virtual ushort GetAECType() {
    ushort __result = CyneNix.AECScheduleTableStyleHeaderNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  new public void referenceModule() {
    CyneNix.AECScheduleTableStyleHeaderNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int cast to OdResult without validation. AECScheduleTableStyleColumn
  /// overrides this and dxfOutFields.
  /// </summary>
  new public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int __result = CyneNix.AECScheduleTableStyleHeaderNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__result;
  }

  new public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECScheduleTableStyleHeaderNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string crosses as a managed string in both directions, with no length or null check on
  /// this side.
  /// </summary>
  public string GetHeader() {
    string __result = CyneNix.AECScheduleTableStyleHeaderNode_GetHeader(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetHeader(string strHeader) {
    CyneNix.AECScheduleTableStyleHeaderNode_SetHeader(swigCPtr, strHeader);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the existing header override. CreateHeaderFormatOverride returns a wrapper the same way,
  /// and RemoveHeaderFormatOverride returns nothing, so wrappers obtained earlier are not updated
  /// by it.
  /// </summary>
  public AECScheduleTableCellFormatOverride GetHeaderFormatOverride() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleHeaderNode_GetHeaderFormatOverride(swigCPtr);
    Object result = null;
     if (memoryTransaction != null) {
        memoryTransaction.AddObject((AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, true));
        result = (AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, false);
     }
     else
        result = (AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECScheduleTableCellFormatOverride)result;
  }

  public AECScheduleTableCellFormatOverride CreateHeaderFormatOverride() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleHeaderNode_CreateHeaderFormatOverride(swigCPtr);
    Object result = null;
     if (memoryTransaction != null) {
        memoryTransaction.AddObject((AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, true));
        result = (AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, false);
     }
     else
        result = (AECScheduleTableCellFormatOverride) Teigha.Core.Helpers.odrxCreateObjectInternal(__result, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECScheduleTableCellFormatOverride)result;
  }

  public void RemoveHeaderFormatOverride() {
    CyneNix.AECScheduleTableStyleHeaderNode_RemoveHeaderFormatOverride(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

   /// <summary>
   /// Reads the class name from a raw pointer without needing a wrapper instance.
   /// </summary>
   protected static string getRealClassName(IntPtr ptr) { 
    string result = CyneNix.AECScheduleTableStyleHeaderNode_getRealClassName(ptr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); 

      return result; } 


    /// <summary>
    /// Kept separate from AECImpObj's handle. Dispose zeroes only this copy and relies on
    /// base.Dispose for the other.
    /// </summary>
    private HandleRef swigCPtr;
    private Object  locker = new Object();

}

}
