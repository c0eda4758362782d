/*
 * Wraps a native dimension-group context protocol extension so .NET code can cast to it, create
 * it, read its class descriptor and ask it to build context data for a database object. Each
 * method hands the native pointer in swigCPtr to a matching CyneNix entry point, wraps the pointer
 * that comes back, then throws any exception CyneNix queued during the call. Results of cast,
 * createObject and createContextData follow the current memory transaction: when one is active,
 * the transaction keeps the owning wrapper and the caller gets a non-owning one. Dispose frees the
 * native object only through an owning wrapper.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECDbDimensionGroupContextPE : Teigha.TD.OdDbObjectContextPE {
        private HandleRef swigCPtr;
        private object locker = new object();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDimensionGroupContextPE(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDimensionGroupContextPE_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDimensionGroupContextPE obj) {
            // A null wrapper maps to a zero handle, so passing null on to a native call gives it a
            // null pointer instead of throwing here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
        lock (this) {
            // Dispose sets the handle to zero after the first pass, so a second Dispose skips the
            // delete and the native object is freed at most once per wrapper.
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    // Ownership is cleared before the delete call. A wrapper created with false,
                    // such as the one returned while a transaction is active, only has its handle
                    // zeroed.
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDimensionGroupContextPE(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            base.Dispose(disposing);
        }
        }

          public static AECDbDimensionGroupContextPE cast(Teigha.Core.OdRxObject pObj) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              AECDbDimensionGroupContextPE ret = null;

              IntPtr cPtr = CyneNix.AECDbDimensionGroupContextPE_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
              // Example with a transaction active: two wrappers share cPtr. The owning one (true)
              // goes to the transaction, which then controls deletion, and the returned one
              // (false) never deletes on Dispose.
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject((AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, true));
                    ret = (AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, false);
              }
              else {
                    ret = (AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, true);
              }
              
              // This check runs after wrapping, so a failed native cast throws only after the
              // wrappers above already exist.
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

        public static Teigha.Core.OdRxClass desc() {
            // The class descriptor is wrapped without ownership, so disposing the result leaves
            // the native descriptor alive.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionGroupContextPE_desc(), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionGroupContextPE_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // The result is wrapped through odrxCreateObjectInternal without a target type and
            // without ownership.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDimensionGroupContextPE_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

          public static AECDbDimensionGroupContextPE createObject() {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              AECDbDimensionGroupContextPE ret = null;

              IntPtr cPtr = CyneNix.AECDbDimensionGroupContextPE_createObject();
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject((AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, true));
                    ret = (AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, false);
              }
              else {
                    ret = (AECDbDimensionGroupContextPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionGroupContextPE), cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public override Teigha.TD.OdDbObjectContextData createContextData(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectContext rContext, Teigha.TD.OdDbObjectContext def) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectContextData ret = null;

              IntPtr cPtr = CyneNix.AECDbDimensionGroupContextPE_createContextData(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectContext.getCPtr(rContext), Teigha.TD.OdDbObjectContext.getCPtr(def));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject((Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObjectContextData), cPtr, true));
                    ret = (Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObjectContextData), cPtr, false);
              }
              else {
                    ret = (Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObjectContextData), cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }
          
          /// <summary>
          /// Takes a raw native pointer, not a wrapper, and returns the class name string CyneNix
          /// reports for it.
          /// </summary>
          protected static string getRealClassName(IntPtr ptr) {
            string ret = CyneNix.AECDbDimensionGroupContextPE_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
          }

    }

}
