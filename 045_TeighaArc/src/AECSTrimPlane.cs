/*
 * Wraps a native trim-plane object for managed callers. Each public method passes its handle to a
 * matching CyneNix function and then rethrows any error the native side left pending. Instances
 * come from the constructor, from cast or from createObject. The last two give ownership either to
 * the current memory transaction or to the returned wrapper. The plane and an Origin value are
 * read and written through paired Get and Set calls, and dxfInFields and dxfOutFields move the
 * object's fields through a DXF filer.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECSTrimPlane : AECImpObj {
    /// <summary>
    /// Handle to the native object, typed as this class, while the base class holds the upcast
    /// pointer. It is built with this wrapper as its owner, so the wrapper stays reachable while a
    /// native call that uses the handle runs.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECSTrimPlane(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSTrimPlane_SWIGUpcast(cPtr), cMemoryOwn) {
     
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSTrimPlane obj) {
      // A null wrapper gives a zero handle, so the native function receives a null pointer and no
      // managed exception is thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this)
      {
        // The flag is cleared before the delete and the handle is zeroed afterwards, so a second
        // Dispose skips straight to the base call and the native object is deleted at most once. A
        // wrapper that never owned the object only drops its handle.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSTrimPlane(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public new static AECSTrimPlane cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECSTrimPlane_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECSTrimPlane ret = null;
      // When a transaction is open, an owning wrapper is registered with it and a separate
      // non-owning wrapper is returned, so the transaction decides when the native object is
      // released. With no transaction, the returned wrapper owns the object.
      if (memTr != null)
      {
        memTr.AddObject((AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, true));
        ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, false);
      }
      else
      {
        ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, true);
      }

      // By the time a pending native error is rethrown here, the wrapper has already been built,
      // and under a transaction it has already been registered.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSTrimPlane_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared new virtual, so a call made through a base-class reference runs the base version
    /// rather than this one. The same holds for queryX, GetAECType, dxfInFields and dxfOutFields.
    /// </summary>
    public new virtual Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSTrimPlane_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSTrimPlane_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static AECSTrimPlane createObject() {
      Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECSTrimPlane_createObject();
      AECSTrimPlane ret = null;
      if (memTr != null)
      {
        memTr.AddObject((AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, true));
        ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, false);
      }
      else
      {
        ret = (AECSTrimPlane)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSTrimPlane), cPtr, true);
      }

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new virtual ushort GetAECType() {
      ushort ret = CyneNix.AECSTrimPlane_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECSTrimPlane_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public new virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECSTrimPlane_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public new virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECSTrimPlane_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.Core.OdGePlane GetPlane() {
      // The plane wrapper is marked non-owning, so disposing it does not delete the native plane
      // it refers to.
      Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.AECSTrimPlane_GetPlane(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetPlane(Teigha.Core.OdGePlane pPlane) {
      CyneNix.AECSTrimPlane_SetPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(pPlane));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECSTrimPlane.Origin GetOrigin() {
      // The native int is cast straight to Origin, and C# does not check the cast. A value other
      // than 1 or 2, such as 3, comes back as an unnamed Origin value rather than as an error.
      AECSTrimPlane.Origin ret = (AECSTrimPlane.Origin)CyneNix.AECSTrimPlane_GetOrigin(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOrigin(AECSTrimPlane.Origin eOrigin) {
      CyneNix.AECSTrimPlane_SetOrigin(swigCPtr, (int)eOrigin);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public enum Origin {
      eStart = 1,
      eEnd = 2
    }

    protected new static string getRealClassName(IntPtr ptr)
    {
        string ret = CyneNix.AECSTrimPlane_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

  }

}
