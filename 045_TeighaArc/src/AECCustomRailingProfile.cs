/*
 * Wraps a native custom railing profile so managed code can create it, cast to it, read and set
 * its profile object id and insertion point, query an insertion offset, and read or write it as
 * DXF. Each method passes swigCPtr to a matching CyneNix native entry point, then checks
 * SWIGPendingException and rethrows any error the native call left pending. cast, createObject and
 * GetProfile check the current MemoryTransaction: when one is open, an owning wrapper goes to the
 * transaction and the caller gets a non-owning one; otherwise the caller's wrapper owns the native
 * object. Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::Teigha.Core;
using global::Teigha.TD;

public class AECCustomRailingProfile : AECCustomRailingRepresentation {
  /* pointer to unmanaged class */
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECCustomRailingProfile_SWIGUpcast, while
  /// this class keeps the unconverted pointer for its own native calls; cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCustomRailingProfile(IntPtr cPtr, bool cMemoryOwn) 
   : base(CyneNix.AECCustomRailingProfile_SWIGUpcast(cPtr), cMemoryOwn)
 {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomRailingProfile obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer rather than a
    // NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks an object already released, so a second Dispose skips the native
      // delete and only reaches base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before delete_AECCustomRailingProfile runs, so no later
          // path through this block sees the object as still owned.
          swigCMemOwn = false;
          CyneNix.delete_AECCustomRailingProfile(swigCPtr);
        }
        // The handle is zeroed even when this wrapper never owned the object, so later native
        // calls through it pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs inside the same lock, after this class has dropped its own handle.
      base.Dispose(disposing);
    }
  }

  /**
   * <summary>
   * Dynamically casts an OdRxObject to an AECCustomRailingProfile 
   * </summary>
   * <param name="pObj">an instance of OdRxObject</param>
   * <returns>
   * an object of class AECCustomRailingProfile 
   * instance on success, otherwise null if the object pointed to by OdRxObject is not an 
   * instance of a AECCustomRailingProfile subclass
   * </returns>
   */
  public static AECCustomRailingProfile cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCustomRailingProfile_cast(OdRxObject.getCPtr(pObj));
    AECCustomRailingProfile obj = null;
    // With an open transaction, two wrappers share one native pointer: the owning one is handed to
    // the transaction and the returned one, created with false, never deletes it; without a
    // transaction the single returned wrapper owns it.
    if (txn != null) {
      txn.AddObject((AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, true));
      obj = (AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, false);
    } else {
      obj = (AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, true);
    }
    // The pending-exception check comes after wrapping, so the owning wrapper may already be held
    // by the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) 
      throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /**
   * <summary>
   * Returns a pointer to the descriptor class that describes 
   * a AECCustomRailingProfile.
   * </summary>
   * <returns>
   * returns reference to an OdRxClass object corresponding to AECCustomRailingProfile class
   * </returns>
   */
  public static OdRxClass desc() {
    // The descriptor wrapper is created with ownership false, so disposing it does not delete the
    // native class descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomRailingProfile_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <summary>
   * Returns the descriptor object for AECCustomRailingProfile objects.
   * </summary>
   * <returns>
   * OdRxClass object pointer corresponding to AECCustomRailingProfile 
   * if successful, otherwise null pointer
   * </returns>
   */
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomRailingProfile_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
 * <summary>
 * Returns a pointer to the specified protocol extension object for the AECCustomRailingProfile object.
 * </summary>
 * <returns>
 * the protocol extension object for the given protocol class
 * </returns>
 */
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike the other lookups, this uses odrxCreateObjectInternal without a target type, and the
    // result does not own the native object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCustomRailingProfile_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction and ownership split as cast, starting from a newly created native
  /// object.
  /// </summary>
  public static AECCustomRailingProfile createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCustomRailingProfile_createObject();
    AECCustomRailingProfile obj = null;
    if (txn != null) {
      txn.AddObject((AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, true));
      obj = (AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, false);
    } else {
      obj = (AECCustomRailingProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomRailingProfile), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) 
      throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomRailingProfile_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCustomRailingProfile_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler)  {
    // The native call returns a plain int, which is cast to OdResult for the caller.
    int ret = CyneNix.AECCustomRailingProfile_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler)  {
    CyneNix.AECCustomRailingProfile_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetProfile() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned id wrapper follows the transaction ownership split: the transaction holds the
    // owning copy when one is open.
    IntPtr ret = CyneNix.AECCustomRailingProfile_GetProfile(swigCPtr);
    OdDbObjectId obj = null;
    if (txn != null) {
      txn.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) 
      throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public void SetProfile(OdDbObjectId idProfile) {
    CyneNix.AECCustomRailingProfile_SetProfile(swigCPtr, OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint2d GetInsertionPoint() {
    // Wrapped with ownership false, so disposing the returned point never frees native memory.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECCustomRailingProfile_GetInsertionPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInsertionPoint(OdGePoint2d ptPoint) {
    CyneNix.AECCustomRailingProfile_SetInsertionPoint(swigCPtr, OdGePoint2d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeVector2d GetInsertionOffset(OdGeExtents2d extComponent)  {
    // Wrapped with ownership true, unlike GetInsertionPoint, so the returned vector's native
    // memory is freed when this wrapper is disposed.
    OdGeVector2d ret = new OdGeVector2d(CyneNix.AECCustomRailingProfile_GetInsertionOffset(swigCPtr, OdGeExtents2d.getCPtr(extComponent)), true);
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called without constructing a wrapper for that
  /// pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomRailingProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) 
        throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
