/*
 * Wraps a native schedule-table cell format override so managed code can read and set which cell
 * format properties it overrides, stream it through DXF filers, and query its runtime class. Each
 * instance keeps its own native pointer in swigCPtr, while the base class gets the pointer
 * converted by the upcast call. Every member passes swigCPtr to a CyneNix entry point and then
 * rethrows any exception CyneNix has left pending. Instances come from createObject or cast, which
 * choose wrapper ownership by whether a memory transaction is current. Dispose deletes the native
 * object only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

    public class AECScheduleTableCellFormatOverride : AECScheduleTableCellFormat {
        private HandleRef swigCPtr;
        private System.Object locker = new System.Object();
        /// <summary>
        /// Takes the raw native pointer for this type. The base constructor receives the pointer
        /// returned by AECScheduleTableCellFormatOverride_SWIGUpcast, and this class keeps the
        /// unconverted one, so each level holds its own handle. cMemoryOwn decides whether Dispose
        /// may delete the native object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECScheduleTableCellFormatOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableCellFormatOverride_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns the handle that native calls receive. A null wrapper yields a zero handle
        /// instead of throwing, which is how a null argument reaches native code.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECScheduleTableCellFormatOverride obj) {
          return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }



        /// <summary>
        /// Runs under a lock on this instance so two threads cannot both delete. The native delete
        /// happens only when the handle is nonzero and this wrapper owns the memory. The ownership
        /// flag is cleared first and the handle is reset to zero afterwards, so a second Dispose
        /// goes straight to base.Dispose.
        /// </summary>
        protected
         override void Dispose(bool disposing)
        {
          lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECScheduleTableCellFormatOverride(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
     }





    /// <summary>
    /// Converts any OdRxObject to this type through native code, passing a zero handle when pObj is
    /// null. With a current memory transaction, an owning wrapper is added to the transaction and a
    /// second, non-owning wrapper over the same pointer is returned, so ownership rests with the
    /// transaction's copy. With no transaction, the returned wrapper owns the object. The
    /// pending-exception check runs only after the wrapper is built.
    /// </summary>
    public static new AECScheduleTableCellFormatOverride cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECScheduleTableCellFormatOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECScheduleTableCellFormatOverride x = null;
        if (mt != null) {
            mt.AddObject(x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, true));
            x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, false);
        }
        else x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return x;
    }

    /// <summary>
    /// Returns the class description for the type itself and needs no instance. The wrapper is
    /// built with ownership false.
    /// </summary>
    public static new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableCellFormatOverride_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Asks the object behind swigCPtr for its runtime class, unlike desc, which needs no instance.
    /// The result is wrapped as non-owning.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECScheduleTableCellFormatOverride_isA(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    /// Passes the protocol class handle, which is zero when protocolClass is null. The result is
    /// wrapped through odrxCreateObjectInternal with no type argument and ownership false, so
    /// callers receive it typed only as OdRxObject.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableCellFormatOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native object and wraps it under the same rule as cast. With a transaction,
    /// the owning wrapper is registered there and a non-owning one is returned; otherwise the
    /// single returned wrapper owns it.
    /// </summary>
    public static new AECScheduleTableCellFormatOverride createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECScheduleTableCellFormatOverride_createObject();
        AECScheduleTableCellFormatOverride x = null;
        if (mt != null) {
            mt.AddObject(x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, true));
            x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, false);
        }
        else x = (AECScheduleTableCellFormatOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableCellFormatOverride), ret, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return x;
    }

    /// <summary>
    /// Passes the native type code back as a ushort without change.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECScheduleTableCellFormatOverride_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECScheduleTableCellFormatOverride_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads this object's fields from the filer. The native int status is cast directly to
    /// OdResult, so callers must check it, because only a pending native exception becomes a throw.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECScheduleTableCellFormatOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Writes the fields to the filer and returns no status, so a failure surfaces only if native
    /// code leaves an exception pending.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECScheduleTableCellFormatOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each Is/SetIsOverride pair below reads or writes one boolean flag on the native object. The
    /// getter and setter call separate CyneNix entry points and share no managed state.
    /// </summary>
    public bool IsOverrideTextStyle() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideTextStyle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideTextStyle(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideTextStyle(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideJustification() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideJustification(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideJustification(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideJustification(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideTextHeight() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideTextHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideTextHeight(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideTextHeight(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideTextGap() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideTextGap(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideTextGap(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideTextGap(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideFixedCellWidth() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideFixedCellWidth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideFixedCellWidth(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideFixedCellWidth(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideOrientation() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_IsOverrideOrientation(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsOverrideOrientation(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_SetIsOverrideOrientation(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This name is overloaded rather than split into Is and Set. The parameterless form reads the
    /// flag, and the bool form writes it, each bound to its own native entry point.
    /// </summary>
    public bool OverrideMatrixSymbolType() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_OverrideMatrixSymbolType__SWIG_0(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void OverrideMatrixSymbolType(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_OverrideMatrixSymbolType__SWIG_1(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Same read/write overload pattern as OverrideMatrixSymbolType.
    /// </summary>
    public bool OverrideUseMatrixForTrueFalse() {
      bool ret = CyneNix.AECScheduleTableCellFormatOverride_OverrideUseMatrixForTrueFalse__SWIG_0(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void OverrideUseMatrixForTrueFalse(bool bOverride) {
      CyneNix.AECScheduleTableCellFormatOverride_OverrideUseMatrixForTrueFalse__SWIG_1(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hands the native object the handle of pDefaultFormat. A null argument goes through as a zero
    /// handle rather than being rejected here.
    /// </summary>
    public void SetDefault(AECScheduleTableCellFormat pDefaultFormat) {
      CyneNix.AECScheduleTableCellFormatOverride_SetDefault(swigCPtr, AECScheduleTableCellFormat.getCPtr(pDefaultFormat));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer instead of an instance, so it can name the native class behind a pointer
    /// before any wrapper exists. The new modifier hides the base version for this type.
    /// </summary>
    protected static new string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECScheduleTableCellFormatOverride_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }


  }

}
