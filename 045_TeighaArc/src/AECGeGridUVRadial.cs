/*
 * Wraps the radial variant of the layout grid, adding its own native pointer on top of
 * AECGeGridUV. It overrides isA, queryX, GetAECType and the DXF filing pair, and hides the static
 * factory members and referenceModule. Every grid accessor is inherited, so those calls go through
 * the base's upcast pointer.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECGeGridUVRadial : AECGeGridUV {
  /// <summary>
  /// Keeps the pointer for the radial level, separate from the base's private swigCPtr, which holds
  /// the upcast one.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// Converts the pointer with AECGeGridUVRadial_SWIGUpcast for the base and keeps the original for
  /// this level.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeGridUVRadial(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridUVRadial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeGridUVRadial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// On an owning radial wrapper: this level clears the shared ownership flag and deletes through
  /// delete_AECGeGridUVRadial, then base.Dispose finds the flag false, zeroes its own handle and
  /// skips delete_AECGeGridUV, so the object is deleted once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeGridUVRadial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Hides AECGeGridUV.cast; the call compiled depends on the type named, and the same transaction
  /// ownership rule applies.
  /// </summary>
  public new static AECGeGridUVRadial cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUVRadial_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeGridUVRadial retVal = null;
    if (mt != null) { mt.AddObject((AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, true)); retVal = (AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, false); }
    else { retVal = (AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass retVal = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVRadial_desc(), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Overrides, so isA on a radial object reports the radial class even when it is held as
  /// AECGeGridUV.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retVal = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVRadial_isA(swigCPtr), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeGridUVRadial_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static new AECGeGridUVRadial createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpRetVal = CyneNix.AECGeGridUVRadial_createObject();
    AECGeGridUVRadial retVal = null;
    if (mt != null) { mt.AddObject((AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, true)); retVal = (AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, false); }
    else { retVal = (AECGeGridUVRadial) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVRadial), tmpRetVal, true); }; 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Overrides the base code lookup with the radial one.
  /// </summary>
  public override ushort GetAECType() {
    ushort retVal = CyneNix.AECGeGridUVRadial_GetAECType(swigCPtr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Declared new, not override, so a call through an AECGeGridUV reference runs the base version
  /// instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECGeGridUVRadial_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overriding both filing methods makes DXF reads and writes use the radial native functions
  /// whatever the reference type.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retVal = CyneNix.AECGeGridUVRadial_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retVal;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeGridUVRadial_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like the base version, static and hidden rather than overridden.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string retVal = CyneNix.AECGeGridUVRadial_getRealClassName(ptr); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }
}
}
