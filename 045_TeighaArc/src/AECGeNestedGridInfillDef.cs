/*
 * Wraps a native nested-grid infill definition for managed code. Every method passes the stored
 * native pointer to a CyneNix entry point, then checks for a pending native exception and throws
 * it before returning. The wrapper keeps its own HandleRef to the derived pointer, while the
 * AECImpObj base receives the upcast pointer. swigCMemOwn decides whether Dispose deletes the
 * native object, and it is cleared before deletion so this happens at most once. The cast and
 * createObject factories set ownership according to whether a MemoryManager transaction is
 * current, and the accessors read and write the infill's name, alignment, offset and material id.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridInfillDef : AECImpObj {
  /// <summary>
  /// Pointer to the derived native object, passed to every CyneNix call; it is reset to IntPtr.Zero
  /// on disposal, so any later call passes a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn says whether this wrapper deletes the native object when disposed; the base is
  /// built from the upcast pointer, while swigCPtr keeps the original one.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridInfillDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridInfillDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridInfillDef obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Only a live handle is released; a second Dispose finds the handle zeroed, skips the delete
      // and goes straight to the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so no later path deletes the same native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridInfillDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECGeNestedGridInfillDef cast(Teigha.Core.OdRxObject pObj) {
    var pTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridInfillDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));          
    AECGeNestedGridInfillDef ret = null;
  
    // With a current transaction, an owning wrapper is handed to the transaction and the caller
    // gets a non-owning wrapper over the same pointer, so disposing the result does not delete the
    // native object; without a transaction, the returned wrapper owns it.
    if(pTr != null)
    {
      pTr.AddObject((AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, true));
      ret = (AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, false);
    }
    else
      ret = (AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, true);

    // Checked only after the wrapper is built, so an error raised by the native cast is rethrown
    // here and the built result is dropped.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridInfillDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridInfillDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object is wrapped without ownership; its lifetime stays with native code.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridInfillDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECGeNestedGridInfillDef createObject() {
    var pTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Ownership of the new native object is split by the same transaction rule as in cast.
    IntPtr cPtr = CyneNix.AECGeNestedGridInfillDef_createObject();
    AECGeNestedGridInfillDef ret = null;

    if(pTr != null)
    {
      pTr.AddObject((AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, true));
      ret = (AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, false);
    }
    else
      ret = (AECGeNestedGridInfillDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillDef), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridInfillDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridInfillDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridInfillDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status arrives as an int and is cast to OdResult without any range check.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridInfillDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetIndex() {
    ushort ret = CyneNix.AECGeNestedGridInfillDef_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECGeNestedGridInfillDef_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strInfillName) {
    CyneNix.AECGeNestedGridInfillDef_SetName(swigCPtr, strInfillName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECGeNestedGridInfillDef.Alignment GetAlignment() {
    // The cast accepts any int, so an unexpected native value yields an Alignment outside the
    // three named members.
    AECGeNestedGridInfillDef.Alignment ret = (AECGeNestedGridInfillDef.Alignment)CyneNix.AECGeNestedGridInfillDef_GetAlignment(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignment(AECGeNestedGridInfillDef.Alignment eAlignment) {
    // The enum is passed by its integer value, so the native side sees 0, 1 or 2 for the named
    // members.
    CyneNix.AECGeNestedGridInfillDef_SetAlignment(swigCPtr, (int)eAlignment);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffset() {
    double ret = CyneNix.AECGeNestedGridInfillDef_GetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOffset(double dOffset) {
    CyneNix.AECGeNestedGridInfillDef_SetOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // The returned id wrapper is created with ownership false, so disposing it leaves the native
    // id alone.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGeNestedGridInfillDef_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECGeNestedGridInfillDef_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so no wrapper instance is needed to ask for the native class
  /// name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridInfillDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0, 1 and 2, and these ints are what cross to native code, so
  /// reordering the members changes what is stored.
  /// </summary>
  public enum Alignment {
    eCenter,
    eFront,
    eBack
  }
}

}
