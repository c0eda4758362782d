/*
 * Wraps a native mask override so .NET code can create one, cast to it, read and set its
 * display-representation and mask-block object IDs, and read or write its fields through a DXF
 * filer. Each method passes the stored handle to a CyneNix native call, then rethrows any
 * exception the native side left pending. Returned objects carry an ownership flag. When a
 * MemoryTransaction is current, an owning wrapper goes to the transaction and the caller gets a
 * non-owning one; otherwise the caller's wrapper owns the native object.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Teigha.Core;
    using Teigha.TD;


    public class AECOverrideMask : AECOverride
    {
        /// <summary>
        /// Handle to this class's own native object; the base class receives the upcast pointer
        /// instead, so the two addresses may differ. It is set to zero once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn decides whether Dispose deletes the native object. The pointer is upcast
        /// before it reaches the base, so inherited calls see the base-class address.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECOverrideMask(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideMask_SWIGUpcast(cPtr), cMemoryOwn)
        {
            // HandleRef keeps this wrapper reachable for the duration of any native call that
            // receives the handle.
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECOverrideMask obj)
        {
            // A null wrapper maps to a zero handle, so null arguments reach the native side as
            // null pointers instead of failing here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        
        protected override void Dispose(bool disposing)
        {
          // The lock makes concurrent Dispose calls on the same wrapper run one at a time, so only
          // one of them can reach the delete.
          lock(this)
          {
            if(swigCPtr.Handle != IntPtr.Zero)
            {
              if (swigCMemOwn)
              {
                // The ownership flag is inherited and is cleared before the delete, so the base
                // Dispose that runs next sees it as false.
                swigCMemOwn = false;
                CyneNix.delete_AECOverrideMask(swigCPtr);
              }
              // A zero handle makes any later Dispose skip the delete branch.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // Base cleanup runs on every call, including when this handle was already zero.
            base.Dispose(disposing);
          }
        }

        public static new AECOverrideMask cast(Teigha.Core.OdRxObject pObj)
        {
          // Inside a transaction the same native pointer gets two wrappers. The owning one is kept
          // by mt, and the caller receives a non-owning one, so disposing the returned object
          // leaves the native object alone.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideMask_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECOverrideMask res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, true));
            res = (AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, false);
          }
          else
          {
            res = (AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, true);
          }
          // The pending-exception check runs after wrapping, so in the transaction branch the
          // owning wrapper is already in mt when a native error is rethrown.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public static new OdRxClass desc()
        {
          // The class descriptor is wrapped as non-owning, so disposing the result never deletes
          // the native descriptor.
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideMask_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxClass isA()
        {
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideMask_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxObject queryX(OdRxClass protocolClass)
        {
          // The result type is chosen by Helpers from the native object rather than fixed to one
          // class, and the result is wrapped as non-owning.
          OdRxObject retval = Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideMask_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public new static AECOverrideMask createObject()
        {
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // Uses the same two-wrapper ownership pattern as cast, applied to a freshly created
          // native object.
          IntPtr retval = CyneNix.AECOverrideMask_createObject();
          AECOverrideMask res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, true));
            res = (AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, false);
          }
          else
          {
            res = (AECOverrideMask)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMask), retval, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public override ushort GetAECType()
        {
          ushort retval = CyneNix.AECOverrideMask_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void referenceModule()
        {
          CyneNix.AECOverrideMask_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override OdResult dxfInFields(OdDbDxfFiler pFiler)
        {
          // The native integer result is cast straight to OdResult without any range check.
          OdResult retval = (OdResult)CyneNix.AECOverrideMask_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override void dxfOutFields(OdDbDxfFiler pFiler)
        {
          CyneNix.AECOverrideMask_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public OdDbObjectId GetDisplayRepresentation()
        {
          // The returned object ID follows the transaction rule: within a transaction, mt holds
          // the owning copy and the caller gets a non-owning one.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideMask_GetDisplayRepresentation(swigCPtr);
          OdDbObjectId res = null;
          if (mt != null)
          {
            mt.AddObject(new OdDbObjectId(retval, true));
            res = new OdDbObjectId(retval, false);
          }
          else
          {
            res = new OdDbObjectId(retval, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public void SetDisplayRepresentation(OdDbObjectId idDispRep)
        {
          // A null id is passed on as a zero handle.
          CyneNix.AECOverrideMask_SetDisplayRepresentation(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public OdDbObjectId GetMaskBlock()
        {
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideMask_GetMaskBlock(swigCPtr);
          OdDbObjectId res = null;
          if (mt != null)
          {
            mt.AddObject(new OdDbObjectId(retval, true));
            res = new OdDbObjectId(retval, false);
          }
          else
          {
            res = new OdDbObjectId(retval, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public void SetMaskBlock(OdDbObjectId idMaskBlock)
        {
          CyneNix.AECOverrideMask_SetMaskBlock(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaskBlock));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        static protected string getRealClassName(IntPtr ptr)
        {
          // Static and takes a raw pointer, so it can name the native class before any wrapper
          // exists for it.
          string retval = CyneNix.AECOverrideMask_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }
    }
}
