/*
 * Wraps one native AECDbDispRepRoofModel object so managed code can create it, cast to it, read
 * its class and type code, and stream its fields through a DXF filer. Each method passes the
 * stored handle to a matching CyneNix function and then rethrows any exception that call left in
 * CyneNix.SWIGPendingException. Instances come from createObject or cast, which decide ownership
 * from the current MemoryTransaction. Dispose later deletes the native object only while the
 * inherited swigCMemOwn flag is set, then zeroes the handle.
 */
namespace Teigha.Arc {
    public class AECDbDispRepRoofModel : AECDbDispRepRoof {
      /// <summary>
      /// Pointer to the native instance in the form this class's own CyneNix calls expect. Dispose
      /// zeroes it, and later calls then pass a zero handle.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      /// <summary>
      /// The base constructor receives the pointer converted by AECDbDispRepRoofModel_SWIGUpcast,
      /// while this class keeps the unconverted cPtr, so each level holds the pointer form its own
      /// native calls use. cMemoryOwn decides whether Dispose may delete the native object.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispRepRoofModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofModel_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// A null wrapper maps to a zero handle, so a native call receives a null pointer rather than
      /// managed code throwing on obj.swigCPtr.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofModel obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// Can run more than once. The first call made while owning deletes the native object and
      /// zeroes the handle. A second call finds the handle zero and goes straight to base.Dispose.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // The flag is cleared before the delete, so no later pass through this method
              // deletes the same native object again.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispRepRoofModel(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // Runs even when the handle was already zero, so the base class's disposal happens on
          // every call.
          base.Dispose(disposing);
        }
      }
      
      /// <summary>
      /// The new modifier hides the base class cast, so a call through this type returns an
      /// AECDbDispRepRoofModel. A null pObj is sent as a zero handle through OdRxObject.getCPtr.
      /// </summary>
      static public new AECDbDispRepRoofModel cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECDbDispRepRoofModel ret = null;
        // With an open transaction, two wrappers are built over the same pointer. The one created
        // with the ownership flag true goes to the transaction, and the returned one has the flag
        // false, so only the transaction's copy deletes the native object.
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, true)));
           ret = (AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, false));
        }
        else
        {
          // Without a transaction the returned wrapper is the owner, and its Dispose deletes the
          // native object.
          ret = (AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, true));
        }
        // This check comes after the wrappers are built, so on a native failure the transaction
        // already holds its wrapper when the exception is thrown.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Static descriptor for this type. It is wrapped with the ownership flag false, so the
      /// wrapper is not asked to delete it.
      /// </summary>
      static public new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofModel_desc(), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Unlike desc, this passes this instance's handle, so the answer comes from the object
      /// rather than from the static type.
      /// </summary>
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofModel_isA(swigCPtr), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Uses odrxCreateObjectInternal without naming a wrapper type, unlike desc and isA, and with
      /// the ownership flag false.
      /// </summary>
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    
      /// <summary>
      /// Uses the same ownership split as cast, applied to a newly made native object. Inside a
      /// MemoryTransaction the transaction's wrapper owns it; otherwise the returned wrapper does.
      /// </summary>
      static public AECDbDispRepRoofModel createObject() {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofModel_createObject();
        AECDbDispRepRoofModel ret = null;
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, true)));
           ret = (AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, false));
        }
        else
        {
          ret = (AECDbDispRepRoofModel)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofModel), cPtr, true));
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the native object's numeric type code unchanged.
      /// </summary>
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispRepRoofModel_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing. The only managed-side effect is throwing if the native call left an
      /// exception pending.
      /// </summary>
      public void referenceModule() {
        CyneNix.AECDbDispRepRoofModel_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native int is cast straight to OdResult with no range check, so a value outside the
      /// enum's named members passes through as is.
      /// </summary>
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispRepRoofModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      /// <summary>
      /// Writes through the filer's handle; a null pFiler is sent as a zero handle.
      /// </summary>
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispRepRoofModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Takes a raw pointer instead of a wrapper, so it can be called before any wrapper for that
      /// pointer exists.
      /// </summary>
      static protected string getRealClassName(global::System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispRepRoofModel_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Forwards to the inherited drawableType. Because it is virtual, a derived class can replace
      /// this entry point.
      /// </summary>
      virtual public Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
        return drawableType();
      }

    }
}
