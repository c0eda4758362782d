/*
 * Adds a three-dimensional offset vector to the dimension-override data, read through GetOffset
 * and written through SetOffset. isA, queryX, GetAECType, dxfInFields and dxfOutFields override
 * the base virtuals, so calls through an AECDimensionOverrideData reference still reach this
 * class's native functions. desc, cast, createObject, referenceModule and getRealClassName only
 * hide the base members and are chosen by the reference's static type. This class and
 * AECDimensionOverrideData each hold a pointer to the same native object, and Dispose clears this
 * level before calling the base.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

public class AECDimensionOverrideDataOffset : AECDimensionOverrideData {
  /// <summary>
  /// Pointer as typed for this class. AECDimensionOverrideData receives the upcast form through the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Two pointers are kept: the raw one here and the AECDimensionOverrideDataOffset_SWIGUpcast
  /// result in the base. Both carry the same ownership flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideDataOffset(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideDataOffset_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, matching the base classes' getCPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideDataOffset obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's own delete function when owning, then hands off to
  /// AECDimensionOverrideData.Dispose. That method finds its ownership flag already cleared, so no
  /// second delete happens.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideDataOffset(swigCPtr);
        }
        // Later disposals skip this level and only run the base chain.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Accepts any OdRxObject. The wrapper returned follows the transaction ownership rule used
  /// throughout these classes.
  /// </summary>
  public static new AECDimensionOverrideDataOffset cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverrideDataOffset_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideDataOffset ret = null;
    // When a transaction is open, it holds the owning wrapper and the caller's copy does not own.
    // Otherwise the caller's copy owns.
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, true));
        ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, false); 
    }else{
        ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, true); 
    }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so calling desc on a base-typed reference returns the base descriptor, not this one.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataOffset_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override, so isA on an AECDimensionOverrideData reference still asks this class's native entry
  /// point.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideDataOffset_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper wraps whatever object the query returns, without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideDataOffset_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a standalone native offset data object and applies the same ownership split as cast.
  /// </summary>
  public static new AECDimensionOverrideDataOffset createObject() {
    Teigha.Core.MemoryTransaction curMem = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpp = CyneNix.AECDimensionOverrideDataOffset_createObject();
    AECDimensionOverrideDataOffset ret = null;
    if(curMem != null)
    {
        curMem.AddObject((AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, true));
        ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, false); 
    }else{
        ret = (AECDimensionOverrideDataOffset)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideDataOffset), tmpp, true); 
    }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Override, so the type value comes from this class even through a base-typed reference.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideDataOffset_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new rather than override, so a call through an AECDimensionOverrideData reference
  /// runs the base version instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDimensionOverrideDataOffset_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Override of the base DXF reader; the status comes back as OdResult, and exceptions arise only
  /// from the pending check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDimensionOverrideDataOffset_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this class's fields through the same filer handle, overriding the base writer.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideDataOffset_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The vector wrapper is built with ownership false, so disposing it does not free the native
  /// vector.
  /// </summary>
  public Teigha.Core.OdGeVector3d GetOffset() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDimensionOverrideDataOffset_GetOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's handle is passed; this method keeps no reference to the wrapper afterwards.
  /// </summary>
  public void SetOffset(Teigha.Core.OdGeVector3d vOffset) {
    CyneNix.AECDimensionOverrideDataOffset_SetOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup by raw pointer, hiding the base method with the same signature.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideDataOffset_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
