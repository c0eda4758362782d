/*
 * Wraps a native ceiling-grid display object, reached through an IntPtr, so managed code can
 * create it, cast to it, read its class descriptors and run its DXF field input and output. Each
 * member calls CyneNix and then throws any exception held by CyneNix.SWIGPendingException. The
 * constructor passes an upcast pointer to the base and keeps the unconverted one in swigCPtr.
 * Dispose clears that pointer and deletes the native object only while swigCMemOwn is set. cast
 * and createObject hand an owning wrapper to an open MemoryTransaction and return a non-owning
 * wrapper over the same pointer; with no transaction open, the returned wrapper owns it.
 */
namespace Teigha.Arc {
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	
	public class AECDbDispRepCeilingGridRcp : AECDbDispRepCeilingGrid {
		/// <summary>
		/// Pointer typed for this class, separate from the upcast pointer the base holds; after
		/// Dispose it is zero, and getCPtr then returns a zero handle.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object();
		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AECDbDispRepCeilingGridRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCeilingGridRcp_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispRepCeilingGridRcp obj) {
			// A null wrapper becomes a zero handle, so null arguments reach native code as null
			// pointers instead of throwing NullReferenceException.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		protected override void Dispose(bool disposing) {
		  lock (this) {
			// The zero check makes a repeated Dispose harmless: the second call skips the delete
			// and only runs base.Dispose.
			if (swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
				// The ownership flag is cleared before the delete, so a later Dispose anywhere in
				// the chain cannot delete the object again.
				swigCMemOwn = false;
				CyneNix.delete_AECDbDispRepCeilingGridRcp(swigCPtr);
			  }
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			base.Dispose(disposing);
		  }
		}
		
		public static AECDbDispRepCeilingGridRcp cast(Teigha.Core.OdRxObject pObj) {
			AECDbDispRepCeilingGridRcp ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr pRet = CyneNix.AECDbDispRepCeilingGridRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
			if(mt != null)
			{
				// Two wrappers share pRet: the transaction's wrapper owns it and the returned one
				// does not, so disposing the result deletes nothing.
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, true) as AECDbDispRepCeilingGridRcp);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, false) as AECDbDispRepCeilingGridRcp;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, true) as AECDbDispRepCeilingGridRcp;
			// The pending-exception check runs only after wrapping, so a native error is thrown
			// after the wrappers already exist.
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static Teigha.Core.OdRxClass desc() {
			// The descriptor is wrapped without ownership, so disposing the returned OdRxClass
			// leaves the native class record intact.
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCeilingGridRcp_desc(), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxClass isA() {
			Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCeilingGridRcp_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// The result is a plain non-owning OdRxObject wrapper; a null protocolClass reaches
			// native code as a zero pointer through getCPtr.
			Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCeilingGridRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public static AECDbDispRepCeilingGridRcp createObject() {
			AECDbDispRepCeilingGridRcp ret = null;
			Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
			IntPtr pRet = CyneNix.AECDbDispRepCeilingGridRcp_createObject();
			if(mt != null)
			{
				mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, true) as AECDbDispRepCeilingGridRcp);
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, false) as AECDbDispRepCeilingGridRcp;
			}
			else
				ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridRcp), pRet, true) as AECDbDispRepCeilingGridRcp;
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public override ushort GetAECType() {
			ushort ret = CyneNix.AECDbDispRepCeilingGridRcp_GetAECType(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}
		
		public void referenceModule() {
			CyneNix.AECDbDispRepCeilingGridRcp_referenceModule(swigCPtr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
			int ret = CyneNix.AECDbDispRepCeilingGridRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			// The native int is cast to OdResult without a range check, so a code the enum does
			// not name still comes back as an enum value.
			return (Teigha.Core.OdResult)ret;
		}
		
		public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
			CyneNix.AECDbDispRepCeilingGridRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}
		
		protected static string getRealClassName(IntPtr ptr) {
			// It takes a raw pointer, not a wrapper, so it can name the native class before any
			// wrapper is built.
			string ret = CyneNix.AECDbDispRepCeilingGridRcp_getRealClassName(ptr);
			if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			return ret;
		}

		public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
			// Forwards to the inherited drawableType; because it is virtual, a subclass can
			// replace it.
			return drawableType();
		}
	}
}
