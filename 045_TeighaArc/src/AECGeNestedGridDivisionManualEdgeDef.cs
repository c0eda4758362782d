/*
 * Wraps a native manual edge definition that holds a double offset and an OffsetOrigin value.
 * Reads and writes are forwarded to CyneNix, each followed by the pending-exception check.
 * Lifetime and the transaction ownership split in cast and createObject work as in
 * AECGeNestedGridDivisionManual. Instances also come from that class's
 * GetManualEdgeDefinitionIndex.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionManualEdgeDef : AECImpObj {
  /// <summary>
  /// Pointer for this type's calls; the base AECImpObj receives its upcast form from the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
    
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native edge definition.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionManualEdgeDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionManualEdgeDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null edge definition reaches native calls as a null
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionManualEdgeDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle afterwards make repeated Dispose
  /// calls harmless. base.Dispose still runs each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionManualEdgeDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction, the owning wrapper goes to it and the caller receives a non-owning wrapper
  /// over the same pointer. Without one, the returned wrapper owns the object.
  /// </summary>
  public static new AECGeNestedGridDivisionManualEdgeDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManualEdgeDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNestedGridDivisionManualEdgeDef ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, true) as AECGeNestedGridDivisionManualEdgeDef);
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionManualEdgeDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// These members are marked virtual, not override, so each one begins a new overridable member in
  /// this class. A call through an AECImpObj-typed reference binds to the base class's same-named
  /// member, if it has one.
  /// </summary>
  virtual public Teigha.Core.OdRxClass isA() { 
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionManualEdgeDef_isA(swigCPtr), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionManualEdgeDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native edge definition, with ownership assigned as in cast.
  /// </summary>
  public static new AECGeNestedGridDivisionManualEdgeDef createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManualEdgeDef_createObject();
    AECGeNestedGridDivisionManualEdgeDef ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, true) as AECGeNestedGridDivisionManualEdgeDef);
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManualEdgeDef), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionManualEdgeDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionManualEdgeDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status is converted to OdResult without validation.
  /// </summary>
  virtual public Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionManualEdgeDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  virtual public void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionManualEdgeDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast into the enum without a range check. For example, 1 becomes eMiddle,
  /// and a value outside 0 to 2 comes back as an unnamed OffsetOrigin.
  /// </summary>
  public AECGeNestedGridDivisionManualEdgeDef.OffsetOrigin GetOffsetOrigin() {
    AECGeNestedGridDivisionManualEdgeDef.OffsetOrigin ret = (AECGeNestedGridDivisionManualEdgeDef.OffsetOrigin)CyneNix.AECGeNestedGridDivisionManualEdgeDef_GetOffsetOrigin(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is sent as its int value, so eTop crosses as 2.
  /// </summary>
  public void SetOffsetOrigin(AECGeNestedGridDivisionManualEdgeDef.OffsetOrigin eOffsetOrigin) {
    CyneNix.AECGeNestedGridDivisionManualEdgeDef_SetOffsetOrigin(swigCPtr, (int)eOffsetOrigin);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOffset() {
    double ret = CyneNix.AECGeNestedGridDivisionManualEdgeDef_GetOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// There is no check on dOffset here; negative, zero or NaN values go straight to the native
  /// setter.
  /// </summary>
  public void SetOffset(double dOffset) {
    CyneNix.AECGeNestedGridDivisionManualEdgeDef_SetOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base's static lookup with new and works from a raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionManualEdgeDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// These numbers are the ints exchanged with the native get and set calls, so renumbering the
  /// members would change what is stored and read.
  /// </summary>
  public enum OffsetOrigin {
    eBottom = 0,
    eMiddle = 1,
    eTop = 2
  }
}
}
