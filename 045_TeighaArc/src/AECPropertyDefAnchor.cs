/*
 * Wraps a native property definition anchor, a subtype of AECPropertyDef that adds the id of a
 * property set definition and a 16-bit index. It keeps its own handle next to the base class's
 * handle. It overrides the runtime-type, DXF and type-code members so calls reach the anchor's
 * native functions. cast, createObject and GetPropertySetDef follow the same transaction-based
 * ownership rules as the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public class AECPropertyDefAnchor : AECPropertyDef {
  /// <summary>
  /// Pointer to the native object as the anchor type. The base class stores the upcast pointer
  /// separately.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer goes through AECPropertyDefAnchor_SWIGUpcast before it reaches the AECPropertyDef
  /// constructor, which upcasts it again for its own base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDefAnchor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefAnchor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefAnchor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Because swigCMemOwn is cleared before the delete, the chained AECPropertyDef.Dispose finds no
  /// ownership and only zeroes its handle. The native object is deleted once, through the anchor's
  /// delete function.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDefAnchor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Same ownership split as AECPropertyDef.cast, but the conversion and both wrappers use the
  /// anchor type.
  /// </summary>
  public static new AECPropertyDefAnchor cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefAnchor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefAnchor ret = null;
    if (mt != null)
    {
      mt.AddObject(((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, true)));
      ret = ((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, false));
    }
    else
      ret = ((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }




  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefAnchor_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overrides the base's new virtual isA, so calls through an AECPropertyDef reference also
  /// reach the anchor's native function.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefAnchor_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefAnchor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECPropertyDefAnchor createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefAnchor_createObject();
    AECPropertyDefAnchor ret = null;
    if (mt != null)
    {
      mt.AddObject(((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, true)));
      ret = ((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, false));
    }
    else
      ret = ((AECPropertyDefAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefAnchor), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefAnchor_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method instead of overriding it, so a call through an AECPropertyDef reference
  /// runs the base version.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECPropertyDefAnchor_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base method, so DXF reading through any reference uses the anchor's native
  /// function. The integer result is cast to OdResult unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECPropertyDefAnchor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefAnchor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the property set definition id. With a current transaction, the transaction owns the
  /// id and the caller's copy does not.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPropertySetDef() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefAnchor_GetPropertySetDef(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertySetDef(Teigha.TD.OdDbObjectId idPropertySetDef) {
    CyneNix.AECPropertyDefAnchor_SetPropertySetDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the index as a 16-bit value. The overload that takes a parameter passes a value to the
  /// native side instead of returning one.
  /// </summary>
  public ushort GetProperyDefIndex() {
    ushort ret = CyneNix.AECPropertyDefAnchor_GetProperyDefIndex__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetProperyDefIndex(ushort iIndex) {
    CyneNix.AECPropertyDefAnchor_GetProperyDefIndex__SWIG_1(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup of the native class name for a raw pointer, hiding the AECPropertyDef version.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr)
  {
      string ret = CyneNix.AECPropertyDefAnchor_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

}

}
