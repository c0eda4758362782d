/*
 * Wraps the plan-view variant of the native clip-volume display object, giving managed code
 * creation, casting, class descriptors, the AEC type code and DXF field input and output. Every
 * call goes through CyneNix and then throws any exception pending in CyneNix.SWIGPendingException.
 * It follows the same three-level pointer layout as the Model variant: its own swigCPtr, an upcast
 * copy in AECDbDispRepClipVol and another in AECDbDispRep. The shared swigCMemOwn flag means only
 * delete_AECDbDispRepClipVolPlan frees an owned object. Ownership of new and cast results goes to
 * an open MemoryTransaction, or to the caller when none is open.
 */
namespace Teigha.Arc {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	public class AECDbDispRepClipVolPlan : AECDbDispRepClipVol {
		/// <summary>
		/// Pointer typed for this class; Dispose sets it to zero, after which getCPtr hands out a
		/// zero handle.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object();
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AECDbDispRepClipVolPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepClipVolPlan_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepClipVolPlan obj) {
			// A null wrapper yields a zero handle, so native calls receive a null pointer.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
		  lock (this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				// Clearing the inherited flag first means the base Dispose calls that follow see
				// no ownership and skip their own delete.
				swigCMemOwn = false;
				CyneNix.delete_AECDbDispRepClipVolPlan(swigCPtr);
			  }
			  // After this, repeated Dispose calls skip the delete and only reach base.Dispose.
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// The chain continues so the base levels zero their own handles.
			base.Dispose(disposing);
		  }
		}
		
		public static AECDbDispRepClipVolPlan cast(Teigha.Core.OdRxObject pObj) {
			AECDbDispRepClipVolPlan ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			// A null pObj arrives as a zero pointer.
			IntPtr pRet = CyneNix.AECDbDispRepClipVolPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			if(mt != null)
			{
				// The owning wrapper goes to the transaction, so the wrapper returned on the next
				// line must not be used after that transaction frees the object.
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, true) as AECDbDispRepClipVolPlan);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, false) as AECDbDispRepClipVolPlan;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, true) as AECDbDispRepClipVolPlan;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static Teigha.Core.OdRxClass desc() {
			// The descriptor is wrapped without ownership, so the native class record survives
			// disposal of the result.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolPlan_desc(), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Returns a non-owning generic OdRxObject; a null protocolClass becomes a zero
			// pointer.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepClipVolPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static AECDbDispRepClipVolPlan createObject() {
			AECDbDispRepClipVolPlan ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr pRet = CyneNix.AECDbDispRepClipVolPlan_createObject();
			if(mt != null)
			{
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, true) as AECDbDispRepClipVolPlan);
				// Mirrors cast: while a transaction is open, the caller's object does not own the
				// new native instance.
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, false) as AECDbDispRepClipVolPlan;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolPlan), pRet, true) as AECDbDispRepClipVolPlan;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepClipVolPlan_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public void referenceModule() {
			CyneNix.AECDbDispRepClipVolPlan_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepClipVolPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// An unknown native code still converts to OdResult, because the cast does no range
			// check.
			return (Teigha.Core.OdResult)ret;
		}
		
		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepClipVolPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		protected static string getRealClassName(IntPtr ptr) {
			// Static and pointer-based, so it can be called on a raw pointer before any wrapper is
			// built.
			string ret = CyneNix.AECDbDispRepClipVolPlan_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
			// Virtual forwarder to the inherited drawableType, which a subclass may override.
			return drawableType();
		}
	}
}
