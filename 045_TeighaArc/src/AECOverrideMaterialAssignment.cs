/*
 * Wraps a native material-assignment override, exposing the material object ID together with a
 * component ID, a location ID and a read-only ID, plus DXF field reading and writing. Each
 * accessor forwards the stored handle to a CyneNix native call and then rethrows any pending
 * native exception. Objects returned by cast, createObject and GetMaterial follow the transaction
 * rule. When a MemoryTransaction is current, the transaction keeps an owning wrapper and the
 * caller receives a non-owning one; otherwise the caller's wrapper owns the native object.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Teigha.Core;
    using Teigha.TD;


    public class AECOverrideMaterialAssignment : AECOverride
    {
        /// <summary>
        /// Handle to the derived native object; the base holds the upcast address. It is reset to
        /// zero by Dispose.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The ownership flag passed to the base decides whether Dispose deletes the native object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECOverrideMaterialAssignment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideMaterialAssignment_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECOverrideMaterialAssignment obj)
        {
            // Null maps to a zero handle, which native calls receive as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        
        protected override void Dispose(bool disposing)
        {
          // Locking serializes Dispose calls, so the delete below runs at most once.
          lock(this)
          {
            if(swigCPtr.Handle != IntPtr.Zero)
            {
              if (swigCMemOwn)
              {
                // The shared ownership flag is cleared before deletion, so the base Dispose called
                // next does not treat the object as owned.
                swigCMemOwn = false;
                CyneNix.delete_AECOverrideMaterialAssignment(swigCPtr);
              }
              // With the handle zeroed, a repeated Dispose goes straight to base cleanup.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }

        public static new AECOverrideMaterialAssignment cast(Teigha.Core.OdRxObject pObj)
        {
          // Within a transaction, two wrappers share the pointer. mt keeps the owning one and the
          // caller gets the non-owning one, so the caller's Dispose does not delete the object.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideMaterialAssignment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECOverrideMaterialAssignment res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, true));
            res = (AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, false);
          }
          else
          {
            res = (AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, true);
          }
          // The check happens after the wrappers are built, so a native error still leaves the
          // owning wrapper registered with mt.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public static new OdRxClass desc()
        {
          // Descriptor wrappers never own their native object.
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideMaterialAssignment_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxClass isA()
        {
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideMaterialAssignment_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxObject queryX(OdRxClass protocolClass)
        {
          // Helpers picks the wrapper type from the native object itself; the result is
          // non-owning.
          OdRxObject retval = Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideMaterialAssignment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public new static AECOverrideMaterialAssignment createObject()
        {
          // Same ownership split as cast, applied to a newly created native object.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideMaterialAssignment_createObject();
          AECOverrideMaterialAssignment res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, true));
            res = (AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, false);
          }
          else
          {
            res = (AECOverrideMaterialAssignment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideMaterialAssignment), retval, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public override ushort GetAECType()
        {
          ushort retval = CyneNix.AECOverrideMaterialAssignment_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void referenceModule()
        {
          CyneNix.AECOverrideMaterialAssignment_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override OdResult dxfInFields(OdDbDxfFiler pFiler)
        {
          // The raw native result is converted to OdResult by a plain cast.
          OdResult retval = (OdResult)CyneNix.AECOverrideMaterialAssignment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override void dxfOutFields(OdDbDxfFiler pFiler)
        {
          CyneNix.AECOverrideMaterialAssignment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public OdDbObjectId GetMaterial()
        {
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // Within a transaction the caller's ID is a non-owning copy, and mt holds the owning
          // one.
          IntPtr retval = CyneNix.AECOverrideMaterialAssignment_GetMaterial(swigCPtr);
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

        public void SetMaterial(OdDbObjectId matId)
        {
          // A null matId reaches the native side as a zero handle.
          CyneNix.AECOverrideMaterialAssignment_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(matId));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public ushort GetId()
        {
          // This ID has no setter in this class; only the native side assigns it.
          ushort retval = CyneNix.AECOverrideMaterialAssignment_GetId(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public ushort GetComponentId()
        {
          ushort retval = CyneNix.AECOverrideMaterialAssignment_GetComponentId(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void SetComponentId(ushort nComponentId)
        {
          // Any ushort value, 0 to 65535, is passed through unchecked.
          CyneNix.AECOverrideMaterialAssignment_SetComponentId(swigCPtr, nComponentId);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public uint GetLocationId()
        {
          uint retval = CyneNix.AECOverrideMaterialAssignment_GetLocationId(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void SetLocationId(uint nLocationId)
        {
          // The full uint range is forwarded without validation.
          CyneNix.AECOverrideMaterialAssignment_SetLocationId(swigCPtr, nLocationId);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        static protected string getRealClassName(IntPtr ptr)
        {
          // Static lookup from a raw pointer, usable before a wrapper exists.
          string retval = CyneNix.AECOverrideMaterialAssignment_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }
    }
}
