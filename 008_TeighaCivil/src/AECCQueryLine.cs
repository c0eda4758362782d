/*
 * Wraps a native query-line object so C# code can read and set its parts: a set operator, left and
 * right parenthesis flags, a property id, a comparison operator, a value string, and the line's
 * text. Every accessor passes the held pointer to one CyneNix call and then rethrows any exception
 * that call left pending. Wrappers come from createObject or cast, which choose ownership based on
 * the current MemoryTransaction. Dispose frees the native object only when this wrapper owns it,
 * then disposes the AECSubObj base.
 */
using Teigha.Arc;
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECCQueryLine : AECSubObj {
  /// <summary>
  /// Hides the base field so this class keeps the pointer exactly as passed in, while the base
  /// constructor receives the pointer returned by AECCQueryLine_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that makes the native delete in Dispose happen at most once when Dispose and
  /// the finalizer run on different threads.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCQueryLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCQueryLine_SWIGUpcast(cPtr), cMemoryOwn) {
    //Registering new C# wrapper instance
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Members take the default values 0 to 3 in the order listed, and these are the ints exchanged
  /// with native code.
  /// </summary>
  public enum QuerySetOperator {
    eqsoNone,
    eqsoAND,
    eqsoNOT,
    eqsoOR
  }

  public enum QueryOperator {
    eqoNone,
    eqoEqual,
    eqoNotEqual,
    eqoGreaterThan,
    eqoLessThan,
    eqoGreaterThanOrEqual,
    eqoLessThanOrEqual
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECCQueryLine obj) {
    // A null wrapper maps to a zero handle, so a null argument reaches native code as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCQueryLine() {
    // The finalizer only routes to Dispose; after an explicit Dispose the handle is already zero,
    // so the native delete is skipped.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because another thread may have freed the object between the
          // outer check and taking the lock; clearing swigCMemOwn before the delete stops a
          // re-entrant call from deleting twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCQueryLine(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed for non-owning wrappers too, so later accessor calls pass a null
      // pointer rather than one that may have been freed.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // swigCMemOwn is the inherited flag, so it is already false when base.Dispose runs.
    base.Dispose();
  }

  public new static AECCQueryLine cast(OdRxObject pObj) {
    // With an active transaction, an owning wrapper is handed to the transaction and the caller
    // gets a second, non-owning wrapper over the same pointer, so ownership sits with the
    // transaction; without one the returned wrapper owns the object.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCQueryLine_cast(OdRxObject.getCPtr(pObj));
    AECCQueryLine result = null;
    if(mt != null) {
      mt.AddObject((AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      result = (AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static OdRxClass desc() {
    // desc, isA and queryX wrap their result with ownership false, so disposing the returned
    // OdRxClass or OdRxObject never deletes the native object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCQueryLine_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCQueryLine_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCQueryLine_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCQueryLine createObject() {
    // Same ownership split as cast: with a transaction, the transaction's wrapper owns the new
    // object; otherwise the caller's wrapper does.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCQueryLine_createObject();
    AECCQueryLine result = null;
    if(mt != null) {
      mt.AddObject((AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      result = (AECCQueryLine)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public QuerySetOperator GetSetOperator() {
    int ret = CyneNix.AECCQueryLine_GetSetOperator(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to the enum: 0 to 3 give eqsoNone, eqsoAND, eqsoNOT and
    // eqsoOR, and any other value comes back as an unnamed enum value instead of an error.
    return (QuerySetOperator)ret;
  }

  public void SetSetOperator(QuerySetOperator eOperator) {
    // The enum is sent as its int value; for example, eqsoOR goes over as 3.
    CyneNix.AECCQueryLine_SetSetOperator(swigCPtr, (int)eOperator);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsLeftParenthesis() {
    bool ret = CyneNix.AECCQueryLine_IsLeftParenthesis(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLeftParenthesis(bool bExist) {
    CyneNix.AECCQueryLine_SetIsLeftParenthesis(swigCPtr, bExist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPropertyId() {
    uint ret = CyneNix.AECCQueryLine_GetPropertyId(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPropertyId(uint iPropId) {
    CyneNix.AECCQueryLine_SetPropertyId(swigCPtr, iPropId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public QueryOperator GetOperator() {
    int ret = CyneNix.AECCQueryLine_GetOperator(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // Same unchecked cast as GetSetOperator: 0 is eqoNone and 6 is eqoLessThanOrEqual.
    return (QueryOperator)ret;
  }

  public void SetOperator(QueryOperator eOperator) {
    CyneNix.AECCQueryLine_SetOperator(swigCPtr, (int)eOperator);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetValue() {
    string ret = CyneNix.AECCQueryLine_GetValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetValue(string strValue) {
    CyneNix.AECCQueryLine_SetValue(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRightParenthesis() {
    bool ret = CyneNix.AECCQueryLine_IsRightParenthesis(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRightParenthesis(bool bExist) {
    CyneNix.AECCQueryLine_SetIsRightParenthesis(swigCPtr, bExist);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The text comes from a single native call; nothing here assembles it from the getters above.
  /// </summary>
  public string GetLineText() {
    string ret = CyneNix.AECCQueryLine_GetLineText(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
