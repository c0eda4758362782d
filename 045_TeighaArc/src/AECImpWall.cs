/*
 * Wraps a native wall object behind a managed class: every public member forwards to a matching
 * CyneNix entry point using the held native handle, then rethrows any exception the native call
 * left pending before returning. Native memory ownership is tracked per wrapper. Dispose and the
 * finalizer release the native object only when this wrapper owns it. Members that return new
 * wrapper objects first ask the memory manager for a current transaction. When one exists, an
 * owning wrapper is parked in the transaction and a non-owning wrapper is returned, so the
 * transaction, not the caller, decides when the native object is released.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Managed view of a native wall that derives from AECImpGeo; the base class receives the
    /// upcast pointer, while this class keeps its own handle to the native wall for the
    /// wall-specific calls below.
    /// </summary>
    public class AECImpWall : AECImpGeo {
        /// <summary>
        /// Handle to the native wall, passed to each CyneNix call; Dispose resets it to
        /// IntPtr.Zero, which is how later Dispose calls know there is nothing left to free.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Per-instance lock so that the check-and-delete in Dispose runs at most once even when
        /// Dispose and the finalizer race on different threads.
        /// </summary>
        private object locker = new object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECImpWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpWall_SWIGUpcast(cPtr), cMemoryOwn) {
            // Keeps the raw wall pointer, not the upcast one, because the AECImpWall_* entry
            // points expect the wall pointer itself.
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECImpWall obj) {
            // A null wrapper maps to a zero handle rather than throwing, so callers can pass null
            // straight through to native calls, as SetTopCutLine does with its argument.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization; it then
        /// frees the native wall through the same path.
        /// </summary>
        ~AECImpWall() {
            Dispose();
        }

        public override void Dispose() {
            // A zero handle means the object is already released, so repeated Dispose calls skip
            // the delete and only reach the base Dispose.
            if(swigCPtr.Handle != IntPtr.Zero) {
                if(swigCMemOwn) {
                    // The ownership flag is checked again inside the lock, so when two threads
                    // both pass the outer test only the first one deletes; e.g. a first call with
                    // ownership deletes and clears the flag, and a second sees the flag false and
                    // does nothing.
                    lock(locker) {
                        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                            // The flag is cleared before the native delete, so a reentrant or
                            // concurrent Dispose cannot delete the same pointer twice.
                            swigCMemOwn = false;
                            CyneNix.delete_AECImpWall(swigCPtr);
                        }
                    }
                    swigCMemOwn = false;
                }
                // The handle is zeroed even for non-owning wrappers, so any later member call on
                // this object passes a zero handle to native code.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // The base class still runs its own Dispose, which handles the upcast handle it
            // received in the constructor.
            base.Dispose();
        }

        /// <summary>
        /// For internal use. 
        ///</summary>
        new public static AECImpWall cast(Teigha.Core.OdRxObject pObj) {
			// With a transaction present, the native result gets two wrappers: an owning one
			// handed to the transaction and a non-owning one returned, so the object lives until
			// the transaction ends rather than until the returned wrapper is collected.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpWall rxObj = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
				// The owning wrapper is added to the transaction before the pending-exception
				// check below, so it is already registered even if the cast call then throws.
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpWall);
				rxObj = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpWall;
			}
			else
			rxObj = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true) as AECImpWall;
			// Native errors are not returned as values; they are stored as a pending exception and
			// rethrown here, after the wrapper has been built.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return rxObj;
		}

		/// <summary>
		/// For internal use. 
		///</summary>
		new public static Teigha.Core.OdRxClass desc() {
			// The class descriptor is wrapped without ownership (false), so disposing the returned
			// OdRxClass never deletes the shared native descriptor.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_desc(), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxClass isA() {
			// Unlike desc, which is static, this asks the native instance for its runtime class,
			// again wrapped without ownership.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Returns the protocol extension the native object reports for protocolClass, wrapped
			// without ownership; the result is typed as the general OdRxObject.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		new public static AECImpWall createObject() {
			// Creates a new native wall and wraps it under the same transaction rule as cast:
			// owned by the transaction if one is active, otherwise by the returned wrapper.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpWall rxObj = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_createObject();
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpWall);
				rxObj = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpWall;
			}
			else
			rxObj = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_createObject(), true) as AECImpWall;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return rxObj;
		}

		public override UInt16 GetAECType() {
			// Returns the native type code as reported by the native object; the wrapper does not
			// interpret the number.
			UInt16 ret = CyneNix.AECImpWall_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void referenceModule() {
			// No return value; any failure reaches the caller only as the pending exception
			// rethrown below.
			CyneNix.AECImpWall_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
			// Reads the wall's fields from the supplied filer and converts the native integer
			// result to OdResult, so callers inspect the result code as well as catching
			// exceptions.
			Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpWall_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
			// Writes the wall's fields to the filer; unlike the reading counterpart it has no
			// result code, so errors come only as exceptions.
			CyneNix.AECImpWall_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			// Reads the fields from a DXF filer and returns the native result code converted to
			// OdResult.
			Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpWall_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			// Writes the fields to a DXF filer; failures surface only through the
			// pending-exception check.
			CyneNix.AECImpWall_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.TD.OdDbObjectId GetStyle() {
			// The native call returns a new id object, so the managed OdDbObjectId is created as
			// its owner (true) and frees it when disposed.
			Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpWall_GetStyle(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
			// Passes the id's native pointer; the wrapper performs no check that the id refers to
			// a style.
			CyneNix.AECImpWall_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public void EnableAutoAdjustOpeningsOnResize(bool bEnable) {
			// Sets the native flag that the name ties to adjusting openings on resize; what the
			// flag changes is decided entirely on the native side.
			CyneNix.AECImpWall_EnableAutoAdjustOpeningsOnResize(swigCPtr, bEnable);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public bool IsAutoAdjustOpeningsOnResize() {
			// Reads back the value last set with EnableAutoAdjustOpeningsOnResize, as held by the
			// native object.
			bool ret = CyneNix.AECImpWall_IsAutoAdjustOpeningsOnResize(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public double GetWidth() {
			// Width is read from the native object on every call; nothing is cached in the managed
			// wrapper.
			double ret = CyneNix.AECImpWall_GetWidth(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetWidth(double dWidth) {
			// The value is forwarded unchanged, so zero, negative or NaN widths reach native code
			// without any managed check.
			CyneNix.AECImpWall_SetWidth(swigCPtr, dWidth);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public double GetHeight() {
			// Like GetWidth, returns the native value directly with no caching.
			double ret = CyneNix.AECImpWall_GetHeight(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetHeight(double dHeight) {
			// Forwarded unchanged to native code; any range rules are enforced there, if at all.
			CyneNix.AECImpWall_SetHeight(swigCPtr, dHeight);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public virtual double GetLength() {
			// Virtual, unlike width and height, so derived wrappers may replace how length is
			// obtained.
			double ret = CyneNix.AECImpWall_GetLength(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual void SetLength(double dLength) {
			// Virtual and forwarded unchanged; any derived values stored natively are updated
			// there, not here.
			CyneNix.AECImpWall_SetLength(swigCPtr, dLength);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public virtual double GetArcRadius() {
			// Virtual getter for the arc radius, read from the native object on each call.
			double ret = CyneNix.AECImpWall_GetArcRadius(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual void SetArcRadius(double dRadius) {
			// The radius is forwarded as given; the wrapper does not relate it to length or angle.
			CyneNix.AECImpWall_SetArcRadius(swigCPtr, dRadius);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public virtual double GetDeltaAngle() {
			// Virtual getter for the swept angle, in whatever units the native object stores.
			double ret = CyneNix.AECImpWall_GetDeltaAngle(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual void SetDeltaAngle(double dAngle) {
			// Forwarded without normalisation, so a value is passed on exactly as the caller
			// supplies it.
			CyneNix.AECImpWall_SetDeltaAngle(swigCPtr, dAngle);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public virtual Teigha.Core.OdGePoint2d GetArcCenter() {
			// The returned point is a new native object owned by the managed OdGePoint2d (true);
			// the wrapper has no matching setter for the centre.
			Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECImpWall_GetArcCenter(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual bool IsClockwise() {
			// Reads the native direction flag used with the arc values above.
			bool ret = CyneNix.AECImpWall_IsClockwise(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual void SetIsClockwise(bool bDirection) {
			// Sets the direction flag; the wrapper does not recompute any arc values itself.
			CyneNix.AECImpWall_SetIsClockwise(swigCPtr, bDirection);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public WallJustification GetJustification() {
			// The native integer is cast straight to WallJustification, so a value with no named
			// member still comes back as an unnamed enum value instead of failing.
			WallJustification ret = (WallJustification)CyneNix.AECImpWall_GetJustification(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetJustification(WallJustification eJustification) {
			// The enum travels as its underlying int, so any int cast to WallJustification is
			// accepted by this wrapper.
			CyneNix.AECImpWall_SetJustification(swigCPtr, (int)eJustification);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public double GetCleanupRadius() {
			// Read from the native object on every call; no caching in the wrapper.
			double ret = CyneNix.AECImpWall_GetCleanupRadius(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetCleanupRadius(double dCleanupRadius) {
			// Forwarded unchanged; no range check on the radius in managed code.
			CyneNix.AECImpWall_SetCleanupRadius(swigCPtr, dCleanupRadius);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public Teigha.TD.OdDbObjectId GetCleanupGroupDef() {
			// Like GetStyle, the returned id is a new native object owned by the managed wrapper.
			Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpWall_GetCleanupGroupDef(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetCleanupGroupDef(Teigha.TD.OdDbObjectId idCleanupGroup) {
			// Only the id's native pointer is passed; the id object stays owned by the caller.
			CyneNix.AECImpWall_SetCleanupGroupDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCleanupGroup));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public WallGraphLinePosition GetGraphLinePosition() {
			// Same int-to-enum cast as GetJustification; unknown native values are not rejected.
			WallGraphLinePosition ret = (WallGraphLinePosition)CyneNix.AECImpWall_GetGraphLinePosition(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetGraphLinePosition(WallGraphLinePosition ePosition) {
			// The enum is sent as its int value without validation.
			CyneNix.AECImpWall_SetGraphLinePosition(swigCPtr, (int)ePosition);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public bool UseAutomaticCleanups() {
			// Reports the native cleanup flag last set through SetAutomaticCleanups.
			bool ret = CyneNix.AECImpWall_UseAutomaticCleanups(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void SetAutomaticCleanups(bool bAutoCleanup) {
			// Sets the flag only; whether cleanup happens at once is decided in native code.
			CyneNix.AECImpWall_SetAutomaticCleanups(swigCPtr, bAutoCleanup);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public AECWallCutLine GetTopCutLine() {
			// Returns the top cut line under the transaction rule described for cast; when a
			// transaction is active the caller receives a non-owning wrapper.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCutLine ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetTopCutLine(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCutLine);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCutLine;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetTopCutLine(swigCPtr), true) as AECWallCutLine;
			// The wrapper is built before this check, so under a transaction an owning wrapper may
			// already be registered when the exception is thrown.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallCutLine CreateTopCutLine() {
			// Has the native side create a top cut line and wraps the result under the same
			// ownership rule as GetTopCutLine.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCutLine ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_CreateTopCutLine(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCutLine);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCutLine;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_CreateTopCutLine(swigCPtr), true) as AECWallCutLine;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void RemoveTopCutLine() {
			// Removes the top cut line on the native side; managed wrappers obtained earlier are
			// not touched, so their later calls go straight to native code.
			CyneNix.AECImpWall_RemoveTopCutLine(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public AECWallCutLine GetBottomCutLine() {
			// Bottom-line counterpart of GetTopCutLine, with the same two-wrapper ownership when a
			// transaction is active.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCutLine ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetBottomCutLine(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCutLine);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCutLine;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetBottomCutLine(swigCPtr), true) as AECWallCutLine;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallCutLine CreateBottomCutLine() {
			// Bottom-line counterpart of CreateTopCutLine, wrapped under the same ownership rule.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCutLine ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_CreateBottomCutLine(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCutLine);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCutLine;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_CreateBottomCutLine(swigCPtr), true) as AECWallCutLine;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void RemoveBottomCutLine() {
			// Bottom-line counterpart of RemoveTopCutLine; earlier wrappers are likewise left
			// alone.
			CyneNix.AECImpWall_RemoveBottomCutLine(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public void SetTopCutLine(AECWallCutLine pCutLine) {
			// A null pCutLine becomes a zero handle through getCPtr, so null is passed to native
			// code instead of throwing here.
			CyneNix.AECImpWall_SetTopCutLine(swigCPtr, AECWallCutLine.getCPtr(pCutLine));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public void SetBottomCutLine(AECWallCutLine pCutLine) {
			// Same as SetTopCutLine for the bottom line, including the null-to-zero-handle
			// mapping.
			CyneNix.AECImpWall_SetBottomCutLine(swigCPtr, AECWallCutLine.getCPtr(pCutLine));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public uint GetStyleOverrideCount() {
			// Count for the style-override accessors below; the by-index call is expected to use
			// indices chosen against this count.
			uint ret = CyneNix.AECImpWall_GetStyleOverrideCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallStyleOverride GetStyleOverrideByIndex(uint iIndex) {
			// The index goes to native code unchecked; the managed side does no bounds test
			// against GetStyleOverrideCount.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallStyleOverride ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetStyleOverrideByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallStyleOverride);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallStyleOverride;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetStyleOverrideByIndex(swigCPtr, iIndex), true) as AECWallStyleOverride;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetStyleOverrides() {
			// Returns the whole override collection as an AECImpArray, under the same
			// transaction-based ownership as the single-item getters.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetStyleOverrides(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetStyleOverrides(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public uint GetInterferenceCount() {
			// Count for the interference accessors; fetched natively on every call.
			uint ret = CyneNix.AECImpWall_GetInterferenceCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallInterference GetInterferenceByIndex(uint iIndex) {
			// Index is passed unchecked; the result is wrapped under the transaction ownership
			// rule.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallInterference ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetInterferenceByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallInterference);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallInterference;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetInterferenceByIndex(swigCPtr, iIndex), true) as AECWallInterference;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetInterferences() {
			// Collection form of the interference getters, wrapped like GetStyleOverrides.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetInterferences(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetInterferences(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public uint GetMergeInfoCount() {
			// Count for the merge-info accessors; fetched natively on every call.
			uint ret = CyneNix.AECImpWall_GetMergeInfoCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallMergeInfo GetMergeInfoByIndex(uint iIndex) {
			// Index forwarded unchecked; ownership follows the current transaction as in cast.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallMergeInfo ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetMergeInfoByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallMergeInfo);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallMergeInfo;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetMergeInfoByIndex(swigCPtr, iIndex), true) as AECWallMergeInfo;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetMergeInfos() {
			// Collection form of the merge-info getters, wrapped the same way as the other
			// AECImpArray results.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetMergeInfos(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetMergeInfos(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public uint GetCustomGeometryCount() {
			// Count for the custom-geometry accessors, read natively on each call.
			uint ret = CyneNix.AECImpWall_GetCustomGeometryCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallCustomGeometry GetCustomGeometryByIndex(uint iIndex) {
			// Index forwarded unchecked; ownership follows the current transaction.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCustomGeometry ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetCustomGeometryByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCustomGeometry);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCustomGeometry;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetCustomGeometryByIndex(swigCPtr, iIndex), true) as AECWallCustomGeometry;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetCustomGeometries() {
			// Collection form of the custom-geometry getters, returned as an AECImpArray.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetCustomGeometries(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetCustomGeometries(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public uint GetModifierCount() {
			// Count for the modifier accessors, read natively on each call.
			uint ret = CyneNix.AECImpWall_GetModifierCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallModifier GetModifierByIndex(uint iIndex) {
			// Index forwarded unchecked; ownership follows the current transaction.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallModifier ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetModifierByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallModifier);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallModifier;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetModifierByIndex(swigCPtr, iIndex), true) as AECWallModifier;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetModifiers() {
			// Collection form of the modifier getters, wrapped like the other arrays.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetModifiers(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetModifiers(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
			// No return value: results come back through the vector the caller supplies, so the
			// caller creates and owns that vector before the call.
			CyneNix.AECImpWall_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.TD.OdDbObjectId GetMaterial(UInt16 iMaterialId) {
			// Looks up by an id such as those from GetMaterialIds; the returned object id is a new
			// native object owned by the managed wrapper.
			Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpWall_GetMaterial(swigCPtr, iMaterialId), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public uint GetWallCompOverrideCount() {
			// Count for the wall-component-override accessors, read natively on each call.
			uint ret = CyneNix.AECImpWall_GetWallCompOverrideCount(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECWallCompOverride GetWallCompOverrideByIndex(uint iIndex) {
			// Index forwarded unchecked; ownership follows the current transaction.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECWallCompOverride ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetWallCompOverrideByIndex(swigCPtr, iIndex);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECWallCompOverride);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECWallCompOverride;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetWallCompOverrideByIndex(swigCPtr, iIndex), true) as AECWallCompOverride;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public AECImpArray GetWallCompOverrides() {
			// Collection form of the component-override getters, wrapped like the other
			// AECImpArray results.
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			AECImpArray ret = null;
			if (mt != null)
			{
				IntPtr instancePtr = CyneNix.AECImpWall_GetWallCompOverrides(swigCPtr);
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, true) as AECImpArray);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternal(instancePtr, false) as AECImpArray;
			}
			else
			ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpWall_GetWallCompOverrides(swigCPtr), true) as AECImpArray;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override void SubClose() {
			// Overrides the base close hook by forwarding to the wall's native implementation;
			// failures surface only through the pending-exception check.
			CyneNix.AECImpWall_SubClose(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

	}

}
