/*
 * Wraps a native protocol-extension object with two virtual operations on another object, pObj.
 * One writes pObj's fields to a filer, and the other returns the object ID of pObj's database
 * owner. Both forward the stored handle to CyneNix and rethrow any pending native exception. The
 * returned owner ID follows the transaction rule.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Teigha.Core;
    using Teigha.TD;


    public class AECOwnershipTreeExpandPE : OdRxObject
    {
        /// <summary>
        /// Handle to the derived native object; the base holds the upcast pointer.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECOwnershipTreeExpandPE(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOwnershipTreeExpandPE_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECOwnershipTreeExpandPE obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        
        protected override void Dispose(bool disposing)
        {
          // Serializes Dispose, and the ownership flag is cleared before deletion so the base does
          // not delete the object again.
          lock(this)
          {
            if(swigCPtr.Handle != IntPtr.Zero)
            {
              if (swigCMemOwn)
              {
                swigCMemOwn = false;
                CyneNix.delete_AECOwnershipTreeExpandPE(swigCPtr);
              }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
        }


        /// <summary>
        /// Virtual, so a subclass may replace it; the base behavior forwards both handles to native
        /// code, with null arguments sent as zero pointers.
        /// </summary>
        public virtual void outFields(OdRxObject pObj, OdDbFiler pFiler)
        {
          CyneNix.AECOwnershipTreeExpandPE_outFields(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pObj), Teigha.TD.OdDbFiler.getCPtr(pFiler));
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public virtual OdDbObjectId dbOwner(OdRxObject pObj)
        {
          // Within a transaction, mt keeps the owning ID wrapper and the caller receives a
          // non-owning one.
          MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
          IntPtr retval = CyneNix.AECOwnershipTreeExpandPE_dbOwner(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pObj));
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

        static protected string getRealClassName(IntPtr ptr)
        {
          // Static, taking a raw pointer, so it works without a wrapper.
          string retval = CyneNix.AECOwnershipTreeExpandPE_getRealClassName(ptr);
          if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
          return retval;
        }
    }
}
