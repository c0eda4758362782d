/*
 * Wraps a native member node component so managed code can read and change its node shape id,
 * scale, rotation, 2D offset, mirror flag and node id, and ask for its final profile. Each call
 * passes the stored native pointer to a matching CyneNix function, then rethrows any error the
 * native side left pending. Methods that hand back owned objects check the current
 * MemoryTransaction. With one open, an owning wrapper is registered there and the caller gets a
 * non-owning one for the same pointer. Without one, the caller's wrapper owns the native object
 * and must be disposed to free it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECSMemberNodeComponent : AECImpObj {
      /// <summary>
      /// Pointer to the native object as this derived type; the base class receives the upcast
      /// pointer separately. The HandleRef is tied to this instance, so the wrapper cannot be
      /// collected while a native call that uses it is still running.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private Object locker = new Object();
      /// <summary>
      /// cMemoryOwn says whether this wrapper deletes the native object when disposed. The pointer
      /// is upcast before it goes to the base constructor, because the base class expects a pointer
      /// to its own native type.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECSMemberNodeComponent(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberNodeComponent_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper maps to a zero handle rather than an exception, so passing null to any
      /// method taking this type sends a null pointer to native code.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSMemberNodeComponent obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Deletes the native object only when this wrapper owns it. The owning flag is cleared
      /// before the delete and the handle is zeroed after it, so a second call finds a zero handle
      /// and deletes nothing. A non-owning wrapper just drops its pointer, and base.Dispose runs
      /// whether or not a pointer was held.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECSMemberNodeComponent(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Asks native code to cast pObj to this type and wraps the result; a null pObj is sent as a
      /// zero handle. With a transaction open, two wrappers share the pointer: the owning one goes
      /// into the transaction, and the caller gets one with cMemoryOwn false, so disposing it
      /// leaves the native object alone.
      /// </summary>
      public static AECSMemberNodeComponent cast(Teigha.Core.OdRxObject pObj) {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECSMemberNodeComponent ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, true));
              ret = (AECSMemberNodeComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, false);
          }
          else
              ret = (AECSMemberNodeComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, true);
          // Native errors are not thrown across the boundary; they are stored and rethrown here
          // once the call has returned, so the caller gets the exception instead of ret.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Returns the class descriptor for this type, wrapped without ownership, so disposing the
      /// result never deletes the native descriptor.
      /// </summary>
      public static Teigha.Core.OdRxClass desc() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeComponent_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Asks the instance rather than the type, so the answer comes from the native object this
      /// wrapper points at.
      /// </summary>
      public virtual Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeComponent_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// The untyped factory chooses the wrapper type for the protocol extension found for
      /// protocolClass, and the result does not own its native object.
      /// </summary>
      public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberNodeComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Creates a new native object and applies the same ownership split as cast, so outside a
      /// transaction the caller must dispose the result to free it.
      /// </summary>
      public static AECSMemberNodeComponent createObject() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeComponent_createObject();
          AECSMemberNodeComponent ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, true));
              ret = (AECSMemberNodeComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, false);
          }
          else
              ret = (AECSMemberNodeComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeComponent), ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      public virtual ushort GetAECType() {
        ushort ret = CyneNix.AECSMemberNodeComponent_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void referenceModule() {
        CyneNix.AECSMemberNodeComponent_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native int status is cast straight to OdResult without a range check, so an unknown
      /// code comes back as an unnamed enum value.
      /// </summary>
      public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECSMemberNodeComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECSMemberNodeComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Uses the untyped factory and then casts, so a native object of another type throws
      /// InvalidCastException here. Ownership follows the same transaction rule as cast.
      /// </summary>
      public AECSMemberNodeId GetNodeId() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeComponent_GetNodeId(swigCPtr);
          AECSMemberNodeId ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
          }
          else
              ret = (AECSMemberNodeId)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// The id wrapper is built directly instead of through the factory, but keeps the same split:
      /// with a transaction open, an owning copy is registered there; otherwise the caller's copy
      /// owns the id.
      /// </summary>
      public Teigha.TD.OdDbObjectId GetNodeShape() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeComponent_GetNodeShape(swigCPtr);
          Teigha.TD.OdDbObjectId ret = null;
          if (mt != null)
          {
              mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
              ret = new Teigha.TD.OdDbObjectId(ptr, false);
          }
          else
              ret = new Teigha.TD.OdDbObjectId(ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// A null idNodeShape is sent as a zero handle.
      /// </summary>
      public void SetNodeShape(Teigha.TD.OdDbObjectId idNodeShape) {
        CyneNix.AECSMemberNodeComponent_SetNodeShape(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idNodeShape));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetScale() {
        double ret = CyneNix.AECSMemberNodeComponent_GetScale(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void SetScale(double dScale) {
        CyneNix.AECSMemberNodeComponent_SetScale(swigCPtr, dScale);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetRotation() {
        double ret = CyneNix.AECSMemberNodeComponent_GetRotation(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void SetRotation(double dRotation) {
        CyneNix.AECSMemberNodeComponent_SetRotation(swigCPtr, dRotation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The vector wrapper is created with cMemoryOwn false and is not registered with any
      /// transaction, so disposing it never frees the native vector.
      /// </summary>
      public Teigha.Core.OdGeVector2d GetOffset() {
          Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(CyneNix.AECSMemberNodeComponent_GetOffset(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      public void SetOffset(Teigha.Core.OdGeVector2d vOffset) {
          // Only the raw handle is passed, so the managed vector gets no keep-alive from the
          // HandleRef; vOffset is kept referenced explicitly until the call returns.
          CyneNix.AECSMemberNodeComponent_SetOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
          GC.KeepAlive(vOffset);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public bool IsMirror() {
        bool ret = CyneNix.AECSMemberNodeComponent_IsMirror(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void SetIsMirror(bool bMirror) {
        CyneNix.AECSMemberNodeComponent_SetIsMirror(swigCPtr, bMirror);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The enum is passed as its int value and rResult as a handle, so the caller supplies the
      /// Profile2D and reads any result from it afterwards. The returned bool is whatever the
      /// native call reports.
      /// </summary>
      public bool GetFinalProfile(MemberDetalization eDetalisation, Teigha.FacetModeler.Profile2D rResult) {
        bool ret = CyneNix.AECSMemberNodeComponent_GetFinalProfile(swigCPtr, (int)eDetalisation, Teigha.FacetModeler.Profile2D.getCPtr(rResult));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Static and taking a raw pointer, so the native class name can be read before any wrapper
      /// for that pointer exists.
      /// </summary>
      protected static string getRealClassName(IntPtr ptr)
      {
        string ret = CyneNix.AECSMemberNodeComponent_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
      
    }
}
