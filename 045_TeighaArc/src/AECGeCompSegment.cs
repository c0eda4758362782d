/*
 * Wraps a native segment object that extends AECGeSegment2d, adding a GsMarker value and an
 * overridden copyFrom. It follows the same pattern as AECGeCompCurve2d: each member passes native
 * handles to a CyneNix entry point and rethrows any pending native error, the factories choose
 * ownership by the current memory transaction, and Dispose frees the native object only when this
 * wrapper owns it.
 */
namespace Teigha.Arc {
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.ComponentModel;
    
    public class AECGeCompSegment : AECGeSegment2d {
        private HandleRef swigCPtr;
        private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGeCompSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeCompSegment_SWIGUpcast(cPtr), cMemoryOwn) {
            // This level keeps its own pointer because the base constructor was given the upcast
            // address.
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	    public static HandleRef getCPtr(AECGeCompSegment obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Deletes the native segment only if this wrapper owns it, zeroes the handle so a repeat
        /// call does nothing here, then always disposes the base, all under a lock on this
        /// instance.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECGeCompSegment(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

      /// <summary>
      /// Wraps the native cast result with the same transaction ownership rule as the curve's
      /// factories: owning wrapper to the transaction, non-owning one returned.
      /// </summary>
      public static AECGeCompSegment cast(Teigha.Core.OdRxObject pObj) {
        Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret_Ptr = CyneNix.AECGeCompSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECGeCompSegment ret_Obj = null;
        if (mtr != null) {
          mtr.AddObject(ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, true));
          ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, false);
        }
        else {
          ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Obj;
    }


      public static Teigha.Core.OdRxClass desc() {
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCompSegment_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }


    /// <summary>
    /// Declared as an override, so a call through an AECGeSegment2d reference still reaches this
    /// class's native isA.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCompSegment_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeCompSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECGeCompSegment createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompSegment_createObject();
    AECGeCompSegment ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, true));
      ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompSegment), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
  }


    /// <summary>
    /// Overrides the base type code, so callers holding an AECGeSegment2d get this class's value.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECGeCompSegment_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public void referenceModule() {
      CyneNix.AECGeCompSegment_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECGeCompSegment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
  }


    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECGeCompSegment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// The getter returns int but SetGsMarker takes ushort, so only values from 0 to 65535 can be
    /// written back unchanged.
    /// </summary>
    public int GetGsMarker() {
      int ret = CyneNix.AECGeCompSegment_GetGsMarker(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public void SetGsMarker(ushort nGsMarker) {
      CyneNix.AECGeCompSegment_SetGsMarker(swigCPtr, nGsMarker);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// pSource is passed as a native handle; a null wrapper becomes a zero handle through getCPtr.
    /// </summary>
    public override void copyFrom(Teigha.Core.OdRxObject pSource) {
      CyneNix.AECGeCompSegment_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// Static and given a raw pointer, so it works before any wrapper for that pointer exists.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeCompSegment_getRealClassName(ptr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  
}}
