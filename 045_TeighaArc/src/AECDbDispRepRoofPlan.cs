/*
 * Wraps one native AECDbDispRepRoofPlan object and is the managed base of AECDbDispRepRoofPlan100
 * and AECDbDispRepRoofPlan50. Every method hands the stored handle to a CyneNix function of the
 * same name and rethrows whatever CyneNix.SWIGPendingException reports afterwards. createObject
 * and cast pick the owner of the native object by whether a MemoryTransaction is current. Dispose
 * deletes the native object only while the inherited swigCMemOwn flag is set; derived classes
 * reach it through base.Dispose after their own cleanup.
 */
namespace Teigha.Arc {
    public class AECDbDispRepRoofPlan : AECDbDispRepRoof {
      /// <summary>
      /// Private to this class, so derived wrappers keep their own separate handle. Dispose sets it
      /// to zero.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      /// <summary>
      /// The pointer is upcast by AECDbDispRepRoofPlan_SWIGUpcast before going to AECDbDispRepRoof,
      /// while this level stores the original. When a derived class calls in, cPtr is already that
      /// class's upcast pointer.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispRepRoofPlan(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofPlan_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// Maps null to a zero handle, so native calls see a null pointer instead of a managed
      /// exception being raised here.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofPlan obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// When a derived wrapper disposes first, it has already cleared the shared swigCMemOwn flag.
      /// For example, after AECDbDispRepRoofPlan100 deletes its object, this method sees the flag
      /// false, skips the delete and only zeroes its own handle.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // The flag is cleared before deleting, so a repeated call cannot delete the native
              // object a second time.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispRepRoofPlan(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // Called on every pass, including when the handle was already zero, so disposal
          // continues up the hierarchy.
          base.Dispose(disposing);
        }
      }
      
      /// <summary>
      /// Hides the base cast so the result is typed AECDbDispRepRoofPlan. A null pObj reaches the
      /// native cast as a zero handle.
      /// </summary>
      static public new AECDbDispRepRoofPlan cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECDbDispRepRoofPlan ret = null;
        // Inside a MemoryTransaction, an owning wrapper is registered with the transaction and a
        // non-owning wrapper over the same pointer is returned. Disposing the returned wrapper
        // therefore leaves the native object alone.
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, true)));
           ret = (AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, false));
        }
        else
        {
          // With no transaction the caller receives the only wrapper, marked as owner.
          ret = (AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, true));
        }
        // Checked only after wrapper creation, so a transaction may already hold a wrapper when
        // the exception is thrown.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Class descriptor reached without an instance. It is wrapped with the ownership flag false.
      /// </summary>
      static public new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan_desc(), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Passes this object's handle, so the class comes from the instance rather than from the
      /// static descriptor desc returns.
      /// </summary>
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan_isA(swigCPtr), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The result is built by odrxCreateObjectInternal, which is given no target type, with the
      /// ownership flag false.
      /// </summary>
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    
      /// <summary>
      /// Makes a fresh native object and applies the same transaction rule as cast to decide which
      /// wrapper owns it.
      /// </summary>
      static public AECDbDispRepRoofPlan createObject() {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan_createObject();
        AECDbDispRepRoofPlan ret = null;
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, true)));
           ret = (AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, false));
        }
        else
        {
          ret = (AECDbDispRepRoofPlan)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan), cPtr, true));
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Passes the native ushort type code through without change.
      /// </summary>
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispRepRoofPlan_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Has no return value. Managed code sees an effect only if the native call left an exception
      /// pending.
      /// </summary>
      public void referenceModule() {
        CyneNix.AECDbDispRepRoofPlan_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The int returned by the native reader becomes an OdResult by a plain cast, so unnamed
      /// values are kept as they are.
      /// </summary>
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispRepRoofPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      /// <summary>
      /// A null filer is passed on as a zero handle rather than rejected here.
      /// </summary>
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispRepRoofPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Static and pointer-based, so it works on a native pointer that has no wrapper yet.
      /// </summary>
      static protected string getRealClassName(global::System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispRepRoofPlan_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Delegates to the inherited drawableType; its virtual declaration lets derived classes
      /// override it.
      /// </summary>
      virtual public Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
        return drawableType();
      }

    }
}
