/*
 * Wraps a native slab style component position object, the one reached from
 * AECSlabStyleComp.GetPosition. Each call forwards swigCPtr to a CyneNix entry point and then
 * rethrows any pending native exception. GetThickness and GetThicknessOffset return
 * AECSlabStyleCompInstanceBasedValue wrappers under the same ownership rule as cast and
 * createObject: the current memory transaction owns the native object when one is open, otherwise
 * the returned wrapper does. Dispose deletes the native object only for an owning wrapper, then
 * zeroes the handle so repeat calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
  public class AECSlabStyleCompPos : AECImpObj {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECSlabStyleCompPos(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabStyleCompPos_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Handle used by every instance call. It becomes zero after Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSlabStyleCompPos obj) {
      // Null maps to a zero handle, so native code sees a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // A wrapper created with cMemoryOwn false, such as the result of GetPosition inside a
          // transaction, skips the delete and only clears its handle.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSlabStyleCompPos(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static AECSlabStyleCompPos cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleCompPos_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECSlabStyleCompPos result = null;
      // When a transaction is current, it keeps the owning wrapper and the caller gets a
      // non-owning one over the same pointer. Otherwise the caller's wrapper owns the object.
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, true));
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, false);
      }
      else {
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, true);
      }
      // Checked after wrapping, so an owning wrapper may already sit in the transaction when this
      // throws.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleCompPos_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The returned descriptor wrapper does not own the native descriptor.
    /// </summary>
    public virtual Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleCompPos_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The helper picks the wrapper type for the returned object, which is not owned.
    /// </summary>
    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSlabStyleCompPos_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECSlabStyleCompPos createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleCompPos_createObject();
      AECSlabStyleCompPos result = null;
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, true));
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, false);
      }
      else {
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleCompPos), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public virtual UInt16 GetAECType() {
      UInt16 ret = CyneNix.AECSlabStyleCompPos_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECSlabStyleCompPos_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status is returned as OdResult rather than thrown.
    /// </summary>
    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSlabStyleCompPos_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECSlabStyleCompPos_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECSlabStyleCompInstanceBasedValue GetThickness() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The helper picks the wrapper type, and the result is then cast. The cast throws
      // InvalidCastException if the wrapper is not AECSlabStyleCompInstanceBasedValue.
      IntPtr ret = CyneNix.AECSlabStyleCompPos_GetThickness(swigCPtr);
      AECSlabStyleCompInstanceBasedValue result = null;
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same path and transaction ownership rule as GetThickness. Each call yields its own wrapper,
    /// which is disposed on its own.
    /// </summary>
    public AECSlabStyleCompInstanceBasedValue GetThicknessOffset() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleCompPos_GetThicknessOffset(swigCPtr);
      AECSlabStyleCompInstanceBasedValue result = null;
      if (tr != null) {
        tr.AddObject((AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECSlabStyleCompInstanceBasedValue)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static with a raw pointer, so it can be called without a wrapper.
      string ret = CyneNix.AECSlabStyleCompPos_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
