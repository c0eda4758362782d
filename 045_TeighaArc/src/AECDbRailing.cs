/*
 * Wraps a native railing object so managed code can read and change it through CyneNix calls. Each
 * instance keeps a HandleRef to the native railing, and its base class receives the pointer
 * returned by AECDbRailing_SWIGUpcast. Most instance members pass that handle to one CyneNix call,
 * check CyneNix.SWIGPendingException, and rethrow any error recorded during the call before
 * returning. Members that return native objects wrap the returned pointer. When a
 * Teigha.Core.MemoryTransaction is current, they register a wrapper marked owning with it and give
 * the caller one marked non-owning. Dispose deletes the native object only when this wrapper owns
 * it, then zeroes the handle so a second call deletes nothing.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two views of one native object: the base keeps the upcast pointer, and swigCPtr keeps the
/// pointer the railing calls use. The overrides of isA, queryX, DXF filing and the curve queries
/// replace the base versions, so code holding this object as an AECDbGeo still reaches the railing
/// entry points.
/// </summary>
public class AECDbRailing : AECDbGeo {
  /// <summary>
  /// Set once in the constructor and reset to a zero handle by Dispose, after which instance calls
  /// pass a zero pointer. HandleRef keeps this wrapper reachable for the duration of each call that
  /// receives it, so the finalizer cannot run in the middle of a native call.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn goes to the base and becomes swigCMemOwn, which
  /// Dispose checks before deleting the native object. The attribute only hides this constructor
  /// from editor completion; it stays callable, and createObject, cast and CreateAECObject all
  /// build instances this way through the helpers.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRailing(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRailing_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base gets the converted pointer and this field keeps the one that was passed in, because
    // every AECDbRailing_ entry point below is given swigCPtr rather than the base's pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so it can take a null reference. A null wrapper yields a zero handle with no owner,
  /// which lets callers pass "no railing" to native code without a NullReferenceException. A
  /// disposed wrapper returns the zero handle that Dispose left in the field.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRailing obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing the same wrapper cannot both pass
  /// the ownership check and delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
     lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before delete_AECDbRailing runs. If the delete throws or
        // re-enters Dispose on the same thread (the lock is re-entrant), the next pass sees no
        // ownership and does not delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbRailing(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so owning and
        // non-owning wrappers alike stop handing the pointer to native code after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every call, including when the handle was already zero, so the base
      // can release its own upcast handle. The disposing flag is passed through unchanged.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Declared with new, so it hides rather than overrides the base cast: the compile-time type at
  /// the call site decides whether AECDbGeo.cast or this one runs. A null pObj reaches native code
  /// as a zero handle through OdRxObject.getCPtr.
  /// </summary>
  public static new AECDbRailing cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice below follows the
    // transaction that was current when cast was entered.
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRailing res = null;
    // With a transaction, two wrappers are built over the same pointer. The one handed to
    // AddObject is created with true, and the one returned is created with false, so only the
    // transaction's copy is marked owning and disposing the caller's copy does not delete the
    // object. Without a transaction, the single returned wrapper is the owning one, and disposing
    // it deletes the native object.
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, false) as AECDbRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing;
    
    // This check comes after the wrappers are built. So when the native call recorded an error,
    // the wrappers already exist and, with a transaction, one is already registered before the
    // exception is thrown. The retrieved exception is thrown in place of res.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Static and hidden with new, like cast. The class-descriptor wrapper is created with false and
  /// never added to a transaction, so disposing it does not delete the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRailing_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the instance through swigCPtr, whereas desc takes no instance at all. The descriptor
  /// wrapper is non-owning here as well.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRailing_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal without a type argument, so the helper picks the wrapper type
  /// from the returned pointer instead of this method fixing it. The result is non-owning and is
  /// not registered with any transaction. A null protocolClass is sent as a zero handle.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbRailing_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native railing with no arguments and wraps it under the same rule as cast. A
  /// current transaction gets the owning wrapper and the caller gets a non-owning one; otherwise
  /// the caller's wrapper owns the object.
  /// </summary>
  public static new AECDbRailing createObject() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_createObject();
    AECDbRailing res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, false) as AECDbRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing;

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The ushort comes back from the native object unchanged; this class does not interpret it.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbRailing_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no return value, so a failure shows up only as the rethrown pending exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbRailing_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to OdResult. C# enum casts do not check that the number names
  /// a defined member, so an unknown code still arrives as an OdResult value. A null filer is sent
  /// as a zero handle.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbRailing_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer handle and returns nothing. Unlike dxfInFields there is no status
  /// code to inspect, and errors come back only as exceptions.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRailing_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both this flag and isPeriodic come straight from the native railing and replace the base class
  /// answers.
  /// </summary>
  public override bool isClosed() {
    bool ret = CyneNix.AECDbRailing_isClosed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool isPeriodic() {
    bool ret = CyneNix.AECDbRailing_isPeriodic(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param is written by the native call through the out reference. Read it only after the returned
  /// OdResult reports success, because this wrapper does not check the code itself.
  /// </summary>
  public override Teigha.Core.OdResult getStartParam(out double param) {
    int ret = CyneNix.AECDbRailing_getStartParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Mirrors getStartParam through its own entry point. The pair gives the parameter span the other
  /// parameter-based queries work in.
  /// </summary>
  public override Teigha.Core.OdResult getEndParam(out double param) {
    int ret = CyneNix.AECDbRailing_getEndParam(swigCPtr, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// pt is not an out parameter: its handle is passed, so the native call works on the OdGePoint3d
  /// instance the caller supplies. Check the OdResult before relying on the coordinates.
  /// </summary>
  public override Teigha.Core.OdResult getStartPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbRailing_getStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Same pattern as getStartPoint: the caller's point is filled through its handle, and the status
  /// comes back as an OdResult.
  /// </summary>
  public override Teigha.Core.OdResult getEndPoint(Teigha.Core.OdGePoint3d pt) {
    int ret = CyneNix.AECDbRailing_getEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// arg1 receives the point through its handle. arg0 is not range-checked here, so a value outside
  /// the span from getStartParam to getEndParam reaches the native call unchanged and its OdResult
  /// reports the outcome.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtParam(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbRailing_getPointAtParam(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The inverse of getPointAtParam: arg0 is read through its handle and the parameter comes back
  /// in the out value arg1.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbRailing_getParamAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Converts a parameter to a distance along the curve. Neither value is clamped or validated
  /// before the native call.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtParam(double param, out double dist) {
    int ret = CyneNix.AECDbRailing_getDistAtParam(swigCPtr, param, out dist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The inverse of getDistAtParam. A negative or oversized dist is passed through unchanged, and
  /// the returned OdResult tells whether param was set.
  /// </summary>
  public override Teigha.Core.OdResult getParamAtDist(double dist, out double param) {
    int ret = CyneNix.AECDbRailing_getParamAtDist(swigCPtr, dist, out param);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Goes from point to distance directly, without the caller having to chain getParamAtPoint and
  /// getDistAtParam.
  /// </summary>
  public override Teigha.Core.OdResult getDistAtPoint(Teigha.Core.OdGePoint3d arg0, out double arg1) {
    int ret = CyneNix.AECDbRailing_getDistAtPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0), out arg1);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Goes from distance to point. arg1 is filled through its handle rather than returned.
  /// </summary>
  public override Teigha.Core.OdResult getPointAtDist(double arg0, Teigha.Core.OdGePoint3d arg1) {
    int ret = CyneNix.AECDbRailing_getPointAtDist(swigCPtr, arg0, Teigha.Core.OdGePoint3d.getCPtr(arg1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// firstDeriv, like the point outputs, is passed by handle and filled in place on the caller's
  /// OdGeVector3d.
  /// </summary>
  public override Teigha.Core.OdResult getFirstDeriv(double param, Teigha.Core.OdGeVector3d firstDeriv) {
    int ret = CyneNix.AECDbRailing_getFirstDeriv(swigCPtr, param, Teigha.Core.OdGeVector3d.getCPtr(firstDeriv));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Two outputs of different kinds: plane is filled through its handle, while planarity comes back
  /// as an out enum value.
  /// </summary>
  public override Teigha.Core.OdResult getPlane(Teigha.Core.OdGePlane plane, out Teigha.TD.Planarity planarity) {
    int ret = CyneNix.AECDbRailing_getPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane), out planarity);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// The two overloads call different native entry points. This one sends extend explicitly; the
  /// two-argument form sends no extend value and leaves that choice to the native side.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve, bool extend) {
    int ret = CyneNix.AECDbRailing_getClosestPointTo__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve), extend);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Same output convention as the three-argument form: pointOnCurve is filled through its handle
  /// and an OdResult is returned.
  /// </summary>
  public override Teigha.Core.OdResult getClosestPointTo(Teigha.Core.OdGePoint3d givenPoint, Teigha.Core.OdGePoint3d pointOnCurve) {
    int ret = CyneNix.AECDbRailing_getClosestPointTo__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(givenPoint), Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Wraps with the untyped helper and then applies as. If the helper builds a wrapper of another
  /// type, the result is null rather than an exception. Ownership follows the transaction rule used
  /// by cast.
  /// </summary>
  public AECRailingLowerProfile GetLowerProfile() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetLowerProfile(swigCPtr);
    AECRailingLowerProfile res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingLowerProfile);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingLowerProfile;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingLowerProfile;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Follows the GetLowerProfile wrapping steps exactly, including the AECRailingLowerProfile
  /// return type, but reads through its own native entry point.
  /// </summary>
  public AECRailingLowerProfile GetBalusterProfile() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetBalusterProfile(swigCPtr);
    AECRailingLowerProfile res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingLowerProfile);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingLowerProfile;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingLowerProfile;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Returned as a uint straight from the native object; nothing here caches it, so each call asks
  /// again.
  /// </summary>
  public uint GetPostCount() {
    uint ret = CyneNix.AECDbRailing_GetPostCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex gets no managed range check. Being uint, it cannot be negative, but a value at or above
  /// GetPostCount is passed to the native call as is. The wrapper follows the transaction ownership
  /// rule.
  /// </summary>
  public AECImpRailingPostDef GetPostByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetPostByIndex(swigCPtr, iIndex);
    AECImpRailingPostDef res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECImpRailingPostDef);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECImpRailingPostDef;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECImpRailingPostDef;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Returns all posts as one AECImpArray wrapper instead of one call per index. Ownership follows
  /// the same transaction rule as the other object getters.
  /// </summary>
  public AECImpArray GetPosts() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetPosts(swigCPtr);
    AECImpArray res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECImpArray);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECImpArray;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECImpArray;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Each Is/SetIs pair from here down reads or writes one native flag directly. The setters return
  /// nothing, so a caller that needs to confirm a change must read the flag back.
  /// </summary>
  public bool IsGuardrailPresent() {
    bool ret = CyneNix.AECDbRailing_IsGuardrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsGuardrailPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsGuardrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsHandrailPresent() {
    bool ret = CyneNix.AECDbRailing_IsHandrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHandrailPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsHandrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBottomrailPresent() {
    bool ret = CyneNix.AECDbRailing_IsBottomrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBottomrailPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsBottomrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fixed posts, dynamic posts, balusters and corner posts each have their own independent flag.
  /// This class does not keep them consistent with one another.
  /// </summary>
  public bool IsFixedPostsPresent() {
    bool ret = CyneNix.AECDbRailing_IsFixedPostsPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFixedPostsPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsFixedPostsPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDynamicPostsPresent() {
    bool ret = CyneNix.AECDbRailing_IsDynamicPostsPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDynamicPostsPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsDynamicPostsPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The baluster flag is separate from the baluster spacing and per-tread count set further down.
  /// Changing the flag leaves those values as they were.
  /// </summary>
  public bool IsBalustersPresent() {
    bool ret = CyneNix.AECDbRailing_IsBalustersPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBalustersPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsBalustersPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFixedPostsAtCornersPresent() {
    bool ret = CyneNix.AECDbRailing_IsFixedPostsAtCornersPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFixedPostsAtCornersPresent(bool bPresent) {
    CyneNix.AECDbRailing_SetIsFixedPostsAtCornersPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Another plain native flag. The tread length it refers to is not exposed anywhere in this
  /// class.
  /// </summary>
  public bool IsOverrideStairTreadLength() {
    bool ret = CyneNix.AECDbRailing_IsOverrideStairTreadLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideStairTreadLength(bool bOverride) {
    CyneNix.AECDbRailing_SetIsOverrideStairTreadLength(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Heights, offsets and spacings are doubles passed through unchanged in both directions, so
  /// units and accepted ranges are the native object's. Zero or negative values are not rejected
  /// here.
  /// </summary>
  public double GetGuardrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailing_GetGuardrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the horizontal height only. The sloping height has its own setter just below, and neither
  /// call updates the other.
  /// </summary>
  public void SetGuardrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailing_SetGuardrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailSlopingHeight() {
    double ret = CyneNix.AECDbRailing_GetGuardrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailing_SetGuardrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailing_GetGuardrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailing_SetGuardrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to RailingOffsetSide without validation, so an undefined number still
  /// yields an enum value. Compare against named members rather than assuming one matched.
  /// </summary>
  public RailingOffsetSide GetGuardrailOffsetSide() {
    int ret = CyneNix.AECDbRailing_GetGuardrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (RailingOffsetSide)ret;
  }

  /// <summary>
  /// The enum is sent as its int value. Any value, including one cast from an arbitrary int,
  /// reaches the native call.
  /// </summary>
  public void SetGuardrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailing_SetGuardrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handrail getters and setters mirror the guardrail group above one for one: horizontal and
  /// sloping height, offset from post, and offset side.
  /// </summary>
  public double GetHandrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailing_GetHandrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailing_SetHandrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailSlopingHeight() {
    double ret = CyneNix.AECDbRailing_GetHandrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailing_SetHandrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailing_GetHandrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailing_SetHandrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingOffsetSide GetHandrailOffsetSide() {
    int ret = CyneNix.AECDbRailing_GetHandrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (RailingOffsetSide)ret;
  }

  public void SetHandrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailing_SetHandrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bottom rail repeats the same four settings and adds spacing and count below.
  /// </summary>
  public double GetBottomrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailing_GetBottomrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailing_SetBottomrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomrailSlopingHeight() {
    double ret = CyneNix.AECDbRailing_GetBottomrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailing_SetBottomrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailing_GetBottomrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailing_SetBottomrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingOffsetSide GetBottomrailOffsetSide() {
    int ret = CyneNix.AECDbRailing_GetBottomrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (RailingOffsetSide)ret;
  }

  public void SetBottomrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailing_SetBottomrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Spacing and count are stored as separate settings. This class derives neither one from the
  /// other.
  /// </summary>
  public double GetBottomrailSpacing() {
    double ret = CyneNix.AECDbRailing_GetBottomrailSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailSpacing(double dSpacing) {
    CyneNix.AECDbRailing_SetBottomrailSpacing(swigCPtr, dSpacing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetBottomrailCount() {
    ushort ret = CyneNix.AECDbRailing_GetBottomrailCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ushort limits the count to 0 through 65535. Zero is passed like any other value.
  /// </summary>
  public void SetBottomrailCount(ushort iCount) {
    CyneNix.AECDbRailing_SetBottomrailCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A maximum distance between dynamic posts, passed through unchanged. It is independent of the
  /// fixed-post flags above.
  /// </summary>
  public double GetDynamicPostsMaxDistance() {
    double ret = CyneNix.AECDbRailing_GetDynamicPostsMaxDistance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDynamicPostsMaxDistance(double dDistance) {
    CyneNix.AECDbRailing_SetDynamicPostsMaxDistance(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBalustersMaxDistance() {
    double ret = CyneNix.AECDbRailing_GetBalustersMaxDistance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBalustersMaxDistance(double dDistance) {
    CyneNix.AECDbRailing_SetBalustersMaxDistance(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A ushort count per tread, kept separately from the baluster maximum distance above it.
  /// </summary>
  public ushort GetBalustersPerTread() {
    ushort ret = CyneNix.AECDbRailing_GetBalustersPerTread(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBalustersPerTread(ushort iBaluster) {
    CyneNix.AECDbRailing_SetBalustersPerTread(swigCPtr, iBaluster);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The component getters from here to GetDynamicPost share one shape: call the native getter,
  /// wrap the pointer with the untyped helper plus as, and apply the transaction ownership rule.
  /// Inside a transaction, disposing the returned wrapper does not delete the component.
  /// </summary>
  public AECRailing GetHandrail() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetHandrail(swigCPtr);
    AECRailing res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Same steps as GetHandrail through the guardrail entry point, and a wrapper of another type
  /// likewise comes back as null.
  /// </summary>
  public AECRailing GetGuardrail() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetGuardrail(swigCPtr);
    AECRailing res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Same steps as GetHandrail through the bottom-rail entry point.
  /// </summary>
  public AECRailing GetBottomrail() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetBottomrail(swigCPtr);
    AECRailing res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailing;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Returns an AECBaluster rather than an AECRailing, but wraps and assigns ownership in the same
  /// way.
  /// </summary>
  public AECBaluster GetBaluster() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetBaluster(swigCPtr);
    AECBaluster res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECBaluster);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECBaluster;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECBaluster;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// There are three fixed-post getters: this general one, then the first and the last. Each reads
  /// its own native entry point and produces a separate wrapper.
  /// </summary>
  public AECRailingPost GetFixedPost() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetFixedPost(swigCPtr);
    AECRailingPost res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingPost;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// A separate wrapper from GetFixedPost even if the native side returns the same pointer. The
  /// ownership flags are set per wrapper, as in cast.
  /// </summary>
  public AECRailingPost GetFirstFixedPost() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetFirstFixedPost(swigCPtr);
    AECRailingPost res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingPost;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Counterpart of GetFirstFixedPost for the other end, with identical wrapping steps.
  /// </summary>
  public AECRailingPost GetLastFixedPost() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetLastFixedPost(swigCPtr);
    AECRailingPost res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingPost;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// The dynamic-post definition is reached separately from the fixed posts, and with the same
  /// transaction rule.
  /// </summary>
  public AECRailingPost GetDynamicPost() {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_GetDynamicPost(swigCPtr);
    AECRailingPost res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost);
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, false) as AECRailingPost;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternal(retVal, true) as AECRailingPost;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Read-only: unlike the guardrail and handrail extensions below, the overall top and bottom
  /// extensions have no setter here.
  /// </summary>
  public double GetTopExtension() {
    double ret = CyneNix.AECDbRailing_GetTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetBottomExtension() {
    double ret = CyneNix.AECDbRailing_GetBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extensions are split by rail (guardrail, handrail), by scope (Entire, Flight) and by end (Top,
  /// Bottom). That gives eight get/set pairs, each with a matching IsAddTo flag further down.
  /// </summary>
  public double GetGuardrailEntireTopExtension() {
    double ret = CyneNix.AECDbRailing_GetGuardrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailEntireTopExtension(double dExtension) {
    CyneNix.AECDbRailing_SetGuardrailEntireTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailEntireBottomExtension() {
    double ret = CyneNix.AECDbRailing_GetGuardrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailEntireBottomExtension(double dExtension) {
    CyneNix.AECDbRailing_SetGuardrailEntireBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Flight values are stored separately from the Entire ones above, and setting one does not
  /// change the other.
  /// </summary>
  public double GetGuardrailFlightTopExtension() {
    double ret = CyneNix.AECDbRailing_GetGuardrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailFlightTopExtension(double dExtension) {
    CyneNix.AECDbRailing_SetGuardrailFlightTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailFlightBottomExtension() {
    double ret = CyneNix.AECDbRailing_GetGuardrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailFlightBottomExtension(double dExtension) {
    CyneNix.AECDbRailing_SetGuardrailFlightBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handrail extensions repeat the four guardrail extensions with the same names and the same
  /// pass-through doubles.
  /// </summary>
  public double GetHandrailEntireTopExtension() {
    double ret = CyneNix.AECDbRailing_GetHandrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailEntireTopExtension(double dExtension) {
    CyneNix.AECDbRailing_SetHandrailEntireTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailEntireBottomExtension() {
    double ret = CyneNix.AECDbRailing_GetHandrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailEntireBottomExtension(double dExtension) {
    CyneNix.AECDbRailing_SetHandrailEntireBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailFlightTopExtension() {
    double ret = CyneNix.AECDbRailing_GetHandrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailFlightTopExtension(double dExtension) {
    CyneNix.AECDbRailing_SetHandrailFlightTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailFlightBottomExtension() {
    double ret = CyneNix.AECDbRailing_GetHandrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailFlightBottomExtension(double dExtension) {
    CyneNix.AECDbRailing_SetHandrailFlightBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// There is one flag for each extension value above, matched by the same rail, scope and end in
  /// its name. The value and its flag are set through separate calls, and this class does not tie
  /// them together.
  /// </summary>
  public bool IsAddToGuardrailEntireTopExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToGuardrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailEntireTopExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToGuardrailEntireTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailEntireBottomExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToGuardrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailEntireBottomExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToGuardrailEntireBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailFlightTopExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToGuardrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailFlightTopExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToGuardrailFlightTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailFlightBottomExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToGuardrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailFlightBottomExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToGuardrailFlightBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handrail flags mirror the four guardrail flags just above.
  /// </summary>
  public bool IsAddToHandrailEntireTopExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToHandrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailEntireTopExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToHandrailEntireTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailEntireBottomExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToHandrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailEntireBottomExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToHandrailEntireBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailFlightTopExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToHandrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailFlightTopExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToHandrailFlightTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailFlightBottomExtension() {
    bool ret = CyneNix.AECDbRailing_IsAddToHandrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailFlightBottomExtension(bool bAdd) {
    CyneNix.AECDbRailing_SetIsAddToHandrailFlightBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two independent flags for floors and for flights. Each is read and written with its own native
  /// call.
  /// </summary>
  public bool IsUseStairLandingExtensionsAtFloors() {
    bool ret = CyneNix.AECDbRailing_IsUseStairLandingExtensionsAtFloors(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseStairLandingExtensionsAtFloors(bool bUse) {
    CyneNix.AECDbRailing_SetIsUseStairLandingExtensionsAtFloors(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseStairLandingExtensionsAtFlights() {
    bool ret = CyneNix.AECDbRailing_IsUseStairLandingExtensionsAtFlights(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseStairLandingExtensionsAtFlights(bool bUse) {
    CyneNix.AECDbRailing_SetIsUseStairLandingExtensionsAtFlights(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the stair by object id rather than by wrapper and returns nothing. Success is signalled
  /// only by the absence of an exception.
  /// </summary>
  public void AttachStairAnchor(Teigha.TD.OdDbObjectId idStair) {
    CyneNix.AECDbRailing_AttachStairAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStair));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a starting offset and a side and returns the offset the native object computes from
  /// them. The side is sent as its int value, like the offset-side setters.
  /// </summary>
  public double GetRailOffset(double dInitialOffset, RailingOffsetSide eSide) {
    double ret = CyneNix.AECDbRailing_GetRailOffset(swigCPtr, dInitialOffset, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Output goes into the caller's StdVectorDouble through its handle. The caller creates and keeps
  /// the vector and reads it after the call returns.
  /// </summary>
  public void GetPostLocations(Teigha.Core.StdVectorDouble aLocations) {
    CyneNix.AECDbRailing_GetPostLocations(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two overloads use separate entry points. This one passes bIncludeHidden explicitly, and
  /// the one-argument form below sends no such flag.
  /// </summary>
  public void GetFixedPostLocations(Teigha.Core.StdVectorDouble aLocations, bool bIncludeHidden) {
    CyneNix.AECDbRailing_GetFixedPostLocations__SWIG_0(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations), bIncludeHidden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetFixedPostLocations(Teigha.Core.StdVectorDouble aLocations) {
    CyneNix.AECDbRailing_GetFixedPostLocations__SWIG_1(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's vector with dynamic-post locations only, through the same handle convention
  /// as GetPostLocations.
  /// </summary>
  public void GetDynamicPostLocations(Teigha.Core.StdVectorDouble aLocations) {
    CyneNix.AECDbRailing_GetDynamicPostLocations(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's vector with baluster locations, using the same handle convention.
  /// </summary>
  public void GetBalusterLocations(Teigha.Core.StdVectorDouble aLocations) {
    CyneNix.AECDbRailing_GetBalusterLocations(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aLocations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Changes post placement on the native object. Vectors filled by the location methods before
  /// this call are not passed to it, so fetch them again afterwards.
  /// </summary>
  public void RedistributePosts() {
    CyneNix.AECDbRailing_RedistributePosts(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool result directly. The caller should check it, because the wrapper
  /// itself does not act on a false return.
  /// </summary>
  public bool Reverse() {
    bool ret = CyneNix.AECDbRailing_Reverse(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A read-only length from the native object. Nothing in this class writes it.
  /// </summary>
  public double GetOriginalContourLength() {
    double ret = CyneNix.AECDbRailing_GetOriginalContourLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and hidden with new. It builds a railing from a block id and a railing-style id, each
  /// sent by handle, and wraps the result with the transaction ownership rule used by createObject.
  /// </summary>
  public static new AECDbRailing CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idRailingStyle) {
    Teigha.Core.MemoryTransaction curTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr retVal = CyneNix.AECDbRailing_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idRailingStyle));
    AECDbRailing res = null;
    if (curTransaction != null)
    {
      curTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing);
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, false) as AECDbRailing;
    }
    else
      res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailing), retVal, true) as AECDbRailing;
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;
  }

  /// <summary>
  /// Takes a raw IntPtr rather than a wrapper or HandleRef, so it can be asked about a pointer
  /// before any wrapper exists. Being protected and static limits it to this class and its
  /// subclasses.
  /// </summary>
  protected static string getRealClassName( IntPtr ptr )
  {
    string ret = CyneNix.AECDbRailing_getRealClassName(ptr);
    if ( CyneNix.SWIGPendingException.Pending ) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>vb_gripStatus.</summary>
  public void vb_gripStatus(Teigha.Core.GripStat status)
  {
    // Forwards to the inherited gripStatus with the status unchanged and adds no checks of its
    // own.
    gripStatus(status);
  }

  /// <summary>vb_visibility.</summary>
  public Teigha.TD.Visibility vb_visibility()
  {
    // Returns the inherited visibility result unchanged.
    return visibility();
  }

  /// <summary>vb_material.</summary>
  public string vb_material()
  {
    // Returns the inherited material string as is, null included.
    return material();
  }

  /// <summary>vb_collisionType.</summary>
  public virtual Teigha.TD.CollisionType vb_collisionType()
  {
    // Virtual, unlike most of its neighbours, so a subclass can change this forwarder without
    // touching collisionType itself.
    return collisionType();
  }

  /// <summary>vb_linetype.</summary>
  public string vb_linetype()
  {
    // Returns the inherited linetype string unchanged.
    return linetype();
  }

  /// <summary>vb_lineWeight.</summary>
  public Teigha.Core.LineWeight vb_lineWeight()
  {
    // Returns the inherited lineWeight value unchanged.
    return lineWeight();
  }

  /// <summary>vb_drawableType.</summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    // Also virtual, so subclasses can override this forwarder independently of the drawableType it
    // calls.
    return drawableType();
  }

}
}
