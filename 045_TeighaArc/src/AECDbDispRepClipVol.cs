/*
 * Gives managed code a typed handle on a native clip-volume display object held as an IntPtr. It
 * supports creating and casting the object, reading its class descriptors and AEC type code, and
 * DXF field input and output. Every call goes through CyneNix and then throws any exception
 * pending in CyneNix.SWIGPendingException. It sits between AECDbDispRep and the Model and Plan
 * subclasses. Each of those levels keeps its own swigCPtr but shares one inherited swigCMemOwn
 * flag, so the native object is deleted once, at the most derived level that owns it.
 */
namespace Teigha.Arc {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	public class AECDbDispRepClipVol : AECDbDispRep {
		/// <summary>
		/// This level's typed pointer; when a subclass builds this object, the value here is the
		/// subclass pointer already upcast once.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object();
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AECDbDispRepClipVol(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepClipVol_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepClipVol obj) {
			// Returns a zero handle for null, so callers can pass a missing object straight to
			// native code.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
		  lock (this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
			  // Under a subclass's Dispose, swigCMemOwn is already false here, so
			  // delete_AECDbDispRepClipVol is skipped and only this pointer is zeroed.
			  if (swigCMemOwn) {
				swigCMemOwn = false;
				CyneNix.delete_AECDbDispRepClipVol(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Chained inside the lock so the AECDbDispRep level releases its own handle last.
			base.Dispose(disposing);
		  }
		}
		
		public static AECDbDispRepClipVol cast(Teigha.Core.OdRxObject pObj) {
			AECDbDispRepClipVol ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			// A null pObj arrives as a zero pointer through OdRxObject.getCPtr.
			IntPtr pRet = CyneNix.AECDbDispRepClipVol_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			if(mt != null)
			{
				// The owning wrapper is parked in the transaction, and the non-owning one built
				// next is what the caller gets, so the transaction alone controls the lifetime.
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, true) as AECDbDispRepClipVol);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, false) as AECDbDispRepClipVol;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, true) as AECDbDispRepClipVol;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static Teigha.Core.OdRxClass desc() {
			// The class descriptor is wrapped without ownership, so disposing it leaves the native
			// class record intact.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVol_desc(), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVol_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// Returns a non-owning generic OdRxObject wrapper rather than a typed one.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepClipVol_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static AECDbDispRepClipVol createObject() {
			AECDbDispRepClipVol ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr pRet = CyneNix.AECDbDispRepClipVol_createObject();
			if(mt != null)
			{
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, true) as AECDbDispRepClipVol);
				// Same split as in cast: the returned object does not own pRet while a transaction
				// is open.
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, false) as AECDbDispRepClipVol;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVol), pRet, true) as AECDbDispRepClipVol;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override ushort GetAECType() {
			// The native value comes back unchanged as a ushort.
			ushort ret = CyneNix.AECDbDispRepClipVol_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public void referenceModule() {
			CyneNix.AECDbDispRepClipVol_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepClipVol_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The native int is cast without a range check, so an unknown result code keeps its
			// number.
			return (Teigha.Core.OdResult)ret;
		}
		
		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepClipVol_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		protected static string getRealClassName(IntPtr ptr) {
			// Static and pointer-based, so it works on a raw pointer that has no wrapper.
			string ret = CyneNix.AECDbDispRepClipVol_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
			// Virtual forwarder to the inherited drawableType.
			return drawableType();
		}
	}
}
