/*
 * Wraps a native node shape definition and exposes its AECGeProfile through three calls:
 * GetProfile reads it, NewProfile asks native code for a new one, and RemoveProfile asks native
 * code to remove it. Each call passes the stored pointer to a CyneNix function and rethrows any
 * error left pending. The returned profiles and the factory results use the current
 * MemoryTransaction. With one open, an owning wrapper is registered there and the caller gets a
 * non-owning one. Without one, the caller's wrapper owns the native object.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    public class AECSMemberNodeShapeDef : AECImpObj {
      /// <summary>
      /// Native pointer typed as this class; the base class holds the upcast pointer. The HandleRef
      /// keeps this wrapper reachable while a native call using it runs.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private Object locker = new Object();
      /// <summary>
      /// cMemoryOwn tells Dispose whether the native object is this wrapper's to delete.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECSMemberNodeShapeDef(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberNodeShapeDef_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper gives a zero handle, which reaches native code as a null pointer.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSMemberNodeShapeDef obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// The owning flag is dropped before the delete and the handle is zeroed afterwards, so
      /// calling Dispose twice deletes at most once; base.Dispose runs on every call.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECSMemberNodeShapeDef(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// pObj is cast natively; a null pObj goes as a zero handle. In a transaction, the caller's
      /// wrapper is non-owning and the transaction's is owning, so the caller must not expect
      /// Dispose to free the object.
      /// </summary>
      public static AECSMemberNodeShapeDef cast(Teigha.Core.OdRxObject pObj) {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeShapeDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECSMemberNodeShapeDef ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, true));
              ret = (AECSMemberNodeShapeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, false);
          }
          else
              ret = (AECSMemberNodeShapeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Returns a non-owning wrapper, so disposing it never deletes the native descriptor.
      /// </summary>
      public static Teigha.Core.OdRxClass desc() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeShapeDef_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Asks the instance rather than the type, so the answer comes from the native object behind
      /// swigCPtr.
      /// </summary>
      public virtual Teigha.Core.OdRxClass isA() {
          Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberNodeShapeDef_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// The wrapper type is chosen by the untyped factory, and the wrapper is created without
      /// ownership.
      /// </summary>
      public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
          Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberNodeShapeDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Creates a fresh native object with the same ownership split as cast; outside a
      /// transaction, disposing the result frees it.
      /// </summary>
      public static AECSMemberNodeShapeDef createObject() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeShapeDef_createObject();
          AECSMemberNodeShapeDef ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, true));
              ret = (AECSMemberNodeShapeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, false);
          }
          else
              ret = (AECSMemberNodeShapeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberNodeShapeDef), ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      public virtual ushort GetAECType() {
        ushort ret = CyneNix.AECSMemberNodeShapeDef_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public void referenceModule() {
        CyneNix.AECSMemberNodeShapeDef_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native status is returned as OdResult by a direct cast, with no check that the value
      /// is defined.
      /// </summary>
      public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECSMemberNodeShapeDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      /// <summary>
      /// Writes through pFiler; a null filer is sent as a zero handle.
      /// </summary>
      public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECSMemberNodeShapeDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The untyped factory picks the wrapper type and the result is then cast to AECGeProfile, so
      /// a native object of another type raises InvalidCastException. In a transaction, the owning
      /// wrapper goes there and the caller gets a non-owning one; otherwise the caller owns it.
      /// </summary>
      public AECGeProfile GetProfile() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeShapeDef_GetProfile(swigCPtr);
          AECGeProfile ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
              ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
          }
          else
              ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Wrapped exactly as in GetProfile. Outside a transaction, the caller's wrapper is the
      /// owning one, so disposing it runs the native delete for the profile.
      /// </summary>
      public AECGeProfile NewProfile() {
          Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr ptr = CyneNix.AECSMemberNodeShapeDef_NewProfile(swigCPtr);
          AECGeProfile ret = null;
          if (mt != null)
          {
              mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
              ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
          }
          else
              ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return ret;
      }

      /// <summary>
      /// Wrappers obtained earlier from GetProfile or NewProfile keep their own pointers; this call
      /// does not touch them on the managed side.
      /// </summary>
      public void RemoveProfile() {
        CyneNix.AECSMemberNodeShapeDef_RemoveProfile(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Static and taking a raw pointer, so the native class name is available before a wrapper
      /// for that pointer is built.
      /// </summary>
      protected static string getRealClassName(IntPtr ptr)
      {
        string ret = CyneNix.AECSMemberNodeShapeDef_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
