/*
 * Wraps a native grip object: cast and createObject build wrappers under the current memory
 * transaction's ownership rule, desc, isA and queryX return non-owning class and extension
 * wrappers, and the two grip methods pass a grip manager context to native code and return an
 * owning result wrapper. Every native call is followed by a check that rethrows a pending native
 * exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGrip : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;
  private object locker = new object ();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGrip(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGrip_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base class receives the upcast pointer, while swigCPtr keeps the original one used for
    // AECGrip calls.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGrip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing the flag before the delete prevents a second delete when Dispose runs again.
          swigCMemOwn = false;
          CyneNix.delete_AECGrip(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  public static AECGrip cast(Teigha.Core.OdRxObject pObj) {

	  // With a current transaction, the wrapper registered with it owns the native object and the
	  // returned one does not; otherwise the returned wrapper owns it.
	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECGrip_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGrip result = null;
    if (mt != null) 
    {
       mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, true));
	   result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, false) as Teigha.Arc.AECGrip;
    } 
    else 
    {
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, true) as Teigha.Arc.AECGrip;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc() {

	Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGrip_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// @copydoc Teigha.Core.OdRxObject.isA()
  public override Teigha.Core.OdRxClass isA() {

	Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGrip_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	/// @copydoc Teigha.Core.OdRxObject.queryX(OdRxClass)
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {

	Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGrip_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGrip createObject() {
  	  // Same ownership split as cast, applied to a newly created native grip.
  	  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECGrip_createObject();
    AECGrip result = null;
     if (mt != null) 
     {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, true));
	    result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, false) as Teigha.Arc.AECGrip;
     } 
     else 
     {
       result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECGrip), ret, true) as Teigha.Arc.AECGrip;
     }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Native code appends grip points to aPts and returns its status.
  /// </summary>
  public virtual SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {

	// The result wrapper is built with ownership set, so disposing it releases the native result.
	SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGrip_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {

	// ptBase and vOffset go as native handles and iAffected and iMode as plain values, all
	// unchanged; the result wrapper owns its native result, as in getGripPoints.
	SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGrip_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {

		// Static and pointer-based, so the class name is read from native code without needing a
		// wrapper instance.
		string ret = CyneNix.AECGrip_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
