/*
 * Wraps a native slab object for managed code. Each member passes the stored pointer to a matching
 * CyneNix native function, then rethrows any exception the native side left pending. The factory
 * methods (cast, createObject, CreateAECObject) check the memory manager's current transaction: if
 * there is one, the transaction keeps an owning wrapper and the caller receives a non-owning one;
 * otherwise the caller's wrapper owns the native object. Dispose frees this class's pointer, then
 * calls the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbSlab : AECDbSlabBase {
			    private HandleRef swigCPtr;
			    private object locker = new object();

			    //
			    // Custom marshalling
			    //
			    /// <summary>
			    /// Only for internal use
			    /// </summary>
			    /// <param name="cPtr"></param>
			    /// <param name="cMemoryOwn"></param>
			    [EditorBrowsable(EditorBrowsableState.Never)]
			    public AECDbSlab(IntPtr cPtr, bool cMemoryOwn) : 
				base(CyneNix.AECDbSlab_SWIGUpcast(cPtr), cMemoryOwn) {
			      // The base class is given the upcast pointer, while this field keeps the
			      // original one, so slab-specific native calls receive the address of the derived
			      // object.
			      swigCPtr = new HandleRef(this, cPtr);
			    }

			    [EditorBrowsable(EditorBrowsableState.Never)]
			    public static HandleRef getCPtr(AECDbSlab obj) {
			      // A null wrapper becomes a zero handle, so native calls get a null pointer
			      // instead of a NullReferenceException.
			      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
			    }

			    /// <summary>
			    /// swigCMemOwn is inherited from the base wrapper. It is set to false here, before
			    /// base.Dispose runs, and the native object is deleted only when this wrapper owned
			    /// it.
			    /// </summary>
			    protected override void Dispose(bool disposing) {
			      lock(this) {
				if (swigCPtr.Handle != IntPtr.Zero) {
				  if (swigCMemOwn) {
				    swigCMemOwn = false;
				    CyneNix.delete_AECDbSlab(swigCPtr);
				  }
				  // Zeroing the handle makes any later Dispose call, such as one from the
				  // finalizer, skip the delete.
				  swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
			      }
			    }

			  public static new AECDbSlab cast( Teigha.Core.OdRxObject pObj) {
				    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
				    // The wrapper type is fixed to AECDbSlab. Only the native cast decides what
				    // objPtr points to.
				    IntPtr objPtr = CyneNix.AECDbSlab_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
				    AECDbSlab result = null;
				    // With a transaction, both wrappers share one objPtr: the one given to
				    // trans.AddObject owns it, and the returned one is created with false. The
				    // native object therefore lives as long as the transaction, not the returned
				    // wrapper.
				    if (trans != null) {
				      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true));
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, false);
				    } else {
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true);
				    }
				    // This check runs only after the wrappers are built, so a native failure in
				    // the cast is reported here.
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return result;
				  }


			  public static new Teigha.Core.OdRxClass desc() {
				    // The class descriptor is wrapped with ownership false, so disposing the
				    // returned OdRxClass never deletes the native descriptor.
				    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),
						      CyneNix.AECDbSlab_desc(),
						      false);
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return ret;
				  }


			  public override Teigha.Core.OdRxClass isA() {
				    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),
						      CyneNix.AECDbSlab_isA(swigCPtr),
						      false);
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return ret;
				  }


			  /// <summary>
			  /// odrxCreateObjectInternal gets no target type, so the wrapper type is chosen from
			  /// the native object. The result is non-owning.
			  /// </summary>
			  public override Teigha.Core.OdRxObject queryX( Teigha.Core.OdRxClass protocolClass) {
				    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(
					      CyneNix.AECDbSlab_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)),
					      false);
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return ret;
				  }


			  /// <summary>
			  /// Same ownership split as cast, applied to a freshly created native slab.
			  /// </summary>
			  public static new AECDbSlab createObject() {
				    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
				    IntPtr objPtr = CyneNix.AECDbSlab_createObject();
				    AECDbSlab result = null;
				    if (trans != null) {
				      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true));
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, false);
				    } else {
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true);
				    }
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return result;
				  }


			  public override ushort GetAECType() {
				ushort ret = CyneNix.AECDbSlab_GetAECType(swigCPtr);
				if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				return ret;
			  }


			  public new void referenceModule() {
				CyneNix.AECDbSlab_referenceModule(swigCPtr);
				if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			  }


			  public override Teigha.Core.OdResult dxfInFields( Teigha.TD.OdDbDxfFiler pFiler) {
				int ret = CyneNix.AECDbSlab_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
				if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				return (Teigha.Core.OdResult)ret;
			  }


			  public override void dxfOutFields( Teigha.TD.OdDbDxfFiler pFiler) {
				CyneNix.AECDbSlab_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
				if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
			  }


			  /**
			  Data Management
			  */
			  public new static AECDbSlab CreateAECObject( Teigha.TD.OdDbObjectId idBlock,  Teigha.TD.OdDbObjectId idSlabStyle) {
				    // Creates the slab through the native side from a block id and a slab style
				    // id, then gives the result the same transaction-based ownership as
				    // createObject.
				    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
				    IntPtr objPtr = CyneNix.AECDbSlab_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idSlabStyle));
				    AECDbSlab result = null;
				    if (trans != null) {
				      trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true));
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, false);
				    } else {
				      result = (AECDbSlab)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlab), objPtr, true);
				    }
				    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				    return result;
				  }


			/// <summary>
			/// Static and takes a raw pointer, so the native class name can be read before any
			/// wrapper exists.
			/// </summary>
			protected new static string getRealClassName(IntPtr ptr) {
				string ret = CyneNix.AECDbSlab_getRealClassName(ptr);
				if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
				return ret;
			}

public void vb_gripStatus( Teigha.Core.GripStat status) {
			gripStatus(status);
		}
public Teigha.TD.Visibility vb_visibility() {
			// base.visibility() is called explicitly, so overrides of visibility in subclasses are
			// bypassed here.
			return base.visibility();
		}
public string vb_material() {
			return base.material();
		}
public virtual Teigha.TD.CollisionType vb_collisionType() {
			// collisionType() is called without base, so overrides in derived classes do apply,
			// unlike in vb_visibility.
			return collisionType();
		}
public string vb_linetype() {
			return base.linetype();
		}
public new Teigha.Core.LineWeight vb_lineWeight() {
			return base.lineWeight();
		}
public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
			return drawableType();
		}
}
}
