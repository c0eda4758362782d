/*
 * Wraps a column of a schedule table style, reached through a HandleRef pointer and the CyneNix
 * entry points, and adds column settings to what AECScheduleTableStyleHeaderNode already exposes.
 * Every member follows the same steps: call the matching CyneNix function with swigCPtr, rethrow
 * any SWIGPendingException, then return the result. Methods that return wrapped objects first
 * check the current MemoryTransaction. If one is open, the owning wrapper is registered with the
 * transaction and the caller gets a non-owning wrapper on the same pointer. Dispose releases this
 * level's handle before handing off to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The schedule-column level of the wrapper chain. Each level keeps its own private swigCPtr, so
/// the base classes hold the upcast pointer while this class holds the pointer it was built with.
/// </summary>
public class AECScheduleTableStyleColumn : AECScheduleTableStyleHeaderNode {
  /// <summary>
  /// The base receives cPtr after AECScheduleTableStyleColumn_SWIGUpcast, while this class stores
  /// cPtr unchanged. cMemoryOwn decides whether Dispose calls delete_AECScheduleTableStyleColumn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleTableStyleColumn(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableStyleColumn_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
                

  /// <summary>
  /// A null argument yields a zero handle rather than throwing, so callers can pass a missing
  /// object straight into a CyneNix call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleTableStyleColumn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks the instance so two concurrent Dispose calls cannot both reach the delete. When the
  /// handle is already zero the native part is skipped, but base.Dispose still runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
 // The ownership flag is cleared before the delete, so a second Dispose, or one that follows an
 // exception, never deletes the same pointer twice.
 swigCMemOwn=false;
          CyneNix.delete_AECScheduleTableStyleColumn(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this block. Any member called after
        // disposal then passes a zero pointer to CyneNix.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

   /// <summary>
   /// `new` hides the base class's static cast, so the overload that runs depends on the class
   /// named at the call site. Ownership follows the transaction pattern described above.
   /// </summary>
   new public static AECScheduleTableStyleColumn cast(Teigha.Core.OdRxObject pObj) {
     Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
     IntPtr __result = CyneNix.AECScheduleTableStyleColumn_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
     Object result = null;
             if (memoryTransaction != null) {
                // Two wrappers share __result: the one added to the transaction owns it, and the
                // returned one has ownership false, so disposing the returned wrapper skips the
                // delete in this class.
                memoryTransaction.AddObject((AECScheduleTableStyleColumn)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, true));
                result = (AECScheduleTableStyleColumn) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, false);
             }
             else
                result = (AECScheduleTableStyleColumn) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, true);
     // The pending-exception check runs after the wrapper has been built. A failure reported by
     // the native call therefore surfaces as a thrown exception rather than as a returned value.
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return (AECScheduleTableStyleColumn)result;
   }

   /// <summary>
   /// The class descriptor is wrapped with ownership false and is never registered with a
   /// transaction, so disposing it here does not delete it.
   /// </summary>
   new public static Teigha.Core.OdRxClass desc() {
     Teigha.Core.OdRxClass __result = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableStyleColumn_desc(), false);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return __result;
   }

  /// <summary>
  /// Overrides the virtual slot that AECScheduleTableStyleHeaderNode opens with `new virtual`. A
  /// call through a header-node reference reaches this method, but a call through an AECImpObj
  /// reference does not.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __result = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableStyleColumn_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal with no fixed type, so the helper chooses the wrapper type from
  /// the returned pointer. The result is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject __result = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableStyleColumn_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

   /// <summary>
   /// Builds a new native column and applies the same transaction-dependent ownership split as
   /// cast.
   /// </summary>
   new public static AECScheduleTableStyleColumn createObject() {
     Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
     IntPtr __result = CyneNix.AECScheduleTableStyleColumn_createObject();
     Object result = null;
             if (memoryTransaction != null) {
                memoryTransaction.AddObject((AECScheduleTableStyleColumn)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, true));
                result = (AECScheduleTableStyleColumn) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, false);
             }
             else
                result = (AECScheduleTableStyleColumn) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleColumn), __result, true);
     if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
     return (AECScheduleTableStyleColumn)result;
   }

  public override ushort GetAECType() {
    ushort __result = CyneNix.AECScheduleTableStyleColumn_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Plain `new` with no virtual, so the version that runs is chosen by the static type of the
  /// reference.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECScheduleTableStyleColumn_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast directly to OdResult, with no check that the value names a
  /// member of that enum.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int __result = CyneNix.AECScheduleTableStyleColumn_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__result;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECScheduleTableStyleColumn_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The object id is wrapped twice when a transaction is open, as an owning copy kept by the
  /// transaction and a non-owning copy returned to the caller.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetScheduleDataFormat() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleColumn_GetScheduleDataFormat(swigCPtr);
    Object result = null;
   
    if (memoryTransaction != null) {
        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(__result, true));
        result = new Teigha.TD.OdDbObjectId(__result, false);
    }
    else
        result = new Teigha.TD.OdDbObjectId(__result, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.TD.OdDbObjectId)result;
  }

  /// <summary>
  /// The id is passed by its handle only, and getCPtr on a null id gives a zero pointer.
  /// </summary>
  public void SetScheduleDataFormat(Teigha.TD.OdDbObjectId idScheduleDataFormat) {
    CyneNix.AECScheduleTableStyleColumn_SetScheduleDataFormat(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idScheduleDataFormat));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleColumn_GetPropertySetDef(swigCPtr);
    Object result = null;
   
    if (memoryTransaction != null) {
        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(__result, true));
        result = new Teigha.TD.OdDbObjectId(__result, false);
    }
    else
        result = new Teigha.TD.OdDbObjectId(__result, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.TD.OdDbObjectId)result;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECScheduleTableStyleColumn_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed as uint in both directions. No range check happens on this side, so any
  /// bound is enforced only by the CyneNix call.
  /// </summary>
  public uint GetPropertyDefIndex() {
    uint __result = CyneNix.AECScheduleTableStyleColumn_GetPropertyDefIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetPropertyDefIndex(uint iPropertyDefIndex) {
    CyneNix.AECScheduleTableStyleColumn_SetPropertyDefIndex(swigCPtr, iPropertyDefIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMatrix() {
    bool __result = CyneNix.AECScheduleTableStyleColumn_IsMatrix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetIsMatrix(bool bIsMatrix) {
    CyneNix.AECScheduleTableStyleColumn_SetIsMatrix(swigCPtr, bIsMatrix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Carried as ushort, so values from 0 to 65535 can be passed, with no check here.
  /// </summary>
  public ushort GetMaxColumns() {
    ushort __result = CyneNix.AECScheduleTableStyleColumn_GetMaxColumns(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetMaxColumns(ushort iMaxColumns) {
    CyneNix.AECScheduleTableStyleColumn_SetMaxColumns(swigCPtr, iMaxColumns);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsTotal() {
    bool __result = CyneNix.AECScheduleTableStyleColumn_IsTotal(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetIsTotal(bool bIsTotal) {
    CyneNix.AECScheduleTableStyleColumn_SetIsTotal(swigCPtr, bIsTotal);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This GetType hides Object.GetType without being an override. A call through an object-typed
  /// reference returns the runtime System.Type, not this column type.
  /// </summary>
  public AECScheduleTableStyleColumn.Type GetType() {
    // The native int is cast straight to Type. A value such as 2, which has no named member, still
    // comes back as an unnamed Type value.
    AECScheduleTableStyleColumn.Type __result = (AECScheduleTableStyleColumn.Type)CyneNix.AECScheduleTableStyleColumn_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetType(AECScheduleTableStyleColumn.Type eType) {
    CyneNix.AECScheduleTableStyleColumn_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the existing override through the transaction pattern. CreateFormatOverride returns a
  /// wrapper in the same way, and RemoveFormatOverride takes no result, so a wrapper obtained
  /// earlier is not updated by either call.
  /// </summary>
  public AECScheduleTableCellFormatOverride GetFormatOverride() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleColumn_GetFormatOverride(swigCPtr);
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

  public AECScheduleTableCellFormatOverride CreateFormatOverride() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleColumn_CreateFormatOverride(swigCPtr);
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

  public void RemoveFormatOverride() {
    CyneNix.AECScheduleTableStyleColumn_RemoveFormatOverride(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other getters, the variant is always wrapped as owning, whether or not a
  /// transaction is open.
  /// </summary>
  public AECVariant GetExampleValue() {
    AECVariant __result = new AECVariant(CyneNix.AECScheduleTableStyleColumn_GetExampleValue(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetExampleValue(AECVariant vtExampleValue) {
    CyneNix.AECScheduleTableStyleColumn_SetExampleValue(swigCPtr, AECVariant.getCPtr(vtExampleValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetIsHidden() {
    bool __result = CyneNix.AECScheduleTableStyleColumn_GetIsHidden(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void SetIsHidden(bool bHidden) {
    CyneNix.AECScheduleTableStyleColumn_SetIsHidden(swigCPtr, bHidden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two overloads share this name: the parameterless one reads the flag through __SWIG_0, and the
  /// bool one writes it through __SWIG_1.
  /// </summary>
  public bool ApplyFormulaTotal() {
    bool __result = CyneNix.AECScheduleTableStyleColumn_ApplyFormulaTotal__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  public void ApplyFormulaTotal(bool bApply) {
    CyneNix.AECScheduleTableStyleColumn_ApplyFormulaTotal__SWIG_1(swigCPtr, bApply);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The formula property definition is wrapped through odrxCreateObjectInternalUniversal with the
  /// fixed type AECPropertyDefFormula, using the same ownership split as cast.
  /// </summary>
  public AECPropertyDefFormula GetPropertyDef() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __result = CyneNix.AECScheduleTableStyleColumn_GetPropertyDef(swigCPtr);
    Object result = null;
     if (memoryTransaction != null) {
        memoryTransaction.AddObject((AECPropertyDefFormula) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), __result, true));
        result = (AECPropertyDefFormula) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), __result, false);
     }
     else
        result = (AECPropertyDefFormula) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), __result, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECPropertyDefFormula)result;
  }

  /// <summary>
  /// Only the handle of ptrFormulaDef crosses over, so this wrapper's ownership flag stays as it
  /// was.
  /// </summary>
  public void SetPropertyDef(AECPropertyDefFormula ptrFormulaDef) {
    CyneNix.AECScheduleTableStyleColumn_SetPropertyDef(swigCPtr, AECPropertyDefFormula.getCPtr(ptrFormulaDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

   /// <summary>
   /// Static and takes a raw pointer, so it can read a class name before any wrapper exists. It
   /// hides the same-named static in the base class.
   /// </summary>
   protected static string getRealClassName(IntPtr ptr) { 
    string result = CyneNix.AECScheduleTableStyleColumn_getRealClassName(ptr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); 

      return result; } 


    /// <summary>
    /// Private to this level and shadows nothing outside it; the base class keeps its own handle
    /// set from the upcast pointer.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// The numbering skips 2, so the values are 0, 1 and 3. Casting between Type and int in GetType
    /// and SetType relies on these exact numbers.
    /// </summary>
    public enum Type {
            eNormal = 0,
            eQuantity = 1,
            eFormula = 3
    };

}

}
