/*
 * Wraps a native display-representation object in a managed class and forwards each call to a
 * CyneNix entry point with the stored handle. createObject and cast wrap the pointer that comes
 * back. When a memory transaction is open, they register an owning wrapper with that transaction
 * and give the caller a non-owning one. After every native call, a pending native error is
 * rethrown as a .NET exception. Dispose deletes the native object only when this wrapper owns it,
 * then zeroes the handle and hands off to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

	/// <summary>
	/// The base class receives an upcast pointer, while this class keeps the pointer for its own
	/// type in swigCPtr.
	/// </summary>
	public class AECDbDispRepOpeningSillPlan : AECDbDispRepOpeningBase {
		private HandleRef swigCPtr;
		private object locker = new object ();
    
		/// <summary>
		/// The base gets the pointer converted by the upcast call, because it can differ from cPtr.
		/// cMemoryOwn decides whether Dispose deletes the native object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public AECDbDispRepOpeningSillPlan (IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepOpeningSillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepOpeningSillPlan obj) {
			// A null wrapper maps to a zero pointer, so native calls receive a null argument
			// instead of failing on obj.swigCPtr.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// The instance lock keeps two concurrent Dispose calls from both passing the handle and
		/// ownership checks.
		/// </summary>
		protected override void Dispose(bool disposing) {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
				if (swigCMemOwn) {
					// The flag is inherited, not declared here, and is cleared before the delete
					// so nothing that checks it later frees the object again.
					swigCMemOwn = false;
					CyneNix.delete_AECDbDispRepOpeningSillPlan(swigCPtr);
				}
				// With the handle zeroed, a second Dispose skips the delete block.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// This runs even when the handle was already zero, so the base always gets its turn.
			base.Dispose(disposing);
		}
		}

		public static AECDbDispRepOpeningSillPlan cast(Teigha.Core.OdRxObject pObj)
		{
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepOpeningSillPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));

			Teigha.Arc.AECDbDispRepOpeningSillPlan obj = null;
			if (memoryTransaction != null)
			{
							// The transaction gets the owning wrapper and so controls when the
							// native object is released.
							memoryTransaction.AddObject(((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, true)));
							// The caller's wrapper over the same pointer owns nothing, so
							// disposing it does not invalidate the transaction's copy.
							obj = ((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, false));
			}
			else
			{
							// With no transaction open, the caller's wrapper owns the object and
							// disposing it deletes the native object.
							obj = ((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, true));
			}
			// The check runs after wrapping, so a native failure still becomes an exception before
			// obj is returned.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		/// <summary>
		/// The class descriptor is wrapped with ownership false, so disposing it never deletes the
		/// descriptor.
		/// </summary>
		public static Teigha.Core.OdRxClass desc() {
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningSillPlan_desc(), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepOpeningSillPlan_isA(swigCPtr), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		/// <summary>
		/// Unlike desc and isA, no target type is passed to the helper here; the result is not
		/// owned.
		/// </summary>
		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepOpeningSillPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
                                                                                                           if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public static AECDbDispRepOpeningSillPlan createObject() {
			Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
																																	   IntPtr ret = CyneNix.AECDbDispRepOpeningSillPlan_createObject();

			Teigha.Arc.AECDbDispRepOpeningSillPlan obj = null;
			if (memoryTransaction != null)
			{
							memoryTransaction.AddObject(((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, true)));
							obj = ((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, false));
			}
			else
			{
							obj = ((AECDbDispRepOpeningSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepOpeningSillPlan), ret, true));
			}
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return obj;
		}

		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepOpeningSillPlan_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public void referenceModule() {
			CyneNix.AECDbDispRepOpeningSillPlan_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// The native status integer is cast directly to OdResult with no range check.
		/// </summary>
		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepOpeningSillPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return (Teigha.Core.OdResult)ret;
		}

		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepOpeningSillPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// It is static and takes a raw pointer, so it needs no wrapper instance.
		/// </summary>
		protected static string getRealClassName(IntPtr ptr) {
			string ret = CyneNix.AECDbDispRepOpeningSillPlan_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

/// <summary>
/// Only forwards to the inherited drawableType.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
}

}

}
