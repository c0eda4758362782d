/*
 * Wraps a native window elevation display representation for .NET. Each public method passes the
 * stored native pointer to a CyneNix function and then rethrows any exception the native side left
 * pending. Wrappers come from createObject, cast or the constructor, and an ownership flag decides
 * whether Dispose deletes the native object. The class extends AECDbDispRepWindowModel, and each
 * level of that chain keeps its own type-adjusted pointer.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;

  public class AECDbDispRepWindowElev : AECDbDispRepWindowModel {
    /// <summary>
    /// Pointer typed for this level of the hierarchy. Dispose zeroes it so that any later disposal
    /// skips the delete.
    /// </summary>
    private HandleRef swigCPtr;

    private object  locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispRepWindowElev(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowElev_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispRepWindowElev obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance and always chains to the base, so every level releases its
    /// own pointer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock( this ) {
        if(swigCPtr.Handle != IntPtr.Zero)
        {
          if(swigCMemOwn)
          {
            // Clearing the ownership flag before the delete means a second Dispose never reaches
            // the delete again.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispRepWindowElev(swigCPtr);
          }
          // Zeroing the handle makes later calls skip this block, even for wrappers that never
          // owned the memory.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public static AECDbDispRepWindowElev cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowElev_cast(OdRxObject.getCPtr(pObj));
      AECDbDispRepWindowElev ret = null;
      // With a current transaction, two wrappers share the pointer. The owning one goes to the
      // transaction and the caller gets a non-owning one, so exactly one wrapper deletes the
      // native object. Without a transaction, the caller's wrapper owns it.
      if ( mt != null )
      {
        mt.AddObject(((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, true ) );
      // Converts an error recorded during the native call into a thrown .NET exception. The same
      // check follows every native call in this class.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      // Wrapped with ownership false, so disposing the returned descriptor leaves the native class
      // object in place.
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowElev_desc(), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowElev_isA(swigCPtr), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowElev_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECDbDispRepWindowElev createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowElev_createObject();
      AECDbDispRepWindowElev ret = null;
      if ( mt != null )
      {
        mt.AddObject(((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowElev) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowElev) , intPtr, true ) );
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepWindowElev_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepWindowElev_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepWindowElev_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The native status arrives as an int and is cast directly, so a value outside the named
      // OdResult members still passes through as a number.
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepWindowElev_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Works from a raw pointer and needs no wrapper instance.
      string ret = CyneNix.AECDbDispRepWindowElev_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The new virtual slot hides the inherited vb_drawableType and forwards to drawableType.
    /// </summary>
    public new virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
