/*
 * Exposes a native dimension style record to .NET, covering cast and creation, its class
 * descriptor and type code, and reading and writing its DXF fields. It also offers a chain count
 * and static helpers that find or create style objects and their dictionary from a database or
 * from an owning object. Every member passes swigCPtr, or the pointers of its arguments, to a
 * matching CyneNix entry point and then throws any exception CyneNix queued during that call.
 * Returned native objects and object ids are wrapped under the current memory transaction when one
 * is active. The transaction then holds the owning wrapper while the caller gets a non-owning one.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECDbDimensionStyle : AECDbDictRecord {
        private HandleRef swigCPtr;
        private object locker = new object();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDimensionStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDimensionStyle_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDimensionStyle obj) {
            // A null argument becomes a zero handle, so static helpers below pass a null native
            // pointer when given a null database or object.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
        lock (this) {
            // Once swigCPtr is zero, a later Dispose skips straight to base.Dispose, so repeated
            // disposal never deletes the native record twice.
            if(swigCPtr.Handle != IntPtr.Zero) {
                if (swigCMemOwn) {
                    // Ownership is dropped before the delete call. Wrappers built with false, as
                    // returned under a memory transaction, never reach delete_AECDbDimensionStyle.
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDimensionStyle(swigCPtr);
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            // base.Dispose runs on every call, including when the handle was already zero or the
            // wrapper did not own the object.
            base.Dispose(disposing);
        }
        }

          public static AECDbDimensionStyle cast(Teigha.Core.OdRxObject pObj) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              AECDbDimensionStyle ret = null;

              IntPtr cPtr = CyneNix.AECDbDimensionStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
              // Under an active transaction the same cPtr gets two wrappers: the owning one (true)
              // is handed to AddObject, and the one returned (false) leaves deletion to the
              // transaction.
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject((AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, true));
                    ret = (AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, false);
              }
              else {
                    ret = (AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, true);
              }
              
              // The exception check follows the wrapping, so on a native failure the wrappers have
              // already been created, and under a transaction registered, before the throw.
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

        public static Teigha.Core.OdRxClass desc() {
            // Needs no instance. The descriptor comes back as a non-owning wrapper, so disposing
            // it never deletes the native descriptor.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionStyle_desc(), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
            // Unlike desc, this passes swigCPtr, so it asks about this particular object. After
            // Dispose the pointer is zero and a null pointer is passed.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDimensionStyle_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            // The result is wrapped without a target type and without ownership, unlike the typed
            // results of cast and createObject.
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDimensionStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

          public static AECDbDimensionStyle createObject() {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              AECDbDimensionStyle ret = null;

              // Takes no arguments. The new native record is wrapped with the same
              // transaction-dependent ownership as cast.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_createObject();
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject((AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, true));
                    ret = (AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, false);
              }
              else {
                    ret = (AECDbDimensionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDimensionStyle), cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

        public override ushort GetAECType() {
            // The type code is returned exactly as CyneNix gives it, as an unsigned 16-bit value
            // with no mapping in managed code.
            ushort ret = CyneNix.AECDbDimensionStyle_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            // Returns nothing. The only visible outcome on the managed side is an exception, if
            // CyneNix queued one.
            CyneNix.AECDbDimensionStyle_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // The native status arrives as an int and is cast to OdResult without any check here,
            // so callers must inspect the returned value themselves.
            int ret = CyneNix.AECDbDimensionStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return (Teigha.Core.OdResult)ret;
        }

        public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
            // Has no status result. A failure surfaces only through the pending-exception check
            // that follows.
            CyneNix.AECDbDimensionStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
        }

          public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // bCreateIfNotFound is passed through unchanged. The id is wrapped with new
              // OdDbObjectId rather than the object factory, but ownership is split between
              // transaction and caller in the same way.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // This overload calls its own native entry instead of forwarding to the two-argument
              // form. Whatever create behaviour applies without the flag is decided on the native
              // side.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // Finds the dictionary from an object rather than from a database. The object's
              // native pointer, or zero for null, is what CyneNix receives.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // The flagless object-based overload also calls a separate native entry rather than
              // the two-argument form.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // Takes only a database and no name. The id comes back under the same
              // transaction-dependent ownership as the other lookups.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // strName is passed to CyneNix as a .NET string, and the lookup result is returned
              // as an object id wrapper.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // The nameless overload uses its own native entry, so the object it resolves is
              // chosen in native code, not from a managed default name.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // Only a named form exists for the object-based lookup. The owning object's pointer
              // and strName go to CyneNix together.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // Creation returns the new object's id, not a wrapper for the object itself. Callers
              // must open it through the id to use it.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // The nameless creation overload has its own native entry, so any default name is
              // picked on the native side.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // Creates relative to an existing object instead of a database, passing that
              // object's pointer and the name to CyneNix.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

          public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
              Teigha.Core.MemoryTransaction mosCurrentMemTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
              Teigha.TD.OdDbObjectId ret = null;

              // The flagless object-based creation calls a separate native entry, with ownership
              // of the returned id handled as in the other helpers.
              IntPtr cPtr = CyneNix.AECDbDimensionStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
              if (mosCurrentMemTransaction != null) {
                  mosCurrentMemTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
                    ret = new Teigha.TD.OdDbObjectId(cPtr, false);
              }
              else {
                    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
              }
              
              if (CyneNix.SWIGPendingException.Pending)
                  throw CyneNix.SWIGPendingException.Retrieve();
              return ret;
              
          }

        public uint GetChainCount() {
            // The count is read from the native record on each call and is not cached in this
            // wrapper.
            uint ret = CyneNix.AECDbDimensionStyle_GetChainCount(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetChainCount(uint uCCount) {
            // The managed side does no range check, so any uint, zero included, goes straight to
            // the native record.
            CyneNix.AECDbDimensionStyle_SetChainCount(swigCPtr, uCCount);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
        }

          protected static string getRealClassName(IntPtr ptr) {
            // Works on a raw pointer rather than a wrapper and returns the class name string
            // CyneNix reports for that pointer.
            string ret = CyneNix.AECDbDimensionStyle_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending)
                throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
          }

        public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
            // Returns whatever drawableType() yields for this instance. Because the method is
            // virtual, a subclass can replace what callers of this method receive.
            return drawableType();
        }

    }

}
