/*
 * Wraps a native block, its identifier and an iterator over blocks as managed classes whose
 * methods forward each call through TV_GlobalsPINVOKE to native code. Each wrapper keeps a
 * HandleRef to its native object plus an inherited ownership flag, and Dispose or the finalizer
 * deletes the native object at most once when that flag is set. Most returned wrappers own their
 * native object, but getEntitiesIterator and openObject hand the owning wrapper to the current
 * Teigha memory transaction when one exists and return a non-owning copy instead. After every
 * native call, an exception recorded on the native side is rethrown here.
 */
namespace Teigha.Visualize {
    /// <summary>
    /// Managed handle to a native block that holds entities, inserts and lights, along with
    /// extents, selectability and partial view index settings.
    /// </summary>
    public class OdTvBlock : OdTvHandledIObject {
        /// <summary>
        /// Pointer to this class's own native object, kept apart from the upcast pointer the base
        /// class holds; HandleRef keeps this wrapper reachable for the duration of each P/Invoke
        /// call that receives it.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Per-instance lock used only by Dispose, so that a finalizer and an explicit Dispose
        /// cannot both delete the native block.
        /// </summary>
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public OdTvBlock(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBlock_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvBlock obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~OdTvBlock() {
            Dispose();
        }

        /// <summary>
        /// Releases the native block once and then lets the base release its part. Calling it again
        /// is harmless because the handle has already been zeroed.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker)
                    {
                        // The handle and ownership are checked again inside the lock because
                        // another thread may have deleted the object after the outer check.
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            // Ownership is cleared before deleting, so a later call from any path
                            // skips the delete.
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvBlock(swigCPtr);
                        }
                    }
                    // Repeats the clear outside the lock so the flag is false even when the inner
                    // check failed.
                    swigCMemOwn = false;
                }
                // Zeroing the handle makes later calls skip all of the release logic above.
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            // The native object is already gone, so the finalizer must not run Dispose a second
            // time.
            System.GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Adds a new entity with the given name to the block and writes the native status into rc.
        /// The returned id wrapper owns its native id and deletes it when disposed.
        /// </summary>
        public virtual OdTvEntityId appendEntity(string name, ref OdTvResult rc) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendEntity__SWIG_0(swigCPtr, name, ref rc), true);
            // The native call records any exception instead of letting it cross the interop
            // boundary, so it is checked and rethrown after each call.
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same as the rc overload, without reporting a status code.
        /// </summary>
        public virtual OdTvEntityId appendEntity(string name) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendEntity__SWIG_1(swigCPtr, name), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds an entity without passing a name, so any default naming is left to the native side.
        /// </summary>
        public virtual OdTvEntityId appendEntity() {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendEntity__SWIG_2(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds an insert that refers to the block given by blockId. A null blockId reaches native
        /// code as a zero handle, through getCPtr.
        /// </summary>
        public virtual OdTvEntityId appendInsert(OdTvBlockId blockId, string name, ref OdTvResult rc) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendInsert__SWIG_0(swigCPtr, OdTvBlockId.getCPtr(blockId), name, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvEntityId appendInsert(OdTvBlockId blockId, string name) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendInsert__SWIG_1(swigCPtr, OdTvBlockId.getCPtr(blockId), name), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvEntityId appendInsert(OdTvBlockId blockId) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendInsert__SWIG_2(swigCPtr, OdTvBlockId.getCPtr(blockId)), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Adds a light entity to the block; the three overloads differ in the same way as the
        /// appendEntity overloads.
        /// </summary>
        public virtual OdTvEntityId appendLight(string name, ref OdTvResult rc) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendLight__SWIG_0(swigCPtr, name, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvEntityId appendLight(string name) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendLight__SWIG_1(swigCPtr, name), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvEntityId appendLight() {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_appendLight__SWIG_2(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The native integer return value is cast straight to OdTvResult, so codes outside the
        /// enum still pass through as raw numbers.
        /// </summary>
        public virtual OdTvResult removeEntity(OdTvEntityId id) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_removeEntity(swigCPtr, OdTvEntityId.getCPtr(id));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Removes all entities from the block and returns only the status.
        /// </summary>
        public virtual OdTvResult clearEntities() {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_clearEntities(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the native block name as a string and writes the status into rc.
        /// </summary>
        public virtual string getName(ref OdTvResult rc) {
            string ret = TV_GlobalsPINVOKE.OdTvBlock_getName__SWIG_0(swigCPtr, ref rc);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual string getName() {
            string ret = TV_GlobalsPINVOKE.OdTvBlock_getName__SWIG_1(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns null when native code gives back a zero pointer, so callers must check for null
        /// before iterating.
        /// </summary>
        public virtual OdTvEntitiesIterator getEntitiesIterator(ref OdTvResult rc) {
            // The transaction is read before the native call; when none is current, obj is null
            // and the caller's wrapper keeps ownership.
            Teigha.Core.MemoryTransaction obj = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBlock_getEntitiesIterator__SWIG_0(swigCPtr, ref rc);
            OdTvEntitiesIterator ret = (global::System.IntPtr.Zero == cPtr) ? null : new OdTvEntitiesIterator(cPtr, true);
            if (obj != null && cPtr != global::System.IntPtr.Zero)
            {
                obj.AddObject(ret);
                // The owning wrapper is now held by the transaction, which controls when the
                // iterator is freed. The caller gets a second, non-owning wrapper over the same
                // pointer, so disposing it never deletes the native iterator.
                ret= new OdTvEntitiesIterator(cPtr, false);
            }

            // This check runs after ownership has been assigned, so a wrapper may already be
            // registered with the transaction when the exception is thrown.
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same transaction handling as the rc overload, without reporting a status code.
        /// </summary>
        public virtual OdTvEntitiesIterator getEntitiesIterator() {
            Teigha.Core.MemoryTransaction obj = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBlock_getEntitiesIterator__SWIG_1(swigCPtr);
            OdTvEntitiesIterator ret = (global::System.IntPtr.Zero == cPtr) ? null : new OdTvEntitiesIterator(cPtr, true);
            if (obj != null && cPtr != global::System.IntPtr.Zero)
            {
                obj.AddObject(ret);
                ret= new OdTvEntitiesIterator(cPtr, false);
            }

            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Passes the caller's extents object to native code by pointer and returns only the
        /// status.
        /// </summary>
        public virtual OdTvResult setExtents(Teigha.Core.OdGeExtents3d ext) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_setExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Only the status is returned, so results come back through the ext object the caller
        /// supplies, which native code receives by pointer. eType is passed as its integer value.
        /// </summary>
        public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext, ExtentsType eType) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_getExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext), (int)eType);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvResult getExtents(Teigha.Core.OdGeExtents3d ext) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_getExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(ext));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Looks up an entity in this block by its numeric handle h. The result is always wrapped
        /// in an owning id, whatever status is written to rc.
        /// </summary>
        public virtual OdTvEntityId findEntity(ulong h, ref OdTvResult rc) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_findEntity__SWIG_0(swigCPtr, h, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvEntityId findEntity(ulong h) {
            OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvBlock_findEntity__SWIG_1(swigCPtr, h), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns an owning wrapper around a geometry statistic object that native code builds for
        /// this block.
        /// </summary>
        public virtual OdTvGeometryStatistic getStatistic(ref OdTvResult rc) {
            OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvBlock_getStatistic__SWIG_0(swigCPtr, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvGeometryStatistic getStatistic() {
            OdTvGeometryStatistic ret = new OdTvGeometryStatistic(TV_GlobalsPINVOKE.OdTvBlock_getStatistic__SWIG_1(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// bUpdateExisting is passed straight to native code; the overload with no argument leaves
        /// the default to the native side.
        /// </summary>
        public virtual OdTvResult addPartialViewIndex(bool bUpdateExisting) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_addPartialViewIndex__SWIG_0(swigCPtr, bUpdateExisting);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvResult addPartialViewIndex() {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_addPartialViewIndex__SWIG_1(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Passes a single entity id to extend the partial view index, and returns only the status.
        /// </summary>
        public virtual OdTvResult extendPartialViewIndex(OdTvEntityId id) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_extendPartialViewIndex(swigCPtr, OdTvEntityId.getCPtr(id));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// bCheckExtents is forwarded unchanged, and the boolean answer comes from native code.
        /// </summary>
        public virtual bool hasPartialViewIndex(bool bCheckExtents, ref OdTvResult rc) {
            bool ret = TV_GlobalsPINVOKE.OdTvBlock_hasPartialViewIndex__SWIG_0(swigCPtr, bCheckExtents, ref rc);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool hasPartialViewIndex(bool bCheckExtents) {
            bool ret = TV_GlobalsPINVOKE.OdTvBlock_hasPartialViewIndex__SWIG_1(swigCPtr, bCheckExtents);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual bool hasPartialViewIndex() {
            bool ret = TV_GlobalsPINVOKE.OdTvBlock_hasPartialViewIndex__SWIG_2(swigCPtr);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The selectability object is passed by pointer; a null object becomes a zero handle.
        /// </summary>
        public virtual OdTvResult setSelectability(OdTvSelectabilityDef selectability) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_setSelectability(swigCPtr, OdTvSelectabilityDef.getCPtr(selectability));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns a new owning wrapper around the selectability definition that native code
        /// returns.
        /// </summary>
        public virtual OdTvSelectabilityDef getSelectability(ref OdTvResult rc) {
            OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvBlock_getSelectability__SWIG_0(swigCPtr, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvSelectabilityDef getSelectability() {
            OdTvSelectabilityDef ret = new OdTvSelectabilityDef(TV_GlobalsPINVOKE.OdTvBlock_getSelectability__SWIG_1(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Forwards the flag that controls whether insert contents can be selected, and returns
        /// only the status.
        /// </summary>
        public virtual OdTvResult setInsertsContentsSelectable(bool bValue) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlock_setInsertsContentsSelectable(swigCPtr, bValue);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }
    /// <summary>
    /// Managed identifier for a native block, used to open the block itself; it releases its native
    /// id object in the same way as OdTvBlock.
    /// </summary>
    public class OdTvBlockId : OdTvId {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public OdTvBlockId(System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBlockId_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvBlockId obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~OdTvBlockId() {
            Dispose();
        }

        /// <summary>
        /// Uses the same once-only, lock-guarded release as OdTvBlock.Dispose before the base
        /// releases its own part.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker)
                    {
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvBlockId(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Opens the block this id refers to, with mode passed as its integer value, and returns
        /// null when native code gives a zero pointer. Under a current memory transaction, the
        /// transaction takes ownership and the caller receives a non-owning wrapper.
        /// </summary>
        public OdTvBlock openObject(OpenMode mode, ref OdTvResult rc) {
            Teigha.Core.MemoryTransaction obj = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBlockId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
            OdTvBlock ret = (global::System.IntPtr.Zero == cPtr) ? null : new OdTvBlock(cPtr, true);
            if (obj != null && cPtr != global::System.IntPtr.Zero)
            {
                obj.AddObject(ret);
                ret= new OdTvBlock(cPtr, false);
            }
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same as the rc overload, without reporting a status code.
        /// </summary>
        public OdTvBlock openObject(OpenMode mode) {
            Teigha.Core.MemoryTransaction obj = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBlockId_openObject__SWIG_1(swigCPtr, (int)mode);
            OdTvBlock ret = (global::System.IntPtr.Zero == cPtr) ? null : new OdTvBlock(cPtr, true);
            if (obj != null && cPtr != global::System.IntPtr.Zero)
            {
                obj.AddObject(ret);
                ret= new OdTvBlock(cPtr, false);
            }
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Leaves the open mode to the native default while keeping the same ownership handling.
        /// </summary>
        public OdTvBlock openObject() {
            Teigha.Core.MemoryTransaction obj = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
            global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvBlockId_openObject__SWIG_2(swigCPtr);
            OdTvBlock ret = (global::System.IntPtr.Zero == cPtr) ? null : new OdTvBlock(cPtr, true);
            if (obj != null && cPtr != global::System.IntPtr.Zero)
            {
                obj.AddObject(ret);
                ret= new OdTvBlock(cPtr, false);
            }
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates a new native id object that this wrapper owns, and checks for a pending
        /// exception raised while constructing it.
        /// </summary>
        public OdTvBlockId() : this(TV_GlobalsPINVOKE.new_OdTvBlockId(), true) {
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        }

    }

    /// <summary>
    /// Managed wrapper over a native iterator through blocks; it adds access to the current block
    /// and seeking to a given block.
    /// </summary>
    public class OdTvBlocksIterator : OdTvIterator {
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public OdTvBlocksIterator(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvBlocksIterator_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static System.Runtime.InteropServices.HandleRef getCPtr(OdTvBlocksIterator obj) {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~OdTvBlocksIterator() {
            Dispose();
        }

        /// <summary>
        /// Releases the native iterator once under the lock, then disposes the base.
        /// </summary>
        public override void Dispose() {
            if (swigCPtr.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    lock (locker)
                    {
                        if (swigCPtr.Handle != System.IntPtr.Zero && swigCMemOwn) {
                            swigCMemOwn = false;
                            TV_GlobalsPINVOKE.delete_OdTvBlocksIterator(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
            base.Dispose();
        }

        /// <summary>
        /// Returns the block at the iterator's current position as an owning id, and writes the
        /// status into rc.
        /// </summary>
        public virtual OdTvBlockId getBlock(ref OdTvResult rc) {
            OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvBlocksIterator_getBlock__SWIG_0(swigCPtr, ref rc), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual OdTvBlockId getBlock() {
            OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvBlocksIterator_getBlock__SWIG_1(swigCPtr), true);
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Moves the iterator to the given block id and returns the native status; a null id is
        /// passed as a zero handle.
        /// </summary>
        public virtual OdTvResult seek(OdTvBlockId blockId) {
            OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvBlocksIterator_seek(swigCPtr, OdTvBlockId.getCPtr(blockId));
            if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

    }
}
