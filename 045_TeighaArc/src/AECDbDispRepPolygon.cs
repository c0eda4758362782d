/*
 * Gives managed code a handle to a native polygon display representation, forwarding calls through
 * CyneNix with the stored pointer. AECDbDispRepPolygonModel and AECDbDispRepPolygonTrueColour
 * derive from it, each holding its own pointer. Construction goes through createObject or cast.
 * Both split ownership when a memory transaction is active: the transaction keeps an owning
 * wrapper and the caller gets a non-owning one. Otherwise the caller's wrapper owns the object.
 * Each native call is followed by a check that turns a pending native error into a thrown
 * exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

	/// <summary>
	/// Sits between AECDbDispRep and the two polygon subclasses, so its Dispose runs after theirs.
	/// </summary>
	public class AECDbDispRepPolygon : AECDbDispRep {
		/// <summary>
		/// Private to this level, so a subclass's own handle and this one are cleared separately.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object ();
    
		/// <summary>
		/// The upcast pointer goes to AECDbDispRep; the pointer for this exact type is kept in
		/// swigCPtr.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public AECDbDispRepPolygon (IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepPolygon_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepPolygon obj) {
			// A null argument becomes a zero HandleRef rather than a dereference of obj.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
			// Locking the instance serializes concurrent Dispose calls on one wrapper.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					// The flag is cleared before the native delete, so no later ownership check
					// frees the object a second time.
					swigCMemOwn = false;
					CyneNix.delete_AECDbDispRepPolygon(swigCPtr);
				}
				// A zero handle makes any later Dispose skip straight to the base call.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// The base always runs, even when this level had nothing to free.
			base.Dispose(disposing);
		}
		}

		public static AECDbDispRepPolygon cast(Teigha.Core.OdRxObject pObj)
		{
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));

			Teigha.Arc.AECDbDispRepPolygon obj = null;
			if (memoryTransaction != null)
			{
							// This owning wrapper lives in the transaction, which releases the
							// native object when it chooses.
							memoryTransaction.AddObject(((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, true)));
							// A second wrapper over the same pointer is returned without
							// ownership, so the caller's Dispose leaves the object alone.
							obj = ((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, false));
			}
			else
			{
							// With no transaction open, ownership passes to the caller's wrapper.
							obj = ((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, true));
			}
			// This runs after wrapping, so a native error is thrown before the caller sees obj.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public static Teigha.Core.OdRxClass desc() {
			// The descriptor wrapper has ownership false and never deletes the shared class
			// object.
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygon_desc(), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepPolygon_isA(swigCPtr), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Wrapped by odrxCreateObjectInternal without a target type; the result is not owned.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepPolygon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Follows the same transaction-dependent ownership split as cast, but for a newly made
		/// object.
		/// </summary>
		public static AECDbDispRepPolygon createObject() {
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepPolygon_createObject();

			Teigha.Arc.AECDbDispRepPolygon obj = null;
			if (memoryTransaction != null)
			{
							memoryTransaction.AddObject(((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, true)));
							obj = ((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, false));
			}
			else
			{
							obj = ((AECDbDispRepPolygon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepPolygon), ret, true));
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepPolygon_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void referenceModule() {
			CyneNix.AECDbDispRepPolygon_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepPolygon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The int from native code is cast to OdResult unchecked.
			return (Teigha.Core.OdResult)ret;
		}

		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepPolygon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Static and given a raw pointer, so no instance is required.
		/// </summary>
		protected static string getRealClassName(IntPtr ptr) {
			string ret = CyneNix.AECDbDispRepPolygon_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

/// <summary>
/// Simply returns the inherited drawableType.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
}

}

}
