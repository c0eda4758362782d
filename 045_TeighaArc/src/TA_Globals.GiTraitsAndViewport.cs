namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using TD = Teigha.TD;
    using Teigha.Core;
    
    /// <summary>AEC Gi traits.</summary>
    public class AECGiTraits : OdGiSubEntityTraits {
		/// <summary>
		/// Holds the native pointer as it was passed to the constructor. The base class keeps its
		/// own copy converted to OdGiSubEntityTraits, and calls declared on this class must pass
		/// this one.
		/// </summary>
		private HandleRef swigCPtr;
        /// <summary>
        /// The lock is per instance. It serializes Dispose on this wrapper only; two wrappers over
        /// one native pointer use separate locks.
        /// </summary>
        private object locker = new object();

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGiTraits(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiTraits_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
        }

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECGiTraits obj) {
			// A null wrapper maps to a null native pointer instead of throwing, so null arguments
			// reach the native side as null.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~AECGiTraits() {
			Dispose();
		}

		/// <summary>Use it to release AECGiTraits instance.</summary>
		public override void Dispose() {
		    // Dispose is also run by the finalizer and may be called more than once. A zero handle
		    // means this instance has already let go of its native object, so only the base
		    // release runs.
		    if(swigCPtr.Handle != IntPtr.Zero) {
		      if (swigCMemOwn) {
				  lock(locker) {
                    // The handle and ownership flag are checked again inside the lock because
                    // another thread may have deleted the object between the outer check and
                    // taking the lock.
                    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                      // Ownership is cleared before the native delete, so a second Dispose, even
                      // one that re-enters during the delete, cannot free the same object twice.
                      swigCMemOwn = false;
                      CyneNix.delete_AECGiTraits(swigCPtr);
                    }
			      }
                  swigCMemOwn = false;
		      }
              // The handle is zeroed for owning and non-owning wrappers alike. Every later native
              // call through this instance passes a null pointer.
              swigCPtr = new HandleRef(null, IntPtr.Zero);
		    }
            System.GC.SuppressFinalize(this);
            // The base release always runs, also when this handle was already zero.
            base.Dispose();
		}

		/// <summary>Converts specified object to AECGiTraits. Use it instead of regular cast.</summary>
		public static AECGiTraits cast(OdRxObject pObj) { 
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiTraits_cast(OdRxObject.getCPtr(pObj));
			AECGiTraits result = null;
			// With an active memory transaction, one owning wrapper goes to the transaction and
			// the caller gets a second, non-owning wrapper over the same pointer. The native
			// object then lives until the transaction ends, and the returned wrapper must not be
			// used after that. Without a transaction the caller's wrapper owns the object, and its
			// Dispose deletes it.
			if (txn != null) {
				txn.AddObject((AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, true);
			// Native errors are recorded as pending rather than thrown across the interop
			// boundary, and are rethrown here. The result is already wrapped at this point, and
			// any wrapper made above is not returned.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns OdRxClass object uniquely identified the AECGiTraits class.</summary>
		/// <returns>OdRxClass</returns>
		public static OdRxClass desc() { 
			// The descriptor is wrapped with the ownership flag false, so this wrapper is not
			// responsible for freeing it.
			OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGiTraits_desc(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns OdRxClass object which describes actual type of this AECGiTraits instance.</summary>
		/// <returns>OdRxClass</returns>
		public override OdRxClass isA() { 
			OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGiTraits_isA(swigCPtr), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}


		/// <summary>Queries for the OdRxObject, which implements protocol described by given class.</summary>
		/// <param name="protocolClass">Protocol class.</param>
		/// <remarks>Returns null handle if specified OdRxObject is not found.</remarks>
		public override OdRxObject queryX(OdRxClass protocolClass) { 
			// Wrapped without ownership, like desc and isA.
			OdRxObject result = Helpers.odrxCreateObjectInternal(CyneNix.AECGiTraits_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}
	
		/// <summary>Creates a new AECGiTraits object.</summary>
		/// <returns>AECGiTraits smart pointer.</returns>
		public static AECGiTraits createObject() { 
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiTraits_createObject();
			AECGiTraits result = null;
			if (txn != null) {
				txn.AddObject((AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECGiTraits)Helpers.odrxCreateObjectInternal(cPtr, true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Retrieves an AECGiTraits object with the default values.</summary>
		/// <returns>AECGiTraits smart pointer.</returns>
		public static AECGiTraits GetNullTraits() { 
			// The default traits object is wrapped without ownership, unlike createObject.
			AECGiTraits result = (AECGiTraits)Helpers.odrxCreateObjectInternal(CyneNix.AECGiTraits_GetNullTraits(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Resets the stored display component entity.</summary>
		public virtual void ResetDispCompEnt() {
			// There is no result. Failure shows only as the pending exception rethrown below.
			CyneNix.AECGiTraits_ResetDispCompEnt(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>Sets the current display component of the traits to eComp with the material idMaterialDef.</summary>
		/// <param name="pDCE">The component entity, which contains the display component data.</param>
		/// <param name="eComp">The desired display component of the component entity.</param>
		/// <param name="idMaterialDef">Material definition object id.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyDispCompEnt(AECDispCompEnt pDCE, DisplayComponents eComp, TD.OdDbObjectId idMaterialDef) { 
			// The enum crosses as its int value, so the native side must use the same numbering as
			// DisplayComponents.
			bool result = CyneNix.AECGiTraits_ApplyDispCompEnt__SWIG_0(swigCPtr, AECDispCompEnt.getCPtr(pDCE), (int)eComp, TD.OdDbObjectId.getCPtr(idMaterialDef));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Sets the current display component of the traits to eComp.</summary>
		/// <param name="pDCE">The component entity, which contains the display component data.</param>
		/// <param name="eComp">The desired display component of the component entity.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyDispCompEnt(AECDispCompEnt pDCE, DisplayComponents eComp) { 
			// This overload calls a separate native entry point; it does not pass a default
			// material id.
			bool result = CyneNix.AECGiTraits_ApplyDispCompEnt__SWIG_1(swigCPtr, AECDispCompEnt.getCPtr(pDCE), (int)eComp);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies eComp display component with byMaterial specification.</summary>
		/// <param name="eComp">The desired display component.</param>
		/// <param name="idMaterialDef">Material definition object id.</param>
		/// <returns>true if implicit material override shall apply</returns>
		public virtual bool ApplyMaterialDispCompEnt(DisplayComponents eComp, TD.OdDbObjectId idMaterialDef) { 
			bool result = CyneNix.AECGiTraits_ApplyMaterialDispCompEnt(swigCPtr, (int)eComp, TD.OdDbObjectId.getCPtr(idMaterialDef));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies linework draw code.</summary>
		/// <param name="pDCE">component entity.</param>
		/// <param name="idMaterialDef">appearance a material.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyLineworkDC(AECDispCompEnt pDCE, TD.OdDbObjectId idMaterialDef) { 
			bool result = CyneNix.AECGiTraits_ApplyLineworkDC__SWIG_0(swigCPtr, AECDispCompEnt.getCPtr(pDCE), TD.OdDbObjectId.getCPtr(idMaterialDef));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies linework draw code.</summary>
		/// <param name="pDCE">component entity.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyLineworkDC(AECDispCompEnt pDCE) { 
			bool result = CyneNix.AECGiTraits_ApplyLineworkDC__SWIG_1(swigCPtr, AECDispCompEnt.getCPtr(pDCE));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies 3D body draw code.</summary>
		/// <param name="pDCE">component entity.</param>
		/// <param name="idMaterialDef">appearance a material.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool Apply3DBodyDC(AECDispCompEnt pDCE, TD.OdDbObjectId idMaterialDef) { 
			bool result = CyneNix.AECGiTraits_Apply3DBodyDC__SWIG_0(swigCPtr, AECDispCompEnt.getCPtr(pDCE), TD.OdDbObjectId.getCPtr(idMaterialDef));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies 3D body draw code.</summary>
		/// <param name="pDCE">component entity.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool Apply3DBodyDC(AECDispCompEnt pDCE) { 
			bool result = CyneNix.AECGiTraits_Apply3DBodyDC__SWIG_1(swigCPtr, AECDispCompEnt.getCPtr(pDCE));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies hatch draw code.</summary>
		/// <param name="pDCH">AECDispCompHatch entity.</param>
		/// <param name="idMaterialDef">appearance a material.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyHatchDC(AECDispCompHatch pDCH, TD.OdDbObjectId idMaterialDef) { 
			bool result = CyneNix.AECGiTraits_ApplyHatchDC__SWIG_0(swigCPtr, AECDispCompHatch.getCPtr(pDCH), TD.OdDbObjectId.getCPtr(idMaterialDef));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Applies hatch draw code.</summary>
		/// <param name="pDCH">AECDispCompHatch entity.</param>
		/// <returns>true if all went ok.</returns>
		public virtual bool ApplyHatchDC(AECDispCompHatch pDCH) { 
			bool result = CyneNix.AECGiTraits_ApplyHatchDC__SWIG_1(swigCPtr, AECDispCompHatch.getCPtr(pDCH));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns the current hatch component.</summary>
		/// <returns>AECDispCompHatch ptr</returns>
		public virtual AECDispCompHatch GetHatchDispCompEnt() { 
			// Same transaction rule as cast: inside a transaction the returned wrapper does not
			// own the component.
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiTraits_GetHatchDispCompEnt(swigCPtr);
			AECDispCompHatch result = null;
			if (txn != null) {
				txn.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(cPtr, true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Retrieves current material definition object id.</summary>
		/// <returns>TD.OdDbObjectId representing application-defined material definition</returns>
		public virtual TD.OdDbObjectId GetMaterialDef() { 
			// The id wrapper is created owning the native object returned by the call, so
			// disposing it frees that object.
			TD.OdDbObjectId result = new TD.OdDbObjectId(CyneNix.AECGiTraits_GetMaterialDef(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns whether the current display component physical attributes are by material.</summary>
		public virtual bool IsByMaterial() {
			bool result = CyneNix.AECGiTraits_IsByMaterial(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns the last passed-in DisplayComponents enum.</summary>
		/// <returns>One of the DisplayComponents enum constants</returns>
		public virtual DisplayComponents GetDisplayComponentType() { 
			// The int is cast without a range check. A value not declared in DisplayComponents
			// comes back as an undeclared enum value, not an error.
			DisplayComponents result = (DisplayComponents)CyneNix.AECGiTraits_GetDisplayComponentType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}
	/// <summary>Gets current AECDispCompEnt override object.</summary>
		/// <returns>AECDispCompEnt ptr</returns>
		public virtual AECDispCompEnt GetDispCompEntOverride() { 
			// Same transaction rule as cast.
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiTraits_GetDispCompEntOverride(swigCPtr);
			AECDispCompEnt result = null;
			if (txn != null) {
				txn.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Sets the AECDispCompEnt override object.</summary>
		/// <param name="ptrComp">Override component entity.</param>
		public virtual void SetDispCompEntOverride(AECDispCompEnt ptrComp) { 
			// A null argument is passed on as a null native pointer.
			CyneNix.AECGiTraits_SetDispCompEntOverride(swigCPtr, AECDispCompEnt.getCPtr(ptrComp));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
	}

    /// <summary>AEC Gi viewport.</summary>
    public class AECGiViewport : OdRxObject {
		/// <summary>
		/// Holds the pointer as passed in. The base OdRxObject keeps its own converted copy, and
		/// calls declared on this class must pass this one.
		/// </summary>
		private HandleRef swigCPtr;
        private object locker = new object();

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGiViewport(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiViewport_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
        }

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECGiViewport obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~AECGiViewport() {
			Dispose();
		}

		/// <summary>Use it to release AECGiViewport instance.</summary>
		public override void Dispose() {
		    // Same release rules as AECGiTraits.Dispose. A zero handle means the object was
		    // already released, and the ownership flag is cleared before the native delete so it
		    // is never freed twice.
		    if(swigCPtr.Handle != IntPtr.Zero) {
		      if (swigCMemOwn) {
				  lock(locker) {
                    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                      swigCMemOwn = false;
                      CyneNix.delete_AECGiViewport(swigCPtr);
                    }
			      }
                  swigCMemOwn = false;
		      }
              swigCPtr = new HandleRef(null, IntPtr.Zero);
		    }
            System.GC.SuppressFinalize(this);
            base.Dispose();
		}

		/// <summary>Converts specified object to AECGiViewport. Use it instead of regular cast.</summary>
		public static AECGiViewport cast(OdRxObject pObj) { 
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiViewport_cast(OdRxObject.getCPtr(pObj));
			AECGiViewport result = null;
			// With a transaction the caller gets a non-owning wrapper that is valid only until the
			// transaction ends. Otherwise the returned wrapper owns the viewport.
			if (txn != null) {
				txn.AddObject((AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns OdRxClass object uniquely identified the AECGiViewport class.</summary>
		/// <returns>OdRxClass</returns>
		public static OdRxClass desc() { 
			OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGiViewport_desc(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns OdRxClass object which describes actual type of this AECGiViewport instance.</summary>
		/// <returns>OdRxClass</returns>
		public override OdRxClass isA() { 
			OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECGiViewport_isA(swigCPtr), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}


		/// <summary>Queries for the OdRxObject, which implements protocol described by given class.</summary>
		/// <param name="protocolClass">Protocol class.</param>
		/// <remarks>Returns null handle if specified OdRxObject is not found.</remarks>
		public override OdRxObject queryX(OdRxClass protocolClass) { 
			OdRxObject result = Helpers.odrxCreateObjectInternal(CyneNix.AECGiViewport_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}
	
		/// <summary>Creates a new AECGiViewport object.</summary>
		/// <returns>AECGiViewport smart pointer.</returns>
		public static AECGiViewport createObject() { 
			MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr cPtr = CyneNix.AECGiViewport_createObject();
			AECGiViewport result = null;
			if (txn != null) {
				txn.AddObject((AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, true));
				result = (AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, false);
			}
			else
				result = (AECGiViewport)Helpers.odrxCreateObjectInternal(cPtr, true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Retrieves an AECGiViewport object with the default values.</summary>
		/// <returns>AECGiViewport smart pointer.</returns>
		public static AECGiViewport GetNullViewport() { 
			// The default viewport is wrapped without ownership, unlike createObject.
			AECGiViewport result = (AECGiViewport)Helpers.odrxCreateObjectInternal(CyneNix.AECGiViewport_GetNullViewport(), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns the view direction of the current viewport.</summary>
		/// <returns>View direction of the current viewport.</returns>
		public virtual Core.OdGeVector3d GetViewDirection() { 
			// The vector wrapper owns the native object returned by the call.
			Core.OdGeVector3d result = new Core.OdGeVector3d(CyneNix.AECGiViewport_GetViewDirection(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns current view target of the current viewport.</summary>
		/// <returns>OdGePoint3d.</returns>
		public virtual Core.OdGePoint3d GetViewTarget() { 
			Core.OdGePoint3d result = new Core.OdGePoint3d(CyneNix.AECGiViewport_GetViewTarget(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns marker size of the current viewport.</summary>
		/// <returns>marker size of the viewport.</returns>
		public virtual double GetMarkerSize() { 
			// A plain double crosses the boundary directly, so no wrapper or ownership is
			// involved.
			double result = CyneNix.AECGiViewport_GetMarkerSize(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns transformation from world to eye space of the current viewport.</summary>
		/// <returns>OdGeMatrix3d.</returns>
		public virtual Core.OdGeMatrix3d GetWorldToEye() { 
			// The matrix wrapper owns the native object returned by the call.
			Core.OdGeMatrix3d result = new Core.OdGeMatrix3d(CyneNix.AECGiViewport_GetWorldToEye(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}

		/// <summary>Returns the AECDbViewport object ID stored in the current viewport.</summary>
		/// <returns>AECDbViewport object ID.</returns>
		public virtual TD.OdDbObjectId GetDbViewport() { 
			// The id wrapper owns the native object returned by the call.
			TD.OdDbObjectId result = new TD.OdDbObjectId(CyneNix.AECGiViewport_GetDbViewport(swigCPtr), true);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return result;
		}
	}
}
