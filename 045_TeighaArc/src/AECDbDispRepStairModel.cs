/*
 * Wraps the native model-view variant of the stair display representation, deriving from
 * AECDbDispRepStair and repeating its pattern with its own CyneNix entry points. The constructor
 * gives the base an upcast pointer and keeps this type's pointer in its own handle field, so each
 * level of the hierarchy holds a separate handle. Ownership is a single inherited flag, so only
 * the most derived Dispose performs the native delete, and the base levels only zero their
 * handles. The factory methods either register an owning wrapper with the current memory
 * transaction and return a non-owning one, or return an owning wrapper when no transaction exists.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class is responsible for displaying the stair detail component in model view
/// </summary>
public class AECDbDispRepStairModel : AECDbDispRepStair {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The pointer is stored unconverted for this class's calls, while the base receives the version
  /// converted by the CyneNix upcast.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairModel obj) {
    // A null argument yields a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock is taken on the instance itself, and the handle check means a second Dispose skips
  /// the delete and goes straight to base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Because swigCMemOwn is one inherited field, clearing it here means the base Dispose
          // reached below sees false and only zeroes its own handle. As a result, the native
          // object is deleted once, through this class's delete call.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This hides the base cast, so the static type named at the call site picks which native cast
  /// runs.
  /// </summary>
  public new static AECDbDispRepStairModel cast(Teigha.Core.OdRxObject pObj) {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
	  IntPtr rawPtr = CyneNix.AECDbDispRepStairModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairModel ret = null;
    // With a transaction, the owning wrapper is added to it and the caller receives a non-owning
    // wrapper over the same pointer, so disposing the caller's wrapper does not free the native
    // object.
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, true));
      ret = (AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, true);
    }
	  // The pending-exception check runs after wrapping, so a registered transaction wrapper can
	  // already exist when the exception is thrown.
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairModel_desc(), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
	  Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairModel_isA(swigCPtr), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  // The queried object is wrapped without ownership, so disposing the returned wrapper leaves
	  // the native object alive.
	  Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public new static AECDbDispRepStairModel createObject() {	
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr rawPtr = CyneNix.AECDbDispRepStairModel_createObject();
    AECDbDispRepStairModel ret = null;
    if (mt != null)
    {
      mt.AddObject((AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, true));
      ret = (AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, false);
    }
    else
    {
      ret = (AECDbDispRepStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairModel), rawPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepStairModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is returned as an OdResult, and only a pending exception is rethrown, so
  /// callers should check the result.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepStairModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
	  CyneNix.AECDbDispRepStairModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
	  string ret = CyneNix.AECDbDispRepStairModel_getRealClassName(ptr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
  }

  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
