namespace Teigha.Arc {
    using Teigha.Core;
    using Teigha.TD;
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    /// <summary>
    /// Provides the programming interface for the AEC Door object.
    /// </summary>
    public class AECDbDoor : AECDbOpenFiller {
        private HandleRef swigCPtr;
        private object locker = new object();

        #region Constructors, Destructor, Aux. internal and public routines

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECDbDoor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDoor_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDoor obj) {
            // A null wrapper maps to a zero handle, so a null argument reaches native code as a
            // null pointer rather than raising here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
		protected override void Dispose(bool disposing) {
            // Locking keeps two threads from both seeing a live handle and deleting the native
            // object twice.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    // Clearing the ownership flag before the native delete means a repeated or
                    // re-entrant Dispose cannot delete the same object again.
                    if(swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDoor(swigCPtr);
                    }
                    // The handle is zeroed even when this wrapper did not own the object, so later
                    // calls see a dead wrapper instead of a pointer the owner may already have
                    // freed.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // The base is disposed on every call, even when the handle was already zero, so it
                // releases its own upcast pointer.
                base.Dispose(disposing);
            }
        }
        #endregion
        /// <summary>
        /// Returns the specified object as an AECDbDoor. Returns NULL if the specified object is not an AECDbDoor.  This operation is often referred to as a downcast.
        /// </summary>
        /// <param name="pObj">(OdRxObject*) Object to be tested.</param>
        public static AECDbDoor cast(OdRxObject pObj) {
            // Under an active transaction two wrappers share one native pointer: the one
            // registered with the transaction owns it (true) and frees it when the transaction
            // ends, while the returned one does not own it (false) and must not be used after
            // that. With no transaction, the returned wrapper owns the pointer and the caller must
            // dispose it.
            MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr objRef = CyneNix.AECDbDoor_cast(OdRxObject.getCPtr(pObj));
            AECDbDoor ret = null;
            if (transaction != null)
            {
                // Build and register the owning wrapper before creating the non-owning one that is
                // returned, so the pointer always has exactly one owner.
                transaction.AddObject((AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true));
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, false);
            }
            else
            {
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true);
            }
            // The native call reports errors by leaving a pending exception rather than by its
            // return value, so this check must come after the wrappers are built and before
            // returning; a result built from a failed call is never handed back.
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the RXClass object associated with this object's class.
        /// </summary>
        public static OdRxClass desc() {
            // The class descriptor is wrapped without ownership, so disposing it never frees the
            // shared native descriptor.
            OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDoor_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the class of this DB Object.
        /// </summary>
        public override OdRxClass isA() {
            // Wrapped without ownership, like desc.
            OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDoor_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <param name="protocolClass">(OdRxClass*)</param>
        public override OdRxObject queryX(OdRxClass protocolClass) {
            // The result is wrapped without ownership, so the caller never frees it through this
            // wrapper.
            OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDoor_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates new instance of class.
        /// </summary>
        public static AECDbDoor createObject() {
            // Same ownership rule as in cast: the transaction owns the new native object when one
            // is active, otherwise the caller does.
            MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr objRef = CyneNix.AECDbDoor_createObject();
            AECDbDoor ret = null;
            if (transaction != null)
            {
                transaction.AddObject((AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true));
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, false);
            }
            else
            {
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Returns the ObjectARX unique ObjectType for this object.
        /// </summary>
        public override ushort GetAECType() {
            ushort ret = CyneNix.AECDbDoor_GetAECType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public void referenceModule() {
            CyneNix.AECDbDoor_referenceModule(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Read DXF defined data from ACHDBDOOR section.
        /// </summary>
        /// <remarks>
        /// Parameters:
        /// pFiler:  (I) DXF filer to process.
        /// 
        /// Returns:
        /// Returns eOk if successful, or an appropriate error code if not.
        /// </remarks>
        /// <param name="pFiler">(OdDbDxfFiler*)</param>
        public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
            OdResult ret = (OdResult)CyneNix.AECDbDoor_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Write DXF defined data of ACHDBDOOR section.
        /// </summary>
        /// <remarks>
        /// Parameters:
        /// pFiler:  (I) DXF filer to process.
        /// 
        /// </remarks>
        /// <param name="pFiler">(OdDbDxfFiler*)</param>
        public override void dxfOutFields(OdDbDxfFiler pFiler) {
            CyneNix.AECDbDoor_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        /// <param name="idBlock">(OdDbObjectId)</param>
        /// <param name="idDoorStyle">(OdDbObjectId)</param>
        public static AECDbDoor CreateAECObject(OdDbObjectId idBlock, OdDbObjectId idDoorStyle) {
            // Same ownership rule as in cast; both ids are passed by native pointer, and a null id
            // becomes a null pointer.
            MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr objRef = CyneNix.AECDbDoor_CreateAECObject(OdDbObjectId.getCPtr(idBlock), OdDbObjectId.getCPtr(idDoorStyle));
            AECDbDoor ret = null;
            if (transaction != null)
            {
                transaction.AddObject((AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true));
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, false);
            }
            else
            {
                ret = (AECDbDoor)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDoor), objRef, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Shape GetShapeType() {
            Shape ret = (Shape)CyneNix.AECDbDoor_GetShapeType(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override OdDbObjectId GetProfileDefinition() {
            // The id is returned by value from native code, so each result is a fresh native copy
            // that either the transaction or the caller must free.
            MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr objRef = CyneNix.AECDbDoor_GetProfileDefinition(swigCPtr);
            OdDbObjectId ret = null;
            if (transaction != null)
            {
                transaction.AddObject(new OdDbObjectId(objRef, true));
                ret = new OdDbObjectId(objRef, false);
            }
            else
            {
                ret = new OdDbObjectId(objRef, true);
            }
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Get real class name for RTTI emulating.
        /// </summary>
        protected static string getRealClassName(System.IntPtr ptr) {
            // Used to find the most derived native class name so that a wrapper of the matching
            // managed type can be created.
            string ret = CyneNix.AECDbDoor_getRealClassName(ptr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// This function provides a status update when grips are being stretched. The passed enum value should
        /// indicate the grip status and the grip that is being affected.
        /// </summary>
        /// <remarks>
        /// For default implementation see OdDbEntity::gripStatus
        /// </remarks>
		public void vb_gripStatus(GripStat status) {
			// Forwards to the virtual gripStatus, so any override is used.
			this.gripStatus(status);
		}

        /// <summary>
        /// Gets the visibility of this Entity as an enumerated value.
        /// </summary>
        /// <remarks>
        /// This function first checks to see if the visibility is set to Invisible with a call
        /// to OdDbEntity::visibility(). If the visibility is set to a value other than Invisible, this function
        /// checks the visibility status of the VisibilityAction using the OdDbEntity2::visibilityAction function.
        /// If the VisibilityAction is set to a value other than Invisible, OdDb::Visibility::kVisible is returned.
        /// This function is the same as OdDbEntity::visibility except that it also tests to see if the visibility action
        /// is set to Invisible. If the visibility action is Invisible, OdDb::Visibility::kInvisible is returned.
        /// </remarks>
		public Visibility vb_visibility() {
            // Calls the base implementation directly, so an override of visibility in a derived
            // class is skipped.
            return base.visibility();
		}

        /// <summary>
        /// Fetch the material property for this entity or its specific MaterialFilters.
        /// </summary>
        /// <remarks>
        /// This function will pass the filterType of this entity.
        /// </remarks>
		public string vb_material() {
            return base.material();
		}

        /// <summary>
        /// Gets the collision type of this object. This is most often used when projecting one AEC object onto another (for example, a wall cleanup).
        /// </summary>
		public virtual CollisionType vb_collisionType() {
            // Uses virtual dispatch, unlike the base-qualified vb_ members.
            return this.collisionType();
		}

        /// <summary>
        /// Fetch the linetype property for this entity or its specific LineTypeFilters.
        /// </summary>
        /// <remarks>
        /// This function will pass the filterType of this entity.
        /// </remarks>
		public string vb_linetype() {
            return base.linetype();
		}

        /// <summary>
        /// Fetch the line weight for this entity or its specific LineWeightFilters.
        /// This function is multi-document aware and will look in the documents custom
        /// line weight list as well as the current document list.
        /// </summary>
        /// <remarks>
        /// Line weights are defined as a type enum. The line weights include values
        /// equal to a hundredth of an inch; eighth millimeter, and so on.
        /// </remarks>
		public LineWeight vb_lineWeight() {
            return base.lineWeight();
		}
        #region Overrides
        /// <summary>
        /// Determine what type of draw method a drawable has.
        /// </summary>
        /// <remarks>
        /// Returns OdGiDrawable::DrawableType::kGeometry for a 3D solid, or OdGiDrawable::DrawableType::kGeometryNoSnap. for faceted polyline face mesh
        /// objects.
        /// Returns DrawableType::kSolidFill if a non-geometry object is filled in (such as an OdDbText, OdDbMText, OdDbPoint, OdDbViewport entity).
        /// In all other cases, a value of OdGiDrawable::DrawableType::kUnknown is returned.
        /// </remarks>
		public virtual OdGiDrawable.DrawableType vb_drawableType() {
            return 
	    this.drawableType();
		}
        #endregion
    }

}
