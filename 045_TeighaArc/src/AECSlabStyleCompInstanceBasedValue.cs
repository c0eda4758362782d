/*
 * Wraps a native instance-based value used for slab style component values, such as the thickness
 * and thickness offset returned by AECSlabStyleCompPos. It follows the same pattern as the other
 * wrappers here: a handle forwarded to CyneNix on each call, a pending-exception check after each
 * call, ownership handed to the current memory transaction when one is open, and deletion on
 * Dispose only when owned. Its isA, queryX, GetAECType and DXF methods override the
 * AECInstanceBasedValue versions. Calls made through the base type therefore reach this class's
 * native entry points.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
  public class AECSlabStyleCompInstanceBasedValue : AECInstanceBasedValue {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECSlabStyleCompInstanceBasedValue(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabStyleCompInstanceBasedValue_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    private HandleRef swigCPtr;
    private object locker = new object();
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSlabStyleCompInstanceBasedValue obj) {
      // A null argument yields a zero handle rather than an exception.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock (this) {
        // Runs once per wrapper because the handle is zeroed afterwards. A non-owning wrapper,
        // such as one returned while a transaction is open, only drops its handle.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSlabStyleCompInstanceBasedValue(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static AECSlabStyleCompInstanceBasedValue cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleCompInstanceBasedValue_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECSlabStyleCompInstanceBasedValue result = null;
      // Example: with a transaction open, the transaction gets an owning wrapper and the caller a
      // non-owning one over the same pointer. With none, the caller's wrapper owns the object and
      // must be disposed to delete it.
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, true));
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, false);
      }
      else {
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleCompInstanceBasedValue_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Overriding isA makes a reference typed as AECInstanceBasedValue report this class's
    /// descriptor.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleCompInstanceBasedValue_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSlabStyleCompInstanceBasedValue_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECSlabStyleCompInstanceBasedValue createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleCompInstanceBasedValue_createObject();
      AECSlabStyleCompInstanceBasedValue result = null;
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, true));
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, false);
      }
      else {
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompInstanceBasedValue), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Because this is an override, the type code comes from this class's native entry point even
    /// when called through the base type.
    /// </summary>
    public override UInt16 GetAECType() {
      UInt16 ret = CyneNix.AECSlabStyleCompInstanceBasedValue_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECSlabStyleCompInstanceBasedValue_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads this object's fields through the filer and returns the native status. Only a pending
    /// native exception is thrown.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSlabStyleCompInstanceBasedValue_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Writes through the same filer wrapper. No status is returned, so a failure surfaces only as
    /// a pending exception.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECSlabStyleCompInstanceBasedValue_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static with a raw pointer, so no instance of this class is needed to call it.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECSlabStyleCompInstanceBasedValue_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
