/*
 * Exposes a native railing object: its type code, DXF field reading and writing, profile kind,
 * scaling and justification, width and depth, profile and material object ids, and a base 2D
 * profile. Each member forwards to one static CyneNix call on the stored handle and rethrows any
 * pending native exception. Objects come from createObject or cast. When a memory transaction is
 * active, these methods register an owning wrapper with it and hand the caller a non-owning one.
 * Disposal releases this class's pointer first and then runs the base class's disposal.
 */
namespace Teigha.Arc {
    using global::System;
    using global::System.Runtime.InteropServices;
    
    public class AECRailing : AECImpObj {
        /// <summary>
        /// Pointer typed as the railing itself. The base class receives a separately converted
        /// pointer, so each level uses the pointer that fits its own calls.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new Object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECRailing(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRailing_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECRailing obj) {
	  // A null wrapper yields a zero handle rather than an exception.
	  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
	  lock (this) {
	      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
		  // swigCMemOwn is inherited. Clearing it before the delete call means the delete runs at
		  // most once.
		  if (swigCMemOwn) {
		      swigCMemOwn = false;
		      CyneNix.delete_AECRailing(swigCPtr);
		  }
		  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
	      }
	      // Called inside the lock and after this level's pointer is zeroed, even when that
	      // pointer was already zero. This way the base disposal always gets its turn.
	      base.Dispose(disposing);
	  }
      }

      /// <summary>
      /// Converts any OdRxObject to a railing through the native cast. The wrapper's ownership
      /// depends on whether a memory transaction is current.
      /// </summary>
      public static new AECRailing cast(Teigha.Core.OdRxObject pObj) {
	  global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  System.IntPtr tmpRet = CyneNix.AECRailing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	  global::Teigha.Arc.AECRailing ret = null;
	  // With an active transaction, two wrappers are built over the same pointer. The owning one
	  // (true) is handed to the transaction, and the caller gets a non-owning one (false). The
	  // native object's release is therefore tied to the transaction, not to the returned wrapper.
	  if (mt != null)
	  {
	    mt.AddObject(((global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, true)));
	    ret = (global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, false);
	  }
	  else
	  {
	    // With no transaction, the caller's wrapper owns the native object and deletes it on
	    // Dispose.
	    ret = (global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, true);
	  }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public static new global::Teigha.Core.OdRxClass desc() {
	  // The class descriptor is wrapped as non-owning (false), so disposing the returned wrapper
	  // never deletes the descriptor.
	  global::Teigha.Core.OdRxClass tmpRet = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECRailing_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      public virtual new global::Teigha.Core.OdRxClass isA() {
	  // Asks native code for the object's runtime class and wraps it without ownership, like desc.
	  global::Teigha.Core.OdRxClass tmpRet = (global::Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECRailing_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      public virtual new global::Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  // Returns the protocol extension found for protocolClass, wrapped without ownership. A null
	  // protocolClass is passed to native code as a zero handle.
	  global::Teigha.Core.OdRxObject tmpRet = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECRailing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return tmpRet;
      }

      /// <summary>
      /// Creates a new native railing and applies the same transaction ownership split as cast.
      /// </summary>
      public static new AECRailing createObject() {
	  global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  System.IntPtr tmpRet = CyneNix.AECRailing_createObject();
	  global::Teigha.Arc.AECRailing ret = null;
	  if (mt != null)
	  {
	    mt.AddObject(((global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, true)));
	    ret = (global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, false);
	  }
	  else
	  {
	    ret = (global::Teigha.Arc.AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECRailing), tmpRet, true);
	  }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public virtual ushort GetAECType() {
	  ushort ret = CyneNix.AECRailing_GetAECType(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void referenceModule() {
	  CyneNix.AECRailing_referenceModule(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Reads this object's fields from the DXF filer. The native result code is cast to OdResult
      /// and returned, not thrown.
      /// </summary>
      public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRailing_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECRailing_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public Teigha.Arc.RailingProfile GetProfileType() {
	  // The native integer is cast straight to RailingProfile. Any integer the native side returns
	  // becomes an enum value, named or not.
	  Teigha.Arc.RailingProfile ret = (Teigha.Arc.RailingProfile)CyneNix.AECRailing_GetProfileType(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetProfileType(Teigha.Arc.RailingProfile eType) {
	  // The enum is passed to native code as its underlying int. The same conversion is used for
	  // scaling and justification.
	  CyneNix.AECRailing_SetProfileType(swigCPtr, (int)eType);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public Teigha.Arc.RailingProfileScaling GetProfileScaling() {
	  Teigha.Arc.RailingProfileScaling ret = (Teigha.Arc.RailingProfileScaling)CyneNix.AECRailing_GetProfileScaling(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetProfileScaling(Teigha.Arc.RailingProfileScaling eType) {
	  CyneNix.AECRailing_SetProfileScaling(swigCPtr, (int)eType);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public Teigha.Arc.RailingJustification GetJustification() {
	  Teigha.Arc.RailingJustification ret = (Teigha.Arc.RailingJustification)CyneNix.AECRailing_GetJustification(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetJustification(Teigha.Arc.RailingJustification eJustification) {
	  CyneNix.AECRailing_SetJustification(swigCPtr, (int)eJustification);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetWidth() {
	  double ret = CyneNix.AECRailing_GetWidth(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetWidth(double dWidth) {
	  CyneNix.AECRailing_SetWidth(swigCPtr, dWidth);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public double GetDepth() {
	  double ret = CyneNix.AECRailing_GetDepth(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetDepth(double dDepth) {
	  CyneNix.AECRailing_SetDepth(swigCPtr, dDepth);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Returns the profile object id. It uses the same transaction ownership split as
      /// createObject, so the id wrapper may be owned by the transaction and not by the caller.
      /// </summary>
      public global::Teigha.TD.OdDbObjectId GetProfile() {
	  global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  System.IntPtr tmpRet = CyneNix.AECRailing_GetProfile(swigCPtr);
	  global::Teigha.TD.OdDbObjectId ret = null;
	  if (mt != null)
	  {
	    mt.AddObject(new global::Teigha.TD.OdDbObjectId(tmpRet, true));
	    ret = new global::Teigha.TD.OdDbObjectId(tmpRet, false);
	  }
	  else
	  {
	    ret = new global::Teigha.TD.OdDbObjectId(tmpRet, true);
	  }
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetProfile(Teigha.TD.OdDbObjectId idProfile) {
	  // A null idProfile becomes a zero handle through getCPtr.
	  CyneNix.AECRailing_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public global::Teigha.TD.OdDbObjectId GetMaterial() {
	  // Unlike GetProfile, the id is always wrapped as non-owning, whether or not a transaction is
	  // active.
	  global::Teigha.TD.OdDbObjectId ret = new global::Teigha.TD.OdDbObjectId(CyneNix.AECRailing_GetMaterial(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetMaterial(Teigha.TD.OdDbObjectId id) {
	  CyneNix.AECRailing_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Returns nothing. Any result comes back through the caller-supplied Profile2D, which must
      /// already exist.
      /// </summary>
      public void GetBaseProfile(Teigha.FacetModeler.Profile2D cProfile) {
	  CyneNix.AECRailing_GetBaseProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(cProfile));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      protected static new string getRealClassName(System.IntPtr ptr) {
	  // Takes a raw pointer rather than a wrapper, so a class name can be obtained before any
	  // wrapper exists. The new modifier hides the base version.
	  string ret = CyneNix.AECRailing_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

  }

}
