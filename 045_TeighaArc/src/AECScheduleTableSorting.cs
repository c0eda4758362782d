/*
 * Wraps a native schedule table sorting object, exposing sort settings such as the property set
 * definition, order, and group and subtotal headers. The wrapper keeps its own native pointer
 * while its base AECImpObj gets the upcast one. Each member forwards swigCPtr to a CyneNix entry
 * point and rethrows any pending native exception before returning. Objects enter through
 * createObject or cast, whose wrapper ownership depends on whether a memory transaction is
 * current. Dispose deletes the native object only for an owning wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

    public class AECScheduleTableSorting : AECImpObj {
    private HandleRef swigCPtr;
    private System.Object locker = new System.Object();
    /// <summary>
    /// Keeps the unconverted pointer for this class's own calls and hands the upcast pointer to
    /// AECImpObj. cMemoryOwn later decides whether Dispose deletes.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECScheduleTableSorting(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableSorting_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so methods taking an AECScheduleTableSorting pass null
    /// to native code as zero.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECScheduleTableSorting obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }



    /// <summary>
    /// Locks this instance, deletes only if the handle is nonzero and owned, clears the ownership
    /// flag before the delete, and zeroes the handle afterwards. A repeated Dispose therefore only
    /// reaches base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECScheduleTableSorting(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }





    /// <summary>
    /// Follows the same transaction rule as createObject: an owning wrapper goes to the current
    /// transaction and a non-owning one is returned, or the returned wrapper owns the object when
    /// no transaction exists.
    /// </summary>
    public static AECScheduleTableSorting cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECScheduleTableSorting_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECScheduleTableSorting x = null;
        if (mt != null) {
            mt.AddObject(x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, true));
            x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, false);
        }
        else x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return x;
    }

    /// <summary>
    /// Gives the type's class description without needing an instance, wrapped as non-owning.
    /// </summary>
    public static new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableSorting_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Declared new virtual rather than override, so it hides the base isA. A call made through an
    /// AECImpObj reference does not reach this method.
    /// </summary>
    public new virtual Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableSorting_isA(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Wraps the native result as a non-owning OdRxObject. A null protocolClass is sent as a zero
    /// handle.
    /// </summary>
    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableSorting_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Makes a fresh native object. With a current transaction, the transaction receives the owning
    /// wrapper and the caller gets a non-owning one; without one, the caller's wrapper owns it.
    /// </summary>
    public static new AECScheduleTableSorting createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECScheduleTableSorting_createObject();
        AECScheduleTableSorting x = null;
        if (mt != null) {
            mt.AddObject(x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, true));
            x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, false);
        }
        else x = (AECScheduleTableSorting)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableSorting), ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return x;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECScheduleTableSorting_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECScheduleTableSorting_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int status is cast straight to OdResult, so an error status is returned rather
    /// than thrown unless native code also left an exception pending.
    /// </summary>
    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECScheduleTableSorting_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECScheduleTableSorting_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps the returned id as an OdDbObjectId under the same transaction rule as createObject.
    /// The owning copy is added to a current transaction and a non-owning copy is returned; with no
    /// transaction, the returned copy owns it.
    /// </summary>
    public Teigha.TD.OdDbObjectId GetPropertySetDef() {
        Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECScheduleTableSorting_GetPropertySetDef(swigCPtr);
        Teigha.TD.OdDbObjectId x = null;
        if (mt != null) {
            mt.AddObject(x = new Teigha.TD.OdDbObjectId(ret, true));
            x = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else x = new Teigha.TD.OdDbObjectId(ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return x;
    }

    /// <summary>
    /// A null idPropSetDef is passed as a zero handle.
    /// </summary>
    public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropSetDef) {
      CyneNix.AECScheduleTableSorting_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropSetDef));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetPropertyDefIndex() {
      uint ret = CyneNix.AECScheduleTableSorting_GetPropertyDefIndex(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The int from native code is cast without a range check, so any value other than 1 or 2 comes
    /// back as an Order that names no member.
    /// </summary>
    public AECScheduleTableSorting.Order GetOrder() {
      int ret = CyneNix.AECScheduleTableSorting_GetOrder(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (AECScheduleTableSorting.Order)ret;
    }

    /// <summary>
    /// Sends the enum as its int value, for example eDescending as 2.
    /// </summary>
    public void SetOrder(AECScheduleTableSorting.Order order) {
      CyneNix.AECScheduleTableSorting_SetOrder(swigCPtr, (int)order);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The Use flag and the header text are stored through separate calls. Setting the text does
    /// not change the flag.
    /// </summary>
    public bool UseGroupHeader() {
      bool ret = CyneNix.AECScheduleTableSorting_UseGroupHeader(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetUseGroupHeader(bool bUse) {
      CyneNix.AECScheduleTableSorting_SetUseGroupHeader(swigCPtr, bUse);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetGroupHeader() {
      string ret = CyneNix.AECScheduleTableSorting_GetGroupHeader(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetGroupHeader(string header) {
      CyneNix.AECScheduleTableSorting_SetGroupHeader(swigCPtr, header);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool UseSubtotalHeader() {
      bool ret = CyneNix.AECScheduleTableSorting_UseSubtotalHeader(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetUseSubtotalHeader(bool bUse) {
      CyneNix.AECScheduleTableSorting_SetUseSubtotalHeader(swigCPtr, bUse);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetSubtotalHeader() {
      string ret = CyneNix.AECScheduleTableSorting_GetSubtotalHeader(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSubtotalHeader(string header) {
      CyneNix.AECScheduleTableSorting_SetSubtotalHeader(swigCPtr, header);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Read-only here; it returns the native value directly.
    /// </summary>
    public bool Group() {
      bool ret = CyneNix.AECScheduleTableSorting_Group(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool DisplaySubtotalsForGroup() {
      bool ret = CyneNix.AECScheduleTableSorting_DisplaySubtotalsForGroup(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool FormulaColumn() {
      bool ret = CyneNix.AECScheduleTableSorting_FormulaColumn(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFormulaColumn(bool bVal) {
      CyneNix.AECScheduleTableSorting_SetFormulaColumn(swigCPtr, bVal);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static new string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECScheduleTableSorting_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to Group and adds no logic of its own.
    /// </summary>
    public bool vb_Group() {
    return Group();
  }





  /// <summary>
  /// Values start at 1, so default(Order), which is 0, names no member.
  /// </summary>
  public enum Order {
    eAscending = 1,
    eDescending = 2
  }

}

}
