/*
 * Wraps one native AECDbDispRepRoofPlan100 object beneath the AECDbDispRepRoofPlan wrapper. Each
 * call forwards this class's handle to its CyneNix counterpart and then throws any exception
 * pending in CyneNix.SWIGPendingException. Objects are obtained through createObject or cast,
 * which give ownership either to the current MemoryTransaction or to the returned wrapper.
 * Disposal runs here first and then through AECDbDispRepRoofPlan and upward, with one inherited
 * swigCMemOwn flag deciding which single step deletes the native object.
 */
namespace Teigha.Arc {
    public class AECDbDispRepRoofPlan100 : AECDbDispRepRoofPlan {
      /// <summary>
      /// Separate from the private handles held by AECDbDispRepRoofPlan and AECDbDispRepRoof.
      /// Zeroed by Dispose.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      /// <summary>
      /// The pointer passes through two conversions on the way up.
      /// AECDbDispRepRoofPlan100_SWIGUpcast converts it for AECDbDispRepRoofPlan, whose constructor
      /// applies AECDbDispRepRoofPlan_SWIGUpcast for AECDbDispRepRoof. This level keeps the
      /// original cPtr.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispRepRoofPlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoofPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// A null argument yields a zero handle, so native functions receive a null pointer instead
      /// of the code throwing on obj.swigCPtr.
      /// </summary>
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepRoofPlan100 obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// This runs before the AECDbDispRepRoofPlan disposal. If this wrapper owns the object, it
      /// deletes the object and clears swigCMemOwn, so the base disposal finds the flag false and
      /// only zeroes its own handle.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // Cleared first so that neither a repeat call nor a base-class Dispose deletes the
              // same object again.
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispRepRoofPlan100(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // Reached whether or not the handle was still set, so the base handles are always zeroed
          // in turn.
          base.Dispose(disposing);
        }
      }
      
      /// <summary>
      /// Hides AECDbDispRepRoofPlan.cast so the result has this type. A null pObj is passed as a
      /// zero handle.
      /// </summary>
      static public new AECDbDispRepRoofPlan100 cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECDbDispRepRoofPlan100 ret = null;
        // When a transaction is current, it receives a wrapper built with the ownership flag true.
        // The caller gets a second wrapper over the same pointer with the flag false, so only the
        // transaction's copy deletes the object.
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, true)));
           ret = (AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, false));
        }
        else
        {
          // No transaction: the returned wrapper owns the native object and deletes it on Dispose.
          ret = (AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, true));
        }
        // The exception is raised only after any transaction has already been given its wrapper.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Descriptor for the type itself, wrapped with the ownership flag false.
      /// </summary>
      static public new Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan100_desc(), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Queries the instance through its handle, unlike desc, which needs no instance.
      /// </summary>
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoofPlan100_isA(swigCPtr), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Built by odrxCreateObjectInternal without a target type, unlike desc and isA, with the
      /// ownership flag false.
      /// </summary>
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        Teigha.Core.OdRxObject ret = (Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoofPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    
      /// <summary>
      /// Creates a new native object, then splits ownership as cast does: the transaction's wrapper
      /// owns it when a transaction is current, otherwise the returned wrapper does.
      /// </summary>
      static public AECDbDispRepRoofPlan100 createObject() {
        Teigha.Core.MemoryTransaction mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispRepRoofPlan100_createObject();
        AECDbDispRepRoofPlan100 ret = null;
        if (mt0 != null)
        {
           (mt0).AddObject((AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, true)));
           ret = (AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, false));
        }
        else
        {
          ret = (AECDbDispRepRoofPlan100)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoofPlan100), cPtr, true));
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the ushort type code from the native object unchanged.
      /// </summary>
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispRepRoofPlan100_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Has no result. It can only surface a pending native exception.
      /// </summary>
      public void referenceModule() {
        CyneNix.AECDbDispRepRoofPlan100_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The native int is turned into OdResult by a direct cast, so values without a named member
      /// pass through.
      /// </summary>
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispRepRoofPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return (Teigha.Core.OdResult)ret;
      }

      /// <summary>
      /// Writes this object's fields through the filer; a null filer is sent as a zero handle.
      /// </summary>
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispRepRoofPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Works from a raw pointer, so it does not need a wrapper for that pointer to exist.
      /// </summary>
      static protected string getRealClassName(global::System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispRepRoofPlan100_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the inherited drawableType; the method is virtual so a subclass can supply its own
      /// result.
      /// </summary>
      virtual public Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
        return drawableType();
      }

    }
}
