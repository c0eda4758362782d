/*
 * Gives managed access to a native true-colour polygon display representation, built on
 * AECDbDispRepPolygon. Calls go to CyneNix functions named for this type, using the pointer held
 * in swigCPtr. A pending native error is raised as an exception once each call returns.
 * createObject and cast choose ownership by whether a memory transaction is current: with one, the
 * transaction gets the owning wrapper and the caller a non-owning one; without one, the caller
 * owns it. Dispose frees the object only under ownership, then continues up the class chain.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

	/// <summary>
	/// A sibling of AECDbDispRepPolygonModel; both extend AECDbDispRepPolygon with separate native
	/// delete and cast functions.
	/// </summary>
	public class AECDbDispRepPolygonTrueColour : AECDbDispRepPolygon {
		/// <summary>
		/// This holds the pointer for this exact type; the base level stores the upcast pointer
		/// separately.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object ();
    
		/// <summary>
		/// The upcast call adjusts cPtr for the base, since the two addresses can differ.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public AECDbDispRepPolygonTrueColour (IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepPolygonTrueColour_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepPolygonTrueColour obj) {
			// Passing null yields a zero pointer rather than an exception.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// The instance lock keeps concurrent Dispose calls from double-deleting.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					// Clearing the inherited flag before deleting makes AECDbDispRepPolygon's
					// later ownership check see false, so the object is deleted once.
					swigCMemOwn = false;
					CyneNix.delete_AECDbDispRepPolygonTrueColour(swigCPtr);
				}
				// After this, the handle test fails, so a repeat call does no native work at this
				// level.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Runs whether or not this level deleted anything, so base handles are cleared too.
			base.Dispose(disposing);
		}
		}

		public static AECDbDispRepPolygonTrueColour cast(Teigha.Core.OdRxObject pObj)
		{
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygonTrueColour_cast(Teigha.Core.OdRxObject.getCPtr(pObj));

			Teigha.Arc.AECDbDispRepPolygonTrueColour obj = null;
			if (memoryTransaction != null)
			{
							// Registering the owning wrapper makes the transaction responsible for
							// the native release.
							memoryTransaction.AddObject(((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, true)));
							// The caller gets an unowned wrapper over the same pointer, and its
							// Dispose does not delete.
							obj = ((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, false));
			}
			else
			{
							// Outside a transaction, the wrapper returned to the caller owns the
							// native object.
							obj = ((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, true));
			}
			// The check comes after wrapping, so an error is thrown before obj reaches the caller.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public static Teigha.Core.OdRxClass desc() {
			// The descriptor is not owned, so releasing the wrapper leaves the class object
			// intact.
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygonTrueColour_desc(), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygonTrueColour_isA(swigCPtr), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Wrapped through odrxCreateObjectInternal with no target type and no ownership.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepPolygonTrueColour_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// The same transaction-based ownership choice as cast, applied to a fresh native object.
		/// </summary>
		public static AECDbDispRepPolygonTrueColour createObject() {
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygonTrueColour_createObject();

			Teigha.Arc.AECDbDispRepPolygonTrueColour obj = null;
			if (memoryTransaction != null)
			{
							memoryTransaction.AddObject(((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, true)));
							obj = ((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, false));
			}
			else
			{
							obj = ((AECDbDispRepPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygonTrueColour), ret, true));
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepPolygonTrueColour_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void referenceModule() {
			CyneNix.AECDbDispRepPolygonTrueColour_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepPolygonTrueColour_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The native int result is cast to OdResult without validation.
			return (Teigha.Core.OdResult)ret;
		}

		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepPolygonTrueColour_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Static and pointer-based, so no wrapper instance is needed.
		/// </summary>
		protected static string getRealClassName(IntPtr ptr) {
			string ret = CyneNix.AECDbDispRepPolygonTrueColour_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

/// <summary>
/// Only returns the inherited drawableType.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
}

}

}
