/*
 * Wraps a native slab style component object for .NET: each instance holds a handle to the native
 * object. Every call forwards that handle to a CyneNix entry point and then rethrows any exception
 * the native side left pending. The factory methods (cast, createObject) and the getters that
 * return objects all decide who owns the native memory the same way: the current memory
 * transaction when one is open, otherwise the returned wrapper. Dispose deletes the native object
 * only when this wrapper owns it. GetPosition leads on to an AECSlabStyleCompPos, which in turn
 * exposes the thickness values.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
  public class AECSlabStyleComp : AECImpObj {
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECSlabStyleComp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSlabStyleComp_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Handle passed to every CyneNix call on this instance. Dispose zeroes it, and after that it
    /// no longer refers to a native object.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSlabStyleComp obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // failing here with a NullReferenceException.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock (this) {
        // Zeroing swigCPtr below makes a second Dispose skip this block, so the native object is
        // deleted at most once.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so this wrapper already counts as
            // released while the delete runs.
            swigCMemOwn = false;
            CyneNix.delete_AECSlabStyleComp(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Base cleanup runs whether or not this wrapper owned, or still held, a native object.
        base.Dispose(disposing);
      }
    }

    public static AECSlabStyleComp cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleComp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECSlabStyleComp result = null;
      // With a transaction open, two wrappers share one native pointer. The one handed to the
      // transaction owns it and the returned one does not, so disposing the result leaves the
      // native object alive. Without a transaction, the caller's wrapper owns it.
      if (tr != null) {
        tr.AddObject((AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, true));
        result = (AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, false);
      }
      else {
        result = (AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, true);
      }
      // The pending-exception check comes after wrapping. On a native error, the transaction may
      // therefore already hold an owning wrapper when the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing it never deletes the
      // native descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleComp_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSlabStyleComp_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Unlike desc, the wrapper type here is left to the helper rather than fixed to a named
      // class, and the result is not owned.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSlabStyleComp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECSlabStyleComp createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleComp_createObject();
      AECSlabStyleComp result = null;
      if (tr != null) {
        tr.AddObject((AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, true));
        result = (AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, false);
      }
      else {
        result = (AECSlabStyleComp)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSlabStyleComp), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public virtual UInt16 GetAECType() {
      UInt16 ret = CyneNix.AECSlabStyleComp_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECSlabStyleComp_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status code is converted to OdResult. Callers must inspect it, since only a
    /// pending native exception is thrown.
    /// </summary>
    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSlabStyleComp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECSlabStyleComp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public UInt16 GetIndex() {
      UInt16 ret = CyneNix.AECSlabStyleComp_GetIndex(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetName() {
      string ret = CyneNix.AECSlabStyleComp_GetName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetName(string strName) {
      CyneNix.AECSlabStyleComp_SetName(swigCPtr, strName);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns an object id under the same ownership rule as createObject: the current transaction
    /// owns it if one is open, otherwise the returned id does.
    /// </summary>
    public Teigha.TD.OdDbObjectId GetMaterial() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleComp_GetMaterial(swigCPtr);
      Teigha.TD.OdDbObjectId result = null;
      if (tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        result = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else {
        result = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public void SetMaterial(Teigha.TD.OdDbObjectId idMaterial) {
      CyneNix.AECSlabStyleComp_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaterial));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECSlabStyleCompPos GetPosition() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSlabStyleComp_GetPosition(swigCPtr);
      AECSlabStyleCompPos result = null;
      if (tr != null) {
        // The untyped helper result is cast to AECSlabStyleCompPos. The explicit cast throws
        // InvalidCastException if the helper yields another wrapper type.
        tr.AddObject((AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECSlabStyleCompPos)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static and given a raw pointer, so it can be called with no wrapper instance.
      string ret = CyneNix.AECSlabStyleComp_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
