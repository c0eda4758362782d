/*
 * Wraps the model-view variant of the native clip-volume display object, giving managed code
 * creation, casting, class descriptors, the AEC type code and DXF field input and output. Each
 * call goes through CyneNix and then throws any exception pending in CyneNix.SWIGPendingException.
 * The constructor hands an upcast pointer to AECDbDispRepClipVol and keeps its own in swigCPtr.
 * Dispose deletes through delete_AECDbDispRepClipVolModel and clears the shared swigCMemOwn flag,
 * so the base levels only zero their handles. cast and createObject give the owning wrapper to an
 * open MemoryTransaction, or to the caller when no transaction is open.
 */
namespace Teigha.Arc {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	public class AECDbDispRepClipVolModel : AECDbDispRepClipVol {
		/// <summary>
		/// Pointer typed for this class; the AECDbDispRepClipVol and AECDbDispRep levels each hold
		/// their own converted copy.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object();
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AECDbDispRepClipVolModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepClipVolModel_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepClipVolModel obj) {
			// Null maps to a zero handle instead of an exception.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
		  lock (this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				// swigCMemOwn is inherited, not declared here, so clearing it also stops the
				// AECDbDispRepClipVol Dispose from deleting the same object.
				swigCMemOwn = false;
				CyneNix.delete_AECDbDispRepClipVolModel(swigCPtr);
			  }
			  // Zeroing the handle makes a second Dispose skip this block and only run
			  // base.Dispose.
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// The base chain runs even when this level owned nothing, so every level zeroes its
			// handle.
			base.Dispose(disposing);
		  }
		}
		
		public static AECDbDispRepClipVolModel cast(Teigha.Core.OdRxObject pObj) {
			AECDbDispRepClipVolModel ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			// pObj may be null; getCPtr turns it into a zero pointer.
			IntPtr pRet = CyneNix.AECDbDispRepClipVolModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			if(mt != null)
			{
				// The transaction keeps the owning wrapper, and the caller receives the non-owning
				// one built on the next line over the same pointer.
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, true) as AECDbDispRepClipVolModel);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, false) as AECDbDispRepClipVolModel;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, true) as AECDbDispRepClipVolModel;
			// Checked after wrapping, so any native failure is thrown only after the wrappers
			// already exist.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static Teigha.Core.OdRxClass desc() {
			// Wrapped without ownership, so disposing the descriptor does not delete the native
			// class record.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolModel_desc(), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// The result is a non-owning generic OdRxObject.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepClipVolModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static AECDbDispRepClipVolModel createObject() {
			AECDbDispRepClipVolModel ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr pRet = CyneNix.AECDbDispRepClipVolModel_createObject();
			if(mt != null)
			{
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, true) as AECDbDispRepClipVolModel);
				// Same ownership split as cast: disposing the returned object deletes nothing
				// while a transaction holds the owner.
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, false) as AECDbDispRepClipVolModel;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolModel), pRet, true) as AECDbDispRepClipVolModel;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepClipVolModel_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public void referenceModule() {
			CyneNix.AECDbDispRepClipVolModel_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepClipVolModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The native int becomes OdResult with no range check.
			return (Teigha.Core.OdResult)ret;
		}
		
		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepClipVolModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		protected static string getRealClassName(IntPtr ptr) {
			// Works from a raw pointer, so no wrapper is needed to ask the native side for the
			// class name.
			string ret = CyneNix.AECDbDispRepClipVolModel_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
			// Virtual forwarder to the inherited drawableType.
			return drawableType();
		}
	}
}
