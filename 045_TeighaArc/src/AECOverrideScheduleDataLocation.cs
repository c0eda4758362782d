/*
 * Wraps a native schedule-data-location override whose own data is a single 3D location point,
 * alongside the DXF filer reading and writing shared with the other override types. Each method
 * forwards the stored handle to a CyneNix native call and rethrows any exception the native side
 * left pending. cast and createObject follow the transaction rule. When a MemoryTransaction is
 * current, it keeps the owning wrapper and the caller gets a non-owning one; otherwise the
 * caller's wrapper owns the native object. The point from GetLocation is always wrapped as owning,
 * whether or not a transaction exists.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Teigha.Core;
    using Teigha.TD;


    public class AECOverrideScheduleDataLocation : AECOverride
    {
        /// <summary>
        /// Handle to the derived native object, distinct from the upcast pointer that the base
        /// stores. It is zeroed after disposal.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The pointer is upcast for the base, and cMemoryOwn controls whether Dispose deletes it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECOverrideScheduleDataLocation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideScheduleDataLocation_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECOverrideScheduleDataLocation obj)
        {
            // Null becomes a zero handle rather than an exception.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        
        protected override void Dispose(bool disposing)
        {
          // The lock keeps concurrent Dispose calls from both reaching the delete.
          lock(this)
          {
            if(swigCPtr.Handle != IntPtr.Zero)
            {
              if (swigCMemOwn)
              {
                // The inherited ownership flag is cleared first, so the following base Dispose
                // sees the object as not owned.
                swigCMemOwn = false;
                CyneNix.delete_AECOverrideScheduleDataLocation(swigCPtr);
              }
              // Zeroing the handle turns any later Dispose into base cleanup only.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }

        public static new AECOverrideScheduleDataLocation cast(Teigha.Core.OdRxObject pObj)
        {
          // With a transaction, mt owns one wrapper and the caller receives a second, non-owning
          // wrapper for the same pointer.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOverrideScheduleDataLocation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
          AECOverrideScheduleDataLocation res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, true));
            res = (AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, false);
          }
          else
          {
            res = (AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, true);
          }
          // The pending native exception is rethrown only after wrapping, so mt already holds its
          // wrapper if the cast failed natively.
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public static new OdRxClass desc()
        {
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideScheduleDataLocation_desc(), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxClass isA()
        {
          OdRxClass retval = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECOverrideScheduleDataLocation_isA(swigCPtr), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override OdRxObject queryX(OdRxClass protocolClass)
        {
          // The result's wrapper type comes from Helpers; the wrapper is non-owning.
          OdRxObject retval = Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideScheduleDataLocation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public new static AECOverrideScheduleDataLocation createObject()
        {
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          // Creation uses the same ownership split as cast.
          IntPtr retval = CyneNix.AECOverrideScheduleDataLocation_createObject();
          AECOverrideScheduleDataLocation res = null;
          if (mt != null)
          {
            mt.AddObject((AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, true));
            res = (AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, false);
          }
          else
          {
            res = (AECOverrideScheduleDataLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideScheduleDataLocation), retval, true);
          }
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return res;
        }

        public override ushort GetAECType()
        {
          ushort retval = CyneNix.AECOverrideScheduleDataLocation_GetAECType(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void referenceModule()
        {
          CyneNix.AECOverrideScheduleDataLocation_referenceModule(swigCPtr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override OdResult dxfInFields(OdDbDxfFiler pFiler)
        {
          // The integer returned natively is cast to OdResult unchecked.
          OdResult retval = (OdResult)CyneNix.AECOverrideScheduleDataLocation_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public override void dxfOutFields(OdDbDxfFiler pFiler)
        {
          CyneNix.AECOverrideScheduleDataLocation_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public OdGePoint3d GetLocation()
        {
          // Unlike the object-ID getters in the other override classes, the point is wrapped as
          // owning with no transaction branch, so the caller's wrapper owns the native point.
          OdGePoint3d retval = new OdGePoint3d(CyneNix.AECOverrideScheduleDataLocation_GetLocation(swigCPtr), true);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }

        public void SetLocation(OdGePoint3d ptLocation)
        {
          // The point is passed by handle, so a null point arrives natively as a zero pointer.
          CyneNix.AECOverrideScheduleDataLocation_SetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptLocation));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        static protected string getRealClassName(IntPtr ptr)
        {
          // Static name lookup from a raw pointer, with no wrapper needed.
          string retval = CyneNix.AECOverrideScheduleDataLocation_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }
    }
}
