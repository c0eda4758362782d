/*
 * Wraps one native AECDbDispRepRoofPlan50 object, one level below the AECDbDispRepRoofPlan
 * wrapper. Every method sends this class's handle to the CyneNix function of matching name and
 * afterwards throws any exception left in CyneNix.SWIGPendingException. New or cast instances have
 * their native object owned by the current MemoryTransaction when one exists, and by the returned
 * wrapper otherwise. Dispose here runs before the base Dispose methods, and the inherited
 * swigCMemOwn flag ensures only one of them deletes the native object.
 */
namespace Teigha.Arc {
    public class AECDbDispRepRoofPlan50 : AECDbDispRepRoofPlan {
      /// <summary>
      /// This class's own private handle, distinct from those of AECDbDispRepRoofPlan and
      /// AECDbDispRepRoof; set to zero by Dispose.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      /// <summary>
      /// cPtr is converted twice on its way up. AECDbDispRepRoofPlan50_SWIGUpcast prepares it for
      /// AECDbDispRepRoofPlan, which converts it again for AECDbDispRepRoof. The unconverted value
      /// stays here for this class's calls.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispRepRoofPlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// Returns a zero handle for null, so native calls get a null pointer rather than the wrapper
      /// throwing.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofPlan50 obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// Because this runs first, an owning wrapper deletes the object here and clears swigCMemOwn.
      /// The AECDbDispRepRoofPlan disposal then skips its delete and only resets its handle.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // Cleared before the delete, so no later call at this or a base level deletes the
              // object twice.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispRepRoofPlan50(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // Executed on every call, so base-level handles are reset even when this one was already
          // zero.
          base.Dispose(disposing);
        }
      }
      
      /// <summary>
      /// The new modifier hides AECDbDispRepRoofPlan.cast, giving a result typed as this class. A
      /// null pObj becomes a zero handle.
      /// </summary>
      static public new AECDbDispRepRoofPlan50 cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECDbDispRepRoofPlan50 ret = null;
        // With a transaction, the owning wrapper is added to the transaction and the caller gets a
        // non-owning wrapper over the same pointer. Disposing the caller's copy does not delete
        // the native object.
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, true)));
           ret = (AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, false));
        }
        else
        {
          // Outside a transaction the returned wrapper is the owner.
          ret = (AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, true));
        }
        // Thrown after the transaction has already received its wrapper.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Type-level descriptor that needs no instance; it is wrapped with the ownership flag false.
      /// </summary>
      static public new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan50_desc(), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Uses this instance's handle, so the class is reported by the object itself.
      /// </summary>
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan50_isA(swigCPtr), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Passes no wrapper type to odrxCreateObjectInternal, unlike desc and isA; the ownership
      /// flag is false.
      /// </summary>
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    
      /// <summary>
      /// The fresh native object is owned by the transaction's wrapper when a transaction is
      /// current, and by the returned wrapper otherwise.
      /// </summary>
      static public AECDbDispRepRoofPlan50 createObject() {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan50_createObject();
        AECDbDispRepRoofPlan50 ret = null;
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, true)));
           ret = (AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, false));
        }
        else
        {
          ret = (AECDbDispRepRoofPlan50)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan50), cPtr, true));
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The native ushort type code is returned as is.
      /// </summary>
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispRepRoofPlan50_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns nothing. It only throws if the native side left an exception pending.
      /// </summary>
      public void referenceModule() {
        CyneNix.AECDbDispRepRoofPlan50_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Maps the native int to OdResult by a direct cast, with no check that it names a member.
      /// </summary>
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispRepRoofPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      /// <summary>
      /// Writes this object's fields through the filer handle; a null filer becomes a zero handle.
      /// </summary>
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispRepRoofPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Operates on a raw pointer, so a wrapper for it need not exist yet.
      /// </summary>
      static protected string getRealClassName(global::System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispRepRoofPlan50_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Forwards to the inherited drawableType; being virtual, it can be overridden below this
      /// class.
      /// </summary>
      virtual public Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
        return drawableType();
      }

    }
}
