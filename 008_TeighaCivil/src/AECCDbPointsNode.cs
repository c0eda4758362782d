/*
 * Wraps a native points-node object so managed code can read and change per-point data keyed by
 * point number: coordinates, lock and label flags, styles, descriptions, names, scales, rotations,
 * leader geometry and user-defined property values. Each instance holds a native pointer in
 * swigCPtr, and every member forwards that pointer with its arguments to a matching CyneNix call.
 * After each call, any exception the native side recorded is rethrown in managed code. Ownership
 * of the native object is fixed when the wrapper is built, and Dispose releases it only once. The
 * factory methods cast and createObject choose the owner according to whether a memory transaction
 * is active.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy for a native points node; it adds no managed state beyond the pointer and a lock,
/// so every value lives on the native side.
/// </summary>
public class AECCDbPointsNode : AECCDbTreeNode {
  /// <summary>
  /// Pointer to this class's own view of the native object. The base class receives a separately
  /// upcast pointer, so the two may differ. A zero handle marks the wrapper as released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used by Dispose, so that the finalizer and an explicit Dispose cannot both
  /// delete the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Takes a raw pointer and an ownership flag. When cMemoryOwn is true, this wrapper deletes the
  /// native object on Dispose. The pointer is upcast before it goes to the base constructor, so the
  /// base class addresses the same object through its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbPointsNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbPointsNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the raw handle for passing to native calls. A null wrapper yields a zero handle rather
  /// than throwing, which lets optional arguments be passed as null.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPointsNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs the same release logic as an explicit Dispose, so an undisposed owning
  /// wrapper still frees its native object.
  /// </summary>
  ~AECCDbPointsNode() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object only if it is still held and owned. The check is repeated inside
  /// the lock, and the ownership flag is cleared before the delete call. A second caller that
  /// passed the outer check therefore finds ownership gone and does not delete twice.
  /// </summary>
  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCDbPointsNode(swigCPtr);
        }
        }
        // Cleared again outside the lock, so the flag is false on every path through the owned
        // branch.
        swigCMemOwn = false;
      }
      // Zeroing the handle makes later Dispose calls skip the whole block. Member calls made after
      // disposal would pass a zero pointer to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed even when nothing was owned, and the base class then releases its
    // own part.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast. When a memory transaction is
  /// active, two wrappers are made for the same pointer: an owning one handed to the transaction,
  /// and a non-owning one returned to the caller. The native object then lives until the
  /// transaction ends, not until the returned wrapper is disposed. Without a transaction, the
  /// returned wrapper owns the object.
  /// </summary>
  public new static AECCDbPointsNode cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbPointsNode_cast(OdRxObject.getCPtr(pObj));
    AECCDbPointsNode result = null;
    if ( txn != null ) {
      txn.AddObject((AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      result = (AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, true);
    // The native call cannot throw across the boundary, so it records a pending exception instead.
    // This check turns that record into a managed exception. The check runs only after the
    // wrappers are created, so a transaction may already hold one when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it never deletes the native
  /// descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointsNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class of this instance, looked up through the instance pointer. Unlike desc, it can
  /// report a more derived class. The returned wrapper does not own the descriptor.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointsNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the protocol extension registered for protocolClass. The result is wrapped without
  /// ownership, so the caller must not expect Dispose to free it.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPointsNode_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native points node and applies the same ownership split as cast. With an active
  /// transaction, the transaction owns the object and the caller gets a non-owning view. Otherwise
  /// the caller owns it.
  /// </summary>
  public new static AECCDbPointsNode createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbPointsNode_createObject();
    AECCDbPointsNode result = null;
    if ( txn != null ) {
      txn.AddObject((AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      result = (AECCDbPointsNode)Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the type code the native object reports for itself, overriding the base
  /// implementation.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbPointsNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base member with new rather than overriding it. Which version runs therefore depends
  /// on the static type the call is made through.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECCDbPointsNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from a DXF filer. The native result code is converted to OdResult,
  /// so failures come back as a value, not an exception, unless the native side records one.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCDbPointsNode_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer. It is the counterpart of dxfInFields, so the two
  /// must stay in step for a round trip to reproduce the object.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCDbPointsNode_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller-supplied vector with the point numbers this node holds. The caller must
  /// create the vector first; the method returns nothing itself.
  /// </summary>
  public void GetNumbers(StdVectorOdUInt32 aNumbers) {
    CyneNix.AECCDbPointsNode_GetNumbers(swigCPtr, StdVectorOdUInt32.getCPtr(aNumbers));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native node whether iNumber is valid. Calling this before the per-number accessors
  /// lets a caller tell an unknown number apart from a false result.
  /// </summary>
  public bool IsValidNumber(uint iNumber) {
    bool ret = CyneNix.AECCDbPointsNode_IsValidNumber(swigCPtr, iNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the object id of the point with this number. The id wrapper owns its native copy, so
  /// disposing it does not affect the point.
  /// </summary>
  public OdDbObjectId GetCogoPoint(uint iNumber) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointsNode_GetCogoPoint(swigCPtr, iNumber), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the coordinates into the caller's pt object instead of returning a new one. The bool
  /// comes straight from the native call, and pt is filled only as far as the native side sets it.
  /// </summary>
  public bool GetPoint(uint iNumber, OdGePoint3d pt) {
    bool ret = CyneNix.AECCDbPointsNode_GetPoint(swigCPtr, iNumber, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the new coordinates for point iNumber and returns the native bool unchanged.
  /// </summary>
  public bool SetPoint(uint iNumber, OdGePoint3d pt) {
    bool ret = CyneNix.AECCDbPointsNode_SetPoint(swigCPtr, iNumber, OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The lock state arrives through bValue, while the returned bool is a separate native result.
  /// Callers should check both rather than read bValue alone.
  /// </summary>
  public bool IsLocked(uint iPointNumber, out bool bValue) {
    bool ret = CyneNix.AECCDbPointsNode_IsLocked(swigCPtr, iPointNumber, out bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setters return nothing, so a failed update is visible only through a pending native
  /// exception, if one is recorded.
  /// </summary>
  public void SetIsLocked(uint iPointNumber, bool bValue) {
    CyneNix.AECCDbPointsNode_SetIsLocked(swigCPtr, iPointNumber, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike IsLocked, this returns the answer directly and has no separate result flag.
  /// </summary>
  public bool IsMovable(uint iPointNumber) {
    bool ret = CyneNix.AECCDbPointsNode_IsMovable(swigCPtr, iPointNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as IsLocked: the flag comes out through bValue and the return value is reported
  /// separately.
  /// </summary>
  public bool IsLabelVisible(uint iPointNumber, out bool bValue) {
    bool ret = CyneNix.AECCDbPointsNode_IsLabelVisible(swigCPtr, iPointNumber, out bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSurvey(uint iPointNumber) {
    bool ret = CyneNix.AECCDbPointsNode_IsSurvey(swigCPtr, iPointNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsLabelVisible(uint iPointNumber, bool bValue) {
    CyneNix.AECCDbPointsNode_SetIsLabelVisible(swigCPtr, iPointNumber, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Easting, northing and elevation are each read and written through their own native calls.
  /// Changing one coordinate this way leaves the others as the native side has them.
  /// </summary>
  public bool GetEasting(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetEasting(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEasting(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetEasting(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetNorthing(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetNorthing(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNorthing(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetNorthing(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetElevation(uint iPointNumber, out double dVvalue) {
    bool ret = CyneNix.AECCDbPointsNode_GetElevation(swigCPtr, iPointNumber, out dVvalue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetElevation(uint iPointNumber, double dVvalue) {
    CyneNix.AECCDbPointsNode_SetElevation(swigCPtr, iPointNumber, dVvalue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills idValue, which the caller supplies, with the point's style id. A null idValue becomes a
  /// zero handle through getCPtr.
  /// </summary>
  public bool GetPointStyle(uint iPointNumber, OdDbObjectId idValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetPointStyle(swigCPtr, iPointNumber, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointStyle(uint iPointNumber, OdDbObjectId idValue) {
    CyneNix.AECCDbPointsNode_SetPointStyle(swigCPtr, iPointNumber, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's idValue with the label style id, in the same way as GetPointStyle.
  /// </summary>
  public bool GetLabelStyle(uint iPointNumber, OdDbObjectId idValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetLabelStyle(swigCPtr, iPointNumber, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelStyle(uint iPointNumber, OdDbObjectId idValue) {
    CyneNix.AECCDbPointsNode_SetLabelStyle(swigCPtr, iPointNumber, OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies the input string into an unmanaged Unicode buffer and passes its address by reference.
  /// If the native side replaces the address, the new text is read back into strValue. If the
  /// address is unchanged, strValue keeps its input: passing "abc" and getting the same pointer
  /// back leaves "abc". The read-back runs in finally, so strValue can change even when a pending
  /// exception is then thrown.
  /// </summary>
  public bool GetDescriptionFormat(uint iPointNumber, ref string strValue) {
    IntPtr strValuePtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValuePtrOrig = strValuePtr;
    try {
      bool ret = CyneNix.AECCDbPointsNode_GetDescriptionFormat(swigCPtr, iPointNumber, ref strValuePtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValuePtr != strValuePtrOrig) {
        strValue = Marshal.PtrToStringUni(strValuePtr);
      }
    }
  }

  /// <summary>
  /// The overload with uSuggestedId and the one without call separate native entries. The shorter
  /// form sends no id at all, so the native default applies instead of a managed value.
  /// </summary>
  public void SetDescriptionFormat(uint iPointNumber, string strValue, uint uSuggestedId) {
    CyneNix.AECCDbPointsNode_SetDescriptionFormat__SWIG_0(swigCPtr, iPointNumber, strValue, uSuggestedId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDescriptionFormat(uint iPointNumber, string strValue) {
    CyneNix.AECCDbPointsNode_SetDescriptionFormat__SWIG_1(swigCPtr, iPointNumber, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same in/out buffer exchange as GetDescriptionFormat: the name replaces strValue only
  /// when the native side hands back a different pointer.
  /// </summary>
  public bool GetPointName(uint iPointNumber, ref string strValue) {
    IntPtr strValuePtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValuePtrOrig = strValuePtr;
    try {
      bool ret = CyneNix.AECCDbPointsNode_GetPointName(swigCPtr, iPointNumber, ref strValuePtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValuePtr != strValuePtrOrig) {
        strValue = Marshal.PtrToStringUni(strValuePtr);
      }
    }
  }

  /// <summary>
  /// Sets the point name, and passes uSuggestedId through unchanged to the native side.
  /// </summary>
  public void SetPointName(uint iPointNumber, string strValue, uint uSuggestedId) {
    CyneNix.AECCDbPointsNode_SetPointName__SWIG_0(swigCPtr, iPointNumber, strValue, uSuggestedId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetPointName(uint iPointNumber, string strValue) {
    CyneNix.AECCDbPointsNode_SetPointName__SWIG_1(swigCPtr, iPointNumber, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the raw description into strValue using the same pointer-comparison rule as the other
  /// string getters.
  /// </summary>
  public bool GetRawDescription(uint iPointNumber, ref string strValue) {
    IntPtr strValuePtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValuePtrOrig = strValuePtr;
    try {
      bool ret = CyneNix.AECCDbPointsNode_GetRawDescription(swigCPtr, iPointNumber, ref strValuePtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValuePtr != strValuePtrOrig) {
        strValue = Marshal.PtrToStringUni(strValuePtr);
      }
    }
  }

  /// <summary>
  /// The parameter here is named value instead of strValue, but it reaches the native call as the
  /// same kind of string argument.
  /// </summary>
  public void SetRawDescription(uint iPointNumber, string value, uint uSuggestedId) {
    CyneNix.AECCDbPointsNode_SetRawDescription__SWIG_0(swigCPtr, iPointNumber, value, uSuggestedId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRawDescription(uint iPointNumber, string value) {
    CyneNix.AECCDbPointsNode_SetRawDescription__SWIG_1(swigCPtr, iPointNumber, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the full description. Pass an initial value the caller can recognise to tell whether the
  /// native side supplied a new string.
  /// </summary>
  public bool GetFullDescription(uint iPointNumber, ref string strValue) {
    IntPtr strValuePtr = Marshal.StringToCoTaskMemUni(strValue);
    IntPtr strValuePtrOrig = strValuePtr;
    try {
      bool ret = CyneNix.AECCDbPointsNode_GetFullDescription(swigCPtr, iPointNumber, ref strValuePtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strValuePtr != strValuePtrOrig) {
        strValue = Marshal.PtrToStringUni(strValuePtr);
      }
    }
  }

  /// <summary>
  /// A static helper with no instance pointer: it combines a raw description with a format string
  /// entirely on the native side and returns the result directly.
  /// </summary>
  public static string FormatDescription(string strRawDesc, string strDescFormat) {
    string ret = CyneNix.AECCDbPointsNode_FormatDescription(strRawDesc, strDescFormat);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// XY scale, Z scale, rotation and label rotation all follow the same getter/setter pattern. The
  /// value comes out through an out parameter, alongside a separate returned flag.
  /// </summary>
  public bool GetXYScale(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetXYScale(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetXYScale(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetXYScale(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetZScale(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetZScale(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZScale(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetZScale(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetRotation(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetRotation(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetRotation(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetLabelRotation(uint iPointNumber, out double dValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetLabelRotation(swigCPtr, iPointNumber, out dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLabelRotation(uint iPointNumber, double dValue) {
    CyneNix.AECCDbPointsNode_SetLabelRotation(swigCPtr, iPointNumber, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's AECCVariant with the value of property iPropertyId for this point. The
  /// returned bool is the native result.
  /// </summary>
  public bool GetCustomProperty(uint iPointNumber, uint iPropertyId, AECCVariant vValue) {
    bool ret = CyneNix.AECCDbPointsNode_GetCustomProperty(swigCPtr, iPointNumber, iPropertyId, AECCVariant.getCPtr(vValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Renumbers a point from iCurrent to iNew and returns the native result as a number. Callers
  /// should use the returned value, not assume that iNew was taken.
  /// </summary>
  public uint ChangePointNumber(uint iCurrent, uint iNew) {
    uint ret = CyneNix.AECCDbPointsNode_ChangePointNumber(swigCPtr, iCurrent, iNew);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the node that holds user-defined property classifications, wrapped as an
  /// owning id copy.
  /// </summary>
  public OdDbObjectId GetUDPClassNode() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointsNode_GetUDPClassNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iLabelItem selects which label item's leader offset to read into vOffset. The overload without
  /// it calls a different native entry instead of passing a managed default.
  /// </summary>
  public bool GetLeaderOffset(uint iIdx, OdGeVector3d vOffset, int iLabelItem) {
    bool ret = CyneNix.AECCDbPointsNode_GetLeaderOffset__SWIG_0(swigCPtr, iIdx, OdGeVector3d.getCPtr(vOffset), iLabelItem);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetLeaderOffset(uint iIdx, OdGeVector3d vOffset) {
    bool ret = CyneNix.AECCDbPointsNode_GetLeaderOffset__SWIG_1(swigCPtr, iIdx, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores vOffset for point index iIdx, optionally for a specific label item.
  /// </summary>
  public void SetLeaderOffset(uint iIdx, OdGeVector3d vOffset, int iLabelItem) {
    CyneNix.AECCDbPointsNode_SetLeaderOffset__SWIG_0(swigCPtr, iIdx, OdGeVector3d.getCPtr(vOffset), iLabelItem);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetLeaderOffset(uint iIdx, OdGeVector3d vOffset) {
    CyneNix.AECCDbPointsNode_SetLeaderOffset__SWIG_1(swigCPtr, iIdx, OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes a stored leader offset. Without iLabelItem, it uses the native entry that takes only
  /// the index.
  /// </summary>
  public void RemoveLeaderOffset(uint iIdx, int iLabelItem) {
    CyneNix.AECCDbPointsNode_RemoveLeaderOffset__SWIG_0(swigCPtr, iIdx, iLabelItem);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveLeaderOffset(uint iIdx) {
    CyneNix.AECCDbPointsNode_RemoveLeaderOffset__SWIG_1(swigCPtr, iIdx);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's vector with the leader vertices for iLabelItem. Note that here the first
  /// argument is the label item, not a point number.
  /// </summary>
  public void GetLeaderVertex(uint iLabelItem, StdVectorOdGePoint3d aLeaderVertex) {
    CyneNix.AECCDbPointsNode_GetLeaderVertex(swigCPtr, iLabelItem, StdVectorOdGePoint3d.getCPtr(aLeaderVertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads one leader vertex into vLeaderPosition. When iIdx is omitted, the native entry picks the
  /// vertex itself.
  /// </summary>
  public bool GetLeaderVertexPosition(uint iLabelItem, OdGePoint3d vLeaderPosition, uint iIdx) {
    bool ret = CyneNix.AECCDbPointsNode_GetLeaderVertexPosition__SWIG_0(swigCPtr, iLabelItem, OdGePoint3d.getCPtr(vLeaderPosition), iIdx);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetLeaderVertexPosition(uint iLabelItem, OdGePoint3d vLeaderPosition) {
    bool ret = CyneNix.AECCDbPointsNode_GetLeaderVertexPosition__SWIG_1(swigCPtr, iLabelItem, OdGePoint3d.getCPtr(vLeaderPosition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets a leader vertex position, with or without an explicit vertex index.
  /// </summary>
  public void SetLeaderVertexPosition(uint iLabelItem, OdGePoint3d vLeaderPosition, uint iIdx) {
    CyneNix.AECCDbPointsNode_SetLeaderVertexPosition__SWIG_0(swigCPtr, iLabelItem, OdGePoint3d.getCPtr(vLeaderPosition), iIdx);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetLeaderVertexPosition(uint iLabelItem, OdGePoint3d vLeaderPosition) {
    CyneNix.AECCDbPointsNode_SetLeaderVertexPosition__SWIG_1(swigCPtr, iLabelItem, OdGePoint3d.getCPtr(vLeaderPosition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other index parameters, iIdx here is a signed int, and it is passed to the native
  /// call without conversion.
  /// </summary>
  public bool RemoveLeaderVertexPosition(uint iLabelItem, int iIdx) {
    bool ret = CyneNix.AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_0(swigCPtr, iLabelItem, iIdx);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveLeaderVertexPosition(uint iLabelItem) {
    bool ret = CyneNix.AECCDbPointsNode_RemoveLeaderVertexPosition__SWIG_1(swigCPtr, iLabelItem);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the native call, so its numeric values must match the native
  /// enumeration.
  /// </summary>
  public void SetLeaderAttachmentOption(uint iPointNumber, LeaderAttachmentOption option) {
    CyneNix.AECCDbPointsNode_SetLeaderAttachmentOption(swigCPtr, iPointNumber, (int)option);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieves the text of component idComponent for index iIdx, using the same pointer-replacement
  /// rule for strRes as the description getters.
  /// </summary>
  public bool GetComponentText(uint iIdx, OdDbObjectId idComponent, ref string strRes) {
    IntPtr strRes_OdStringPtr = Marshal.StringToCoTaskMemUni(strRes);
    IntPtr strRes_OdStringPtrOrig = strRes_OdStringPtr;
    try {
      bool ret = CyneNix.AECCDbPointsNode_GetComponentText(swigCPtr, iIdx, OdDbObjectId.getCPtr(idComponent), ref strRes_OdStringPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      if (strRes_OdStringPtr != strRes_OdStringPtrOrig) {
        strRes = Marshal.PtrToStringUni(strRes_OdStringPtr);
      }
    }
  }

  /// <summary>
  /// The user-defined property getters read the value named by udp for point ptNumber, one typed
  /// getter per kind. Use the getter that matches the attribute's type; the wrapper does no type
  /// check.
  /// </summary>
  public bool GetUDPBool(uint ptNumber, AECCDbUserDefinedAttribute udp) {
    bool ret = CyneNix.AECCDbPointsNode_GetUDPBool(swigCPtr, ptNumber, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetUDPDouble(uint ptNumber, AECCDbUserDefinedAttribute udp) {
    double ret = CyneNix.AECCDbPointsNode_GetUDPDouble(swigCPtr, ptNumber, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the enum property as its raw numeric value.
  /// </summary>
  public uint GetUDPEnum(uint ptNumber, AECCDbUserDefinedAttribute udp) {
    uint ret = CyneNix.AECCDbPointsNode_GetUDPEnum(swigCPtr, ptNumber, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUDPInteger(uint ptNumber, AECCDbUserDefinedAttribute udp) {
    uint ret = CyneNix.AECCDbPointsNode_GetUDPInteger(swigCPtr, ptNumber, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a managed string directly, unlike the ref-string getters above, so there is no buffer
  /// exchange here.
  /// </summary>
  public string GetUDPString(uint ptNumber, AECCDbUserDefinedAttribute udp) {
    string ret = CyneNix.AECCDbPointsNode_GetUDPString(swigCPtr, ptNumber, AECCDbUserDefinedAttribute.getCPtr(udp));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a classification id by name. The result is an owning id wrapper, and whether it is
  /// empty for an unknown name depends on the native side.
  /// </summary>
  public OdDbObjectId GetUDPClassificationByName(string strName) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointsNode_GetUDPClassificationByName(swigCPtr, strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Use with GetUDPClassificationCount to enumerate classifications by index. A count of zero
  /// means no index is valid to request.
  /// </summary>
  public OdDbObjectId GetUDPClassification(uint index) {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCDbPointsNode_GetUDPClassification(swigCPtr, index), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetUDPClassificationCount() {
    uint ret = CyneNix.AECCDbPointsNode_GetUDPClassificationCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
