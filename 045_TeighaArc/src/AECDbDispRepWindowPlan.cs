/*
 * Wraps a native window plan display representation for .NET, deriving from AECDbDispRepWindow and
 * serving as the base of AECDbDispRepWindowNominal. Calls go through CyneNix with this class's
 * native pointer, and each is followed by a check that throws any exception the native side
 * recorded. Ownership of the native object follows the MemoryTransaction current at createObject
 * or cast. Dispose releases the object only for an owning wrapper, then passes control up the
 * chain.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;

  public class AECDbDispRepWindowPlan : AECDbDispRepWindow {
    /// <summary>
    /// This level's native pointer, kept apart from the upcast copy held by the base. It is zeroed
    /// when released.
    /// </summary>
    private HandleRef swigCPtr;

    private object  locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispRepWindowPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowPlan_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispRepWindowPlan obj) {
      // A null argument yields a zero handle, which native functions receive as a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Guarded by a lock on the instance. A zero handle means this level is already released, so
      // only the base call runs.
      lock( this ) {
        if(swigCPtr.Handle != IntPtr.Zero)
        {
          if(swigCMemOwn)
          {
            swigCMemOwn = false;
            // Runs only while the wrapper owns the memory, and the flag was cleared first so no
            // second delete follows.
            CyneNix.delete_AECDbDispRepWindowPlan(swigCPtr);
          }
          // Resetting the handle prevents later use of a freed or unowned pointer at this level.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static AECDbDispRepWindowPlan cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowPlan_cast(OdRxObject.getCPtr(pObj));
      AECDbDispRepWindowPlan ret = null;
      // A current transaction gets the owning wrapper, and the caller gets a non-owning one over
      // the same pointer. With no transaction, the caller's wrapper owns it.
      if ( mt != null )
      {
        mt.AddObject(((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, true ) );
      // Surfaces a native error recorded during the cast as a .NET exception.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      // Non-owning wrapper, so the native class descriptor is not deleted with it.
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowPlan_desc(), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowPlan_isA(swigCPtr), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      // The queried extension object is returned without ownership.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECDbDispRepWindowPlan createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowPlan_createObject();
      AECDbDispRepWindowPlan ret = null;
      if ( mt != null )
      {
        // Same ownership split as cast, applied to a newly created native object.
        mt.AddObject(((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowPlan) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowPlan) , intPtr, true ) );
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepWindowPlan_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepWindowPlan_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepWindowPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The int result is cast straight to OdResult, so unnamed codes pass through unchanged.
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepWindowPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static lookup from a raw pointer, with no wrapper instance involved.
      string ret = CyneNix.AECDbDispRepWindowPlan_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides the inherited member behind a new virtual slot and returns drawableType().
    /// </summary>
    public new virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
