/*
 * Managed wrapper around a native dimension-override-segment object, reached through a HandleRef
 * and the static CyneNix entry points. The factory methods (cast, createObject,
 * CreateVisibilityOverride, CreateOffsetOverride, CreateTextOverride) share one pattern: they get
 * the native pointer and wrap it through Helpers. When a MemoryTransaction is current, they also
 * register a wrapper with it. Every native call is followed by a check of SWIGPendingException, so
 * a native failure is rethrown as a managed exception before any result is returned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideSegment : AECDimensionOverride {
  /// <summary>
  /// Holds the pointer for this class's own native calls; the base class is handed the upcast
  /// pointer instead.
  /// </summary>
  private HandleRef swigCPtr;private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideSegment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideSegment obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without a null check of their own.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so two threads disposing the same wrapper cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) { lock(this) {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The ownership flag is cleared before deleting, and the handle is zeroed afterwards, so a
        // second Dispose call deletes nothing.
        swigCMemOwn = false;
        CyneNix.delete_AECDimensionOverrideSegment(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The base dispose runs whether or not this wrapper owned or still held a native pointer.
    base.Dispose(disposing);
  }}

  public new static AECDimensionOverrideSegment cast(Teigha.Core.OdRxObject pObj) {
    // The current transaction is read before the native call and decides which wrappers are built
    // below.
    Teigha.Core.MemoryTransaction _mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    IntPtr cPtr = CyneNix.AECDimensionOverrideSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideSegment ret = null;
    if (_mt0 != null)
    {
      // With a transaction, two wrappers are built for the same pointer: the one passed true goes
      // to the transaction, and the caller receives one passed false.
      _mt0.AddObject((AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true));
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, false);
    }
    else
    { 
      // Without a transaction, the caller's single wrapper is the one built with true.
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true);
    }
    // This check runs after the wrappers already exist, so on a pending exception any wrapper
    // added to the transaction stays registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false, the same flag as the wrapper handed back to
    // callers inside a transaction.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideSegment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native object itself through swigCPtr, so the result reflects the
    // instance's runtime class.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideSegment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without a fixed type, so its managed type follows whatever object the
    // native side returns for protocolClass.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction pattern as cast, but with a fresh native object.
  /// </summary>
  public static new AECDimensionOverrideSegment createObject() {
    Teigha.Core.MemoryTransaction _mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    IntPtr cPtr = CyneNix.AECDimensionOverrideSegment_createObject();
    AECDimensionOverrideSegment ret = null;
    if (_mt0 != null)
    {
      _mt0.AddObject((AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true));
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, false);
    }
    else
    { 
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideSegment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to native code and rethrows a pending exception; it returns nothing.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideSegment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideSegment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native result arrives as an int and is cast to OdResult unchanged.
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the given filer; there is no result, so a native failure is
  /// reported only through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideSegment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bVisible is passed straight to the native factory; wrapping and transaction handling match
  /// createObject.
  /// </summary>
  public static AECDimensionOverrideSegment CreateVisibilityOverride(bool bVisible) {
    Teigha.Core.MemoryTransaction _mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    IntPtr cPtr = CyneNix.AECDimensionOverrideSegment_CreateVisibilityOverride(bVisible);
    AECDimensionOverrideSegment ret = null;
    if (_mt0 != null)
    {
      _mt0.AddObject((AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true));
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, false);
    }
    else
    { 
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDimensionOverrideSegment CreateOffsetOverride(Teigha.Core.OdGeVector2d vOffset) {
    Teigha.Core.MemoryTransaction _mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    // The vector is passed as its raw handle rather than as a HandleRef.
    IntPtr cPtr = CyneNix.AECDimensionOverrideSegment_CreateOffsetOverride(Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
    AECDimensionOverrideSegment ret = null;
    if (_mt0 != null)
    {
      _mt0.AddObject((AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true));
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, false);
    }
    else
    { 
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments; wrapping and transaction handling match the other factories.
  /// </summary>
  public static AECDimensionOverrideSegment CreateTextOverride() {
    Teigha.Core.MemoryTransaction _mt0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    IntPtr cPtr = CyneNix.AECDimensionOverrideSegment_CreateTextOverride();
    AECDimensionOverrideSegment ret = null;
    if (_mt0 != null)
    {
      _mt0.AddObject((AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true));
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, false);
    }
    else
    { 
      ret = (AECDimensionOverrideSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Works from a bare pointer, so the class name can be read before any wrapper exists for it.
    string ret = CyneNix.AECDimensionOverrideSegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
