/*
 * Wraps a native member node id holding a ushort node index and a relative-to-start flag, and
 * reads or writes both through CyneNix calls. Instances come from createObject, from cast on an
 * existing OdRx object, or from AECSMemberNodeComponent.GetNodeId. Each call rethrows any error
 * the native side left pending. The factory methods use the current MemoryTransaction to decide
 * whether the caller or the transaction holds the owning wrapper.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECSMemberNodeId : AECImpObj {
      /// <summary>
      /// Derived-type native pointer; the base class gets the upcast one. The HandleRef ties it to
      /// this wrapper, so the wrapper stays alive during native calls.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private Object locker = new Object();
      /// <summary>
      /// cMemoryOwn decides whether Dispose deletes the native object; the base constructor
      /// receives the upcast pointer.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECSMemberNodeId(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberNodeId_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper maps to a zero handle rather than an exception, so native code receives a
      /// null pointer.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSMemberNodeId obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Clearing swigCMemOwn before the delete and zeroing the handle after it make repeat calls
      /// do nothing to the native object, while base.Dispose still runs each time.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECSMemberNodeId(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// With a transaction open, the owning wrapper is added to it and the caller gets a
      /// non-owning wrapper for the same pointer. Without one, the caller's wrapper owns the
      /// pointer and must be disposed.
      /// </summary>
      public static AECSMemberNodeId cast(Teigha.Core.OdRxObject pObj) {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeId_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECSMemberNodeId ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, true));
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, false);
          }
          else
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, true);
          // Rethrows a native error only after both wrappers have been built.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// The descriptor wrapper is created with cMemoryOwn false, so disposing it never deletes the
      /// native class.
      /// </summary>
      public static Teigha.Core.OdRxClass desc() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeId_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      public virtual Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeId_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// The untyped factory picks the wrapper type for the extension found, and the result does
      /// not own it.
      /// </summary>
      public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberNodeId_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Same ownership split as cast: the transaction holds the owning wrapper when one is open,
      /// otherwise the caller does.
      /// </summary>
      public static AECSMemberNodeId createObject() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeId_createObject();
          AECSMemberNodeId ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, true));
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, false);
          }
          else
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeId), ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      public virtual ushort GetAECType() {
        ushort ret = CyneNix.AECSMemberNodeId_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void referenceModule() {
        CyneNix.AECSMemberNodeId_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The status int is cast to OdResult without checking that it names a defined value.
      /// </summary>
      public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECSMemberNodeId_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECSMemberNodeId_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public bool IsRelativeToStart() {
        bool ret = CyneNix.AECSMemberNodeId_IsRelativeToStart(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void SetIsRelativeToStart(bool bToStart) {
        CyneNix.AECSMemberNodeId_SetIsRelativeToStart(swigCPtr, bToStart);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The index is a ushort, so it lies in 0 to 65535. SetNodeIndex takes the same range, and an
      /// int value must be narrowed by the caller before the call.
      /// </summary>
      public ushort GetNodeIndex() {
        ushort ret = CyneNix.AECSMemberNodeId_GetNodeIndex(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void SetNodeIndex(ushort iIndex) {
        CyneNix.AECSMemberNodeId_SetNodeIndex(swigCPtr, iIndex);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Static and taking a raw pointer, so the native class name can be read without a wrapper
      /// instance.
      /// </summary>
      protected static string getRealClassName(IntPtr ptr)
      {
        string ret = CyneNix.AECSMemberNodeId_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
