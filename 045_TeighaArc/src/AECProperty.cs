/*
 * Exposes a native AEC property object: its definition index, its type, its value, an unspecified
 * flag, and DXF reading and writing. Each method passes this object's handle to a CyneNix function
 * and then rethrows any exception left pending by the native call. cast and createObject follow
 * the memory-transaction rule: an active transaction takes an owning wrapper and the caller gets a
 * non-owning one. desc, isA, queryX and GetValue wrap their results without ownership, so
 * disposing those wrappers never deletes the native object behind them. Dispose deletes the native
 * property only while this wrapper owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  using Teigha.Core;
  using Teigha.TD;

  public class AECProperty : AECImpObj {

    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECProperty(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECProperty_SWIGUpcast(cPtr), cMemoryOwn)
    {
      // The base class receives the upcast pointer; this field keeps the original one for this
      // class's own native calls.
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECProperty obj) {
      // Maps null to a zero handle, so passing a null property reaches native code as a null
      // pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero): obj.swigCPtr;
    }

    protected override void
    Dispose(bool disposing)
    {
      lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            // Cleared before the delete so a second Dispose, or one run from the base class, does
            // not free the native object again.
            swigCMemOwn = false;
            CyneNix.delete_AECProperty(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Wraps whatever pointer the native cast returns for pObj.
    /// </summary>
    public static AECProperty cast(OdRxObject pObj) {
      Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intRes = CyneNix.AECProperty_cast(OdRxObject.getCPtr(pObj));		
	  Teigha.Arc.AECProperty res = null;
      if(memoryTr != null ) {
      	// Two wrappers are built over the same pointer: the transaction keeps the owning one, and
      	// the one returned to the caller does not own it.
      	memoryTr.AddObject((Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, true));
      	res = (Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, false);
      } else {
      	res = (Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, true);
      }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return res;
    }

    public static OdRxClass desc() {
      // Built with ownership false, so disposing the returned class descriptor does not delete it.
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECProperty_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECProperty_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdRxObject queryX(OdRxClass protocolClass) {
      // odrxCreateObjectInternal picks the wrapper type; ownership false means the caller's
      // wrapper never deletes the returned protocol object.
      OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECProperty_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the same ownership split as cast, depending on whether a memory transaction is current.
    /// </summary>
    public static AECProperty createObject() {
      Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intRes = CyneNix.AECProperty_createObject();		
	  Teigha.Arc.AECProperty res = null;
      if(memoryTr != null ) {
      	memoryTr.AddObject((Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, true));
      	res = (Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, false);
      } else {
      	res = (Teigha.Arc.AECProperty)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECProperty), intRes, true);
      }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return res;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECProperty_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECProperty_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECProperty_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The native int is cast straight to OdResult without any check of its range.
      return (OdResult)ret;
    }

    public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECProperty_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetPropertyDefIndex() {
      uint ret = CyneNix.AECProperty_GetPropertyDefIndex(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index goes to native code unchecked; any range rule is enforced there, if anywhere.
    /// </summary>
    public void SetPropertyDefIndex(uint uIndex) {
      CyneNix.AECProperty_SetPropertyDefIndex(swigCPtr, uIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This hides object.GetType, so through a variable typed as object the call still returns the
    /// runtime System.Type, not this enum.
    /// </summary>
    public AECPropertyDef.Type GetType() {
      int ret = CyneNix.AECProperty_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // Any native int converts to the enum, including values that match no named member.
      return (AECPropertyDef.Type)ret;
    }

    public void SetType(AECPropertyDef.Type eType) {
      CyneNix.AECProperty_SetType(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECVariant GetValue() {
      // The AECVariant wrapper does not own the native value, so disposing it leaves the
      // property's value untouched.
      AECVariant ret = new AECVariant(CyneNix.AECProperty_GetValue(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetValue(AECVariant vtValue) {
      // Only the handle of vtValue is passed; the native side decides how the value is stored.
      CyneNix.AECProperty_SetValue(swigCPtr, AECVariant.getCPtr(vtValue));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool isUnspecified() {
      bool ret = CyneNix.AECProperty_isUnspecified(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setUnspecified(bool bUnspec) {
      CyneNix.AECProperty_setUnspecified(swigCPtr, bUnspec);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and takes a raw pointer, so the native class name can be looked up before any wrapper
    /// exists.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string res = CyneNix.AECProperty_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return res;
    }
  }
}
