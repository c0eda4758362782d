/*
 * Wraps a native model-style polygon display representation and layers it on AECDbDispRepPolygon.
 * Each method passes swigCPtr, the pointer for this exact type, to a CyneNix function and rethrows
 * any pending native error. createObject and cast build wrappers around the returned pointer.
 * Inside a memory transaction, the transaction holds the owning wrapper and the caller receives a
 * non-owning one. Dispose deletes through this type's own entry point when owned, clears the
 * shared inherited ownership flag, then chains to AECDbDispRepPolygon's Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

	/// <summary>
	/// Derives from AECDbDispRepPolygon, which receives the upcast pointer and keeps it in its own
	/// private field.
	/// </summary>
	public class AECDbDispRepPolygonModel : AECDbDispRepPolygon {
		private HandleRef swigCPtr;
		private object locker = new object ();
    
		/// <summary>
		/// cMemoryOwn is passed up and stored by a base class, and this class's Dispose reads it
		/// later.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public AECDbDispRepPolygonModel (IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepPolygonModel_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepPolygonModel obj) {
			// A null obj gives a zero pointer, so the native side sees null.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// The per-instance lock stops two threads from deleting the same native object.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					// AECDbDispRepPolygon reads the same inherited flag, so clearing it here means
					// its Dispose skips its own delete after this one.
					swigCMemOwn = false;
					CyneNix.delete_AECDbDispRepPolygonModel(swigCPtr);
				}
				// The handle is zeroed so a repeat Dispose skips this level's delete.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Chains to AECDbDispRepPolygon's Dispose, which clears that level's separate handle.
			base.Dispose(disposing);
		}
		}

		public static AECDbDispRepPolygonModel cast(Teigha.Core.OdRxObject pObj)
		{
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygonModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));

			Teigha.Arc.AECDbDispRepPolygonModel obj = null;
			if (memoryTransaction != null)
			{
							// The owning wrapper is handed to the transaction, which takes over
							// release.
							memoryTransaction.AddObject(((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, true)));
							// The returned wrapper shares the pointer but not ownership, so
							// disposing it deletes nothing.
							obj = ((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, false));
			}
			else
			{
							// No transaction is open, so the caller's wrapper becomes the owner.
							obj = ((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, true));
			}
			// Checked after wrapping, so a native error surfaces as an exception instead of a
			// returned obj.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public static Teigha.Core.OdRxClass desc() {
			// Wrapped without ownership, so the class descriptor survives disposal of the result.
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygonModel_desc(), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygonModel_isA(swigCPtr), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Goes through odrxCreateObjectInternal without a target type; the wrapper is not
			// owned.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepPolygonModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Creates a new native object and applies the same transaction rule as cast.
		/// </summary>
		public static AECDbDispRepPolygonModel createObject() {
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygonModel_createObject();

			Teigha.Arc.AECDbDispRepPolygonModel obj = null;
			if (memoryTransaction != null)
			{
							memoryTransaction.AddObject(((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, true)));
							obj = ((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, false));
			}
			else
			{
							obj = ((AECDbDispRepPolygonModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonModel), ret, true));
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepPolygonModel_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void referenceModule() {
			CyneNix.AECDbDispRepPolygonModel_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepPolygonModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The native int status is converted to OdResult with a plain cast.
			return (Teigha.Core.OdResult)ret;
		}

		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepPolygonModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Static over a raw pointer, so it can be called without an instance.
		/// </summary>
		protected static string getRealClassName(IntPtr ptr) {
			string ret = CyneNix.AECDbDispRepPolygonModel_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

/// <summary>
/// Forwards to the inherited drawableType and adds nothing.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
}

}

}
