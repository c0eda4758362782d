/*
 * Wraps a native stair display representation so .NET code can create it, cast other objects to
 * it, read its runtime class and stream its DXF fields. The base class receives an upcast pointer,
 * and this class keeps the native pointer for its own type in a separate handle that its instance
 * methods pass to CyneNix entry points. When a memory transaction is current, cast and
 * createObject hand ownership of the native object to that transaction. Without a transaction, the
 * returned wrapper owns the native object itself. After each native call, most methods check
 * CyneNix.SWIGPendingException and rethrow whatever exception it holds.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class is responsible for displaying the stair detail component
/// </summary>
public class AECDbDispRepStair : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The base class gets the pointer converted by the CyneNix upcast call, while this class stores
  /// the unconverted pointer for its own native calls. cMemoryOwn decides whether Dispose deletes
  /// the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStair(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStair_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStair obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // method throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, and the zero check makes repeated calls harmless. A first
  /// call deletes the object and zeroes the handle; a second call finds zero and only reaches
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the native delete, so no later path,
          // including the base Dispose, deletes the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepStair cast(Teigha.Core.OdRxObject pObj) {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  IntPtr rawPtr = CyneNix.AECDbDispRepStair_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStair ret = null;
    // Inside a transaction, two wrappers share one pointer. The owning wrapper goes to the
    // transaction, which then controls when the native object is freed, and the caller gets a
    // non-owning wrapper whose disposal leaves the object alive.
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, true));
      ret = (AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, true);
    }
	  // This check comes after the wrappers are built, so an owning wrapper may already be
	  // registered with the transaction when the exception is thrown.
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned object never
  /// deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStair_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStair_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStair_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public new static AECDbDispRepStair createObject() {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbDispRepStair_createObject();
    AECDbDispRepStair ret = null;
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, true));
      ret = (AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStair)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStair), rawPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStair_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepStair_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is converted to OdResult and returned. Only a pending exception becomes a
  /// throw, so callers must inspect the returned value themselves.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepStair_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECDbDispRepStair_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
	  string ret = CyneNix.AECDbDispRepStair_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType so that callers needing a plain virtual method can
  /// reach it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
