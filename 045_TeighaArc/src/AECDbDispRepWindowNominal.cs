/*
 * Gives .NET code a handle on a native nominal window display representation. It extends
 * AECDbDispRepWindowPlan, passing the upcast pointer to the base while keeping its own. Every
 * method calls a matching CyneNix function with that pointer and checks for a pending native
 * exception before returning. Factory methods pick the owning wrapper by the presence of a current
 * MemoryTransaction, and Dispose frees the native object only if this wrapper still owns it, then
 * hands off to the base.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;

  public class AECDbDispRepWindowNominal : AECDbDispRepWindowPlan {
    /// <summary>
    /// Holds the pointer as seen by this class. Dispose replaces it with a zero handle once
    /// released.
    /// </summary>
    private HandleRef swigCPtr;

    private object  locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispRepWindowNominal(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowNominal_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispRepWindowNominal obj) {
      // Null yields HandleRef(null, IntPtr.Zero), so native code sees a null pointer rather than
      // getting an exception from the wrapper.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // The instance lock serializes disposal, and the handle test makes a second call skip
      // straight to the base.
      lock( this ) {
        if(swigCPtr.Handle != IntPtr.Zero)
        {
          if(swigCMemOwn)
          {
            // The flag is dropped before deleting, so only the first owning Dispose frees the
            // native object.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispRepWindowNominal(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called whether or not this level owned the memory, so the Plan level always gets to
        // clear its pointer.
        base.Dispose(disposing);
      }
    }

    public static AECDbDispRepWindowNominal cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowNominal_cast(OdRxObject.getCPtr(pObj));
      AECDbDispRepWindowNominal ret = null;
      // When a transaction is current, the wrapper added to it owns the native object and the
      // returned one does not. Otherwise the returned wrapper is the owner.
      if ( mt != null )
      {
        mt.AddObject(((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, true ) );
      // Rethrows any error the native cast recorded.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      // The descriptor is wrapped non-owning, so disposing it does not free the native class
      // object.
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowNominal_desc(), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowNominal_isA(swigCPtr), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      // Uses odrxCreateObjectInternal with ownership false for the queried extension object.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowNominal_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECDbDispRepWindowNominal createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The native object is created first, then wrapped by the same transaction rule as cast.
      IntPtr intPtr = CyneNix.AECDbDispRepWindowNominal_createObject();
      AECDbDispRepWindowNominal ret = null;
      if ( mt != null )
      {
        mt.AddObject(((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowNominal) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowNominal) , intPtr, true ) );
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      // Asks native code for this object's AEC type number through the stored pointer.
      ushort ret = CyneNix.AECDbDispRepWindowNominal_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepWindowNominal_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepWindowNominal_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // Casts the int status from the native DXF reader to OdResult without checking its range.
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepWindowNominal_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Takes a raw pointer instead of an instance, so no wrapper is needed to look up the name.
      string ret = CyneNix.AECDbDispRepWindowNominal_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A new virtual slot hides the inherited one and forwards to drawableType().
    /// </summary>
    public new virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
