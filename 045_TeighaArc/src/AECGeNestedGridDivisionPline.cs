/*
 * Wraps a native AECGeNestedGridDivisionPline object with the common member set: lifetime, cast
 * and creation, class lookup, type code and DXF field reading and writing. Each member forwards to
 * a CyneNix call and then checks for a pending exception. Unlike AECGeNestedGridDivisionManual, it
 * overrides neither GetCellCount nor GetCellsDims. Those calls therefore resolve to the
 * AECGeNestedGridDivision versions.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionPline : AECGeNestedGridDivision {
  /// <summary>
  /// Holds this type's pointer; the base class receives the upcast pointer from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
    
  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionPline(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionPline_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null gives a zero handle instead of an exception.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionPline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The delete happens only while the handle is non-zero and the wrapper owns it. The flag is
  /// cleared first, so a repeated call cannot delete twice, and base.Dispose always runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionPline(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is current, it keeps the owning wrapper and the returned one does not own
  /// the object. Otherwise the returned wrapper owns it.
  /// </summary>
  public static new AECGeNestedGridDivisionPline cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionPline_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNestedGridDivisionPline ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, true) as AECGeNestedGridDivisionPline);
      ret = (AECGeNestedGridDivisionPline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionPline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned descriptor is non-owning, so disposing it leaves the native class object in
  /// place.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionPline_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() { 
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionPline_isA(swigCPtr), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and without a fixed wrapper type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionPline_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the same ownership split as cast to a newly created native object.
  /// </summary>
  public static new AECGeNestedGridDivisionPline createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionPline_createObject();
    AECGeNestedGridDivisionPline ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, true) as AECGeNestedGridDivisionPline);
      ret = (AECGeNestedGridDivisionPline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionPline)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionPline), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionPline_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionPline_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is converted to OdResult; a null filer is passed as a null pointer.
  /// </summary>
  override public Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionPline_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  override public void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionPline_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup that hides the base's version and takes a raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionPline_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
