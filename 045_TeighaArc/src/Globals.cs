/*
 * Wraps native objects so .NET code can call them: two command classes, an error and its error
 * context, a static relation-query graph, and a reactor for database and object events. Each
 * wrapper keeps a HandleRef to its own native pointer and passes an upcast pointer to its base
 * wrapper. Every call forwards to a CyneNix function and then checks SWIGPendingException, so a
 * native failure is rethrown as a .NET exception. Factory-style methods consult the current
 * MemoryManager transaction to decide which .NET wrapper owns the returned native object. Dispose
 * frees the native object only when this wrapper owns it, then hands over to the base class.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Command wrapper whose name queries and execute are all handled by the native object; flags
    /// come from the inherited OdEdCommand.
    /// </summary>
    public class AECEdWallGraphDisplayToggle : Teigha.Core.OdEdCommand {
        /// <summary>
        /// Holds this class's own native pointer and hides the base field of the same name, which
        /// was given the upcast pointer in the constructor; the two can differ under multiple
        /// inheritance, so calls declared here must use this one.
        /// </summary>
        internal new HandleRef swigCPtr;
	private object locker = new object();

        /// <summary>
        /// Takes an existing native pointer; cMemoryOwn decides whether Dispose deletes it, so pass
        /// true only when nothing else frees that object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECEdWallGraphDisplayToggle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdWallGraphDisplayToggle_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives the raw handle for passing to native calls; a null wrapper yields a zero handle,
        /// so native code receives a null pointer instead of a .NET exception being thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECEdWallGraphDisplayToggle obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs under lock(this) so two threads disposing together cannot both delete the native
        /// object.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    // The ownership flag is cleared before the delete, so a second Dispose call,
                    // or the base Dispose that follows, cannot free the same memory again.
                    swigCMemOwn = false;
                    CyneNix.delete_AECEdWallGraphDisplayToggle(swigCPtr);
                  }
                  // The handle is zeroed even for a non-owning wrapper, so later calls pass a null
                  // pointer rather than one to an object that may already be gone.
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Lets the base wrapper release its own state for the upcast pointer; it sees
                // swigCMemOwn already false when this class has just deleted the object.
                base.Dispose(disposing);
            }
        }

      public override string localName() {
        string ret = CyneNix.AECEdWallGraphDisplayToggle_localName(swigCPtr);
        // The native side records a failure instead of unwinding across the boundary; checking
        // right after the call turns it into a .NET exception before the result is used.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public override string groupName() {
        string ret = CyneNix.AECEdWallGraphDisplayToggle_groupName(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public override string globalName() {
        string ret = CyneNix.AECEdWallGraphDisplayToggle_globalName(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
        // The context wrapper is reduced to its handle; a null context reaches native code as a
        // zero pointer.
        CyneNix.AECEdWallGraphDisplayToggle_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Static and pointer-based, so it can report the native class name of an object before any
      /// wrapper exists for it.
      /// </summary>
      protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECEdWallGraphDisplayToggle_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

    /// <summary>
    /// Simply forwards to the inherited flags().
    /// </summary>
    public virtual int vb_flags() {
      return flags();
    }

  }

    /// <summary>
    /// Command wrapper with the same layout, ownership and exception handling as the wall-graph
    /// toggle above, bound to its own set of native functions.
    /// </summary>
    public class AECEdWindow : Teigha.Core.OdEdCommand {
        internal new HandleRef swigCPtr;
	private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECEdWindow(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEdWindow_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECEdWindow obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Same ownership rules as the toggle's Dispose: delete only if owned, clear the flag
        /// first, then zero the handle and call the base.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECEdWindow(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

      public override string localName() {
        string ret = CyneNix.AECEdWindow_localName(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public override string groupName() {
        string ret = CyneNix.AECEdWindow_groupName(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      public override string globalName() {
        string ret = CyneNix.AECEdWindow_globalName(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Execution happens entirely in native code; any failure comes back only through the
      /// pending-exception check.
      /// </summary>
      public override void execute(Teigha.Core.OdEdCommandContext pCmdCtx) {
        CyneNix.AECEdWindow_execute(swigCPtr, Teigha.Core.OdEdCommandContext.getCPtr(pCmdCtx));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECEdWindow_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

    public virtual int vb_flags() {
      return flags();
    }

  }

    /// <summary>
    /// Error wrapper over OdError that is built from an AECErrorContext.
    /// </summary>
    public class AECError : Teigha.Core.OdError {
        internal new HandleRef swigCPtr;
	private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECError(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECError_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECError obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECError(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    /// <summary>
    /// Builds a new native error from the context's handle and owns it (true), so disposing this
    /// wrapper deletes it; a null context is passed as a zero pointer.
    /// </summary>
    public AECError(AECErrorContext pErrorContext) : this(CyneNix.new_AECError(AECErrorContext.getCPtr(pErrorContext)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the inherited context() unchanged.
    /// </summary>
    public Teigha.Core.OdErrorContext vb_context() {
      return context();
    }

  }

    /// <summary>
    /// Error-context wrapper over TxErrorContext that adds an application name and reports its code
    /// and description from the native side.
    /// </summary>
    public class AECErrorContext : Teigha.Core.TxErrorContext {
        internal new HandleRef swigCPtr;
	private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECErrorContext(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECErrorContext_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECErrorContext obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECErrorContext(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    /// <summary>
    /// Hides the base init with a version that takes a numeric error code and returns the context
    /// produced by the native init as a new OdErrorContext wrapper.
    /// </summary>
    public new Teigha.Core.OdErrorContext init(uint nAecErrorCode) {
      // The current transaction, if any, decides who owns the returned native object.
      var memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECErrorContext_init(swigCPtr, nAecErrorCode);
      Teigha.Core.OdErrorContext ret = null;
      // With a transaction, one owning wrapper is handed to the transaction and a second,
      // non-owning wrapper over the same pointer is returned; the object then lives until the
      // transaction releases it, and disposing the returned wrapper does not free it. Without a
      // transaction, the returned wrapper owns the object itself.
      if (memTr != null)
      {
        memTr.AddObject((Teigha.Core.OdErrorContext)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdErrorContext), cPtr, true));
        ret = (Teigha.Core.OdErrorContext)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdErrorContext), cPtr, false);
      }
      else
        ret = (Teigha.Core.OdErrorContext)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdErrorContext), cPtr, true);
      // The pending-exception check comes after wrapping, so on failure the wrappers above have
      // already been created before the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native call returns a plain int, which is cast to OdResult; a value with no named member
    /// still casts without error.
    /// </summary>
    public override Teigha.Core.OdResult code() {
      int ret = CyneNix.AECErrorContext_code(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override string description() {
      string ret = CyneNix.AECErrorContext_description(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// New virtual member: the application name stored in the native context.
    /// </summary>
    public virtual string drxAppName() {
      string ret = CyneNix.AECErrorContext_drxAppName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

      /// <summary>
      /// Looks up the native class name from a raw pointer, without needing a wrapper.
      /// </summary>
      protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECErrorContext_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

  }

    /// <summary>
    /// Root wrapper with its own disposal pattern rather than an inherited one; its useful members
    /// are static queries that fill caller-supplied vectors.
    /// </summary>
    public class AECEvGraph : System.IDisposable {
        internal HandleRef swigCPtr;
	/// <summary>
	/// True when this wrapper must delete the native object; Dispose clears it so the delete
	/// happens at most once.
	/// </summary>
	protected bool swigCMemOwn;
	private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECEvGraph(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECEvGraph obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Finalizer path for a wrapper that was never disposed: frees the native object if owned,
        /// passing false because other managed objects may already be finalized.
        /// </summary>
        ~AECEvGraph() {
            Dispose(false);
        }

        /// <summary>
        /// Explicit disposal; suppressing finalization afterwards avoids a second, redundant
        /// Dispose from the finalizer.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lacks a base call because nothing above this class holds a native pointer; subclasses
        /// override it and must call it in turn.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECEvGraph(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

    /// <summary>
    /// Fills rResult with the relations that go forward from the object with the given id; the
    /// outcome comes back as an AECEv_Result cast from the native value, so callers should check it
    /// before reading the vector.
    /// </summary>
    public static AECEv_Result getForwardRels(Teigha.TD.OdDbObjectId idObject, StdVectorAECEv_Rel rResult) {
      AECEv_Result ret = (AECEv_Result)CyneNix.AECEvGraph_getForwardRels(Teigha.TD.OdDbObjectId.getCPtr(idObject), StdVectorAECEv_Rel.getCPtr(rResult));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Fills rResult with the relations that come back to the object, reported through the same
    /// kind of result value as the forward query.
    /// </summary>
    public static AECEv_Result getBackwardRels(Teigha.TD.OdDbObjectId idObject, StdVectorAECEv_Rel rResult) {
      AECEv_Result ret = (AECEv_Result)CyneNix.AECEvGraph_getBackwardRels(Teigha.TD.OdDbObjectId.getCPtr(idObject), StdVectorAECEv_Rel.getCPtr(rResult));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern as the two queries above, but fills a vector of AECSmartReference items instead
    /// of AECEv_Rel items.
    /// </summary>
    public static AECEv_Result getEnhancedRels(Teigha.TD.OdDbObjectId idObject, StdVectorAECSmartReference rResult) {
      AECEv_Result ret = (AECEv_Result)CyneNix.AECEvGraph_getEnhancedRels(Teigha.TD.OdDbObjectId.getCPtr(idObject), StdVectorAECSmartReference.getCPtr(rResult));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a fresh native graph; it is needed only to hold an instance, as the queries
    /// are static.
    /// </summary>
    public AECEvGraph() : this(CyneNix.new_AECEvGraph(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

    /// <summary>
    /// Reactor wrapper whose event methods forward database, object and transaction notifications
    /// to the native reactor.
    /// </summary>
    public class AECEvReactor : Teigha.Core.OdRxObject {
        internal new HandleRef swigCPtr;
	private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECEvReactor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECEvReactor_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECEvReactor obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECEvReactor(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

    /// <summary>
    /// Native cast of any OdRxObject to this reactor type; ownership of the result follows the same
    /// transaction rule as AECErrorContext.init.
    /// </summary>
    public static AECEvReactor cast(Teigha.Core.OdRxObject pObj) {
      var memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECEvReactor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECEvReactor ret = null;
      // With a transaction active, the transaction gets the owning wrapper and the caller gets a
      // non-owning one over the same pointer.
      if (memTr != null)
      {
        memTr.AddObject((AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, true));
        ret = (AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, false);
      }
      else
        ret = (AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The class descriptor is wrapped without ownership (false), so disposing the result never
    /// frees the shared native descriptor.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECEvReactor_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as desc(), but resolved from this instance's native object.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECEvReactor_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike isA, the wrapper type is left for the helper to determine from the native object, and
    /// is created without ownership.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECEvReactor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native reactor; ownership of the returned wrapper follows the same transaction
    /// rule as cast.
    /// </summary>
    public static AECEvReactor createObject() {
      var memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECEvReactor_createObject();
      AECEvReactor ret = null;
      if (memTr != null)
      {
        memTr.AddObject((AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, true));
        ret = (AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, false);
      }
      else
        ret = (AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each event method below forwards its arguments' handles to the matching native handler and
    /// checks for a pending exception; null arguments reach native code as zero pointers.
    /// </summary>
    public virtual void DatabaseAppended(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECEvReactor_DatabaseAppended(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DatabaseRemoved(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECEvReactor_DatabaseRemoved(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DatabaseLoaded(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECEvReactor_DatabaseLoaded(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void ObjectAppended(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj) {
      CyneNix.AECEvReactor_ObjectAppended(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// bOnlyGraphics is passed through unchanged to the native ObjectModified handler.
    /// </summary>
    public virtual void ObjectModified(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj, bool bOnlyGraphics) {
      CyneNix.AECEvReactor_ObjectModified(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj), bOnlyGraphics);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void ObjectRemoved(Teigha.TD.OdDbDatabase pDb, Teigha.TD.OdDbObject pDbObj) {
      CyneNix.AECEvReactor_ObjectRemoved(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb), Teigha.TD.OdDbObject.getCPtr(pDbObj));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The start and finish notifications take only the database and follow the same
    /// forward-then-check pattern as the other events.
    /// </summary>
    public virtual void TransactionProcessingStarted(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECEvReactor_TransactionProcessingStarted(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void TransactionProcessingFinished(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECEvReactor_TransactionProcessingFinished(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and pointer-based, like the same member on the other wrappers here.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECEvReactor_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
