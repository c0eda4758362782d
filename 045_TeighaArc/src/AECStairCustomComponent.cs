/*
 * Exposes a native AECStairCustomComponent to managed code. Through it, callers can create or cast
 * one, read and write its fields through a DXF filer, and fetch its baseline as an
 * AECGePolyline2d. The wrapper keeps the derived-type handle while its base keeps an upcast
 * handle. Each method forwards the handle to a CyneNix function and rethrows any exception the
 * native side left pending. Wherever a new wrapper is returned, ownership is split with the
 * current memory transaction when one exists, so exactly one wrapper deletes the native object on
 * Dispose.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStairCustomComponent : AECStairComponent {
    /// <summary>
    /// Native pointer as this derived type, separate from the upcast pointer given to the base
    /// constructor.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// When cMemoryOwn is true, Dispose of this wrapper deletes the native component.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStairCustomComponent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCustomComponent_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStairCustomComponent obj) {
      // Null becomes a zero handle, so native code sees a null pointer instead of a managed
      // exception being thrown.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Clearing the ownership flag before deleting and zeroing the handle afterwards makes a
      // repeated Dispose a no-op for this level. Base.Dispose still runs to release the upcast
      // handle.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECStairCustomComponent(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    static public new AECStairCustomComponent cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStairCustomComponent ret = null;
      // An active transaction receives the owning wrapper, and the caller gets a non-owning one,
      // so disposing the result leaves the native object alive. With no transaction, the caller
      // owns it.
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, true) as AECStairCustomComponent);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, false) as AECStairCustomComponent;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, true) as AECStairCustomComponent;
      }
      // Errors recorded by the native call surface here as a managed exception, thrown after the
      // wrappers have been built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static public Teigha.Core.OdRxClass desc() {
      // Wrapped without ownership: the descriptor is never deleted through the returned object.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCustomComponent_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCustomComponent_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Non-owning and untyped: the helper chooses the wrapper type for the native protocol
      // object.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCustomComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static public AECStairCustomComponent createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomComponent_createObject();
      AECStairCustomComponent ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, true) as AECStairCustomComponent);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, false) as AECStairCustomComponent;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCustomComponent), cPtr, true) as AECStairCustomComponent;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public ushort GetAECType() {
      ushort ret = CyneNix.AECStairCustomComponent_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStairCustomComponent_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    override public Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native int status is cast straight to OdResult.
      int ret = CyneNix.AECStairCustomComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    override public void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStairCustomComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The baseline wrapper is built without a fixed type and then converted with as. If the helper
    /// produces any type other than AECGePolyline2d, the result is null instead of an exception,
    /// including the transaction's copy. Ownership follows the same transaction split as cast.
    /// </summary>
    public AECGePolyline2d GetBaseline() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCustomComponent_GetBaseline(swigCPtr);
      AECGePolyline2d ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGePolyline2d);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGePolyline2d;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGePolyline2d;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static protected string getRealClassName(IntPtr ptr) {
      // Reads the native class name from a raw pointer without needing a wrapper.
      string ret = CyneNix.AECStairCustomComponent_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
