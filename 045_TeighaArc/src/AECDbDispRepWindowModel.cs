/*
 * Exposes a native window model display representation to .NET as a thin wrapper. Every operation
 * calls a CyneNix function with this level's native pointer and follows it with a check that turns
 * a pending native error into a thrown exception. createObject and cast decide ownership from
 * whether a MemoryTransaction is current, and Dispose deletes the native object only when the
 * wrapper owns it. The class sits between AECDbDispRepWindow and AECDbDispRepWindowElev, which
 * chains its own pointer and disposal through this class.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;

  public class AECDbDispRepWindowModel : AECDbDispRepWindow {
    /// <summary>
    /// Unconverted native pointer for this class. It stays separate from the base's upcast copy and
    /// is reset to zero on disposal.
    /// </summary>
    private HandleRef swigCPtr;

    private object  locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispRepWindowModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowModel_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispRepWindowModel obj) {
      // Returns a zero handle for null, so callers can pass an absent object straight to native
      // code.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Only a non-zero handle is released, which makes repeated Dispose calls harmless at this
      // level.
      lock( this ) {
        if(swigCPtr.Handle != IntPtr.Zero)
        {
          if(swigCMemOwn)
          {
            swigCMemOwn = false;
            // Deletion runs only for an owning wrapper, and the flag was cleared first so no later
            // pass deletes again.
            CyneNix.delete_AECDbDispRepWindowModel(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Chaining after this level's cleanup lets the base release its own upcast pointer next.
        base.Dispose(disposing);
      }
    }

    public static AECDbDispRepWindowModel cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // A null pObj becomes a zero pointer through OdRxObject.getCPtr before the native cast.
      IntPtr intPtr = CyneNix.AECDbDispRepWindowModel_cast(OdRxObject.getCPtr(pObj));
      AECDbDispRepWindowModel ret = null;
      if ( mt != null )
      {
        // The transaction takes the owning wrapper while the caller receives a non-owning one for
        // the same pointer. Without a transaction, the single returned wrapper owns the object.
        mt.AddObject(((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, true ) );
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static OdRxClass desc() {
      // The class descriptor wrapper is non-owning, so the native descriptor outlives it.
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowModel_desc(), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = ((OdRxClass) Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass) , CyneNix.AECDbDispRepWindowModel_isA(swigCPtr), false ));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      // The extension object for protocolClass comes back without ownership.
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECDbDispRepWindowModel createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr intPtr = CyneNix.AECDbDispRepWindowModel_createObject();
      AECDbDispRepWindowModel ret = null;
      if ( mt != null )
      {
        // Same split as cast: with a transaction, the owning wrapper is added to it and the
        // caller's copy does not own the object.
        mt.AddObject(((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, true ) ));
        ret = ((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, false ) );
      }
      else
        ret = ((AECDbDispRepWindowModel) Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispRepWindowModel) , intPtr, true ) );
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispRepWindowModel_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispRepWindowModel_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispRepWindowModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // Any int from the native reader is cast to OdResult unchecked.
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispRepWindowModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static, so it reads the native class name from a pointer alone.
      string ret = CyneNix.AECDbDispRepWindowModel_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides the inherited member with a new virtual one that simply returns drawableType().
    /// </summary>
    public new virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }

}
