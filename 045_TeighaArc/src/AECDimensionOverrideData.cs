/*
 * Wraps the native data object that belongs to a dimension override, with the same layering as its
 * owner. This class holds its own pointer and passes an upcast one to AECImpObj, and every call
 * forwards the handle to a CyneNix function and then rethrows any pending native exception. Its
 * virtual isA, queryX, GetAECType and DXF methods let a derived data class answer through a
 * base-typed reference. cast and createObject give the caller either an owning wrapper or a
 * non-owning one backed by a transaction-held owner.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

public class AECDimensionOverrideData : AECImpObj {
  /// <summary>
  /// Handle for this level of the hierarchy. Derived data classes keep their own pointer and reach
  /// this one through their constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer given to the base is first converted by AECDimensionOverrideData_SWIGUpcast.
  /// cMemoryOwn travels with it so the base knows whether to delete.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideData(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native setters and readers can be handed a missing object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideData obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent disposal of the same wrapper. Base.Dispose still runs when this
  /// level already released its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Clearing the flag first prevents a second delete through
        // this path.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideData(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast takes the object's pointer and returns one typed for this class.
  /// </summary>
  public static new AECDimensionOverrideData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverrideData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideData ret = null;
    // An open transaction gets the owning wrapper and the caller gets a non-owning view of the
    // same pointer. Otherwise the caller's wrapper owns it and must be disposed to free it.
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, true));
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, false); 
    }else{
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, true); 
    }
        // Raised after wrapping, so on failure the wrappers already built are not returned.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor for this type, wrapped without ownership.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so subclasses route the query to their own native entry point. The result never owns
  /// what it wraps.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a standalone native data object, then applies the same ownership split as cast.
  /// </summary>
  public static new AECDimensionOverrideData createObject() {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverrideData_createObject();
    AECDimensionOverrideData ret = null;
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, true));
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, false); 
    }else{
        ret = (AECDimensionOverrideData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideData), tmpp, true); 
    }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so a derived data class can report its own type value through a reference of this
  /// type.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills this object's fields from the filer and reports failure through the OdResult.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDimensionOverrideData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hidden by new in derived classes rather than overridden. Which version runs depends on the
  /// class named in the call.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
