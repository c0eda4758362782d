/*
 * Wraps a native stair-flight-span object. It exposes the span's length, riser count and its
 * limits, start and end component indices, extensions, tread and auto landings through get/set
 * pairs that forward to CyneNix with the pointer held in swigCPtr. After every native call, a
 * queued SWIGPendingException is rethrown, so native errors surface in the calling method.
 * createObject and cast hand ownership either to the current MemoryTransaction or to the caller,
 * and Dispose deletes the native object only for an owning wrapper. The type-query and DXF members
 * are declared virtual here, so subclasses can override them.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECStairFlightSpan : AECImpObj {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairFlightSpan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairFlightSpan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairFlightSpan obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer rather than this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  protected override void Dispose(bool disposing) {
    // Under the lock, the ownership flag is cleared before the delete and the handle is zeroed
    // afterwards. Repeated Dispose calls therefore delete at most once, and base.Dispose still
    // runs every time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStairFlightSpan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECStairFlightSpan cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairFlightSpan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairFlightSpan result = null;
    // When a MemoryTransaction is current, the owning wrapper is handed to the transaction and the
    // returned wrapper does not own the pointer, so it must not be used after the transaction
    // frees it. With no transaction, the returned wrapper owns the native object.
    if(mt != null) {
      mt.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, true));
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, false) as AECStairFlightSpan;
    } else {
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, true) as AECStairFlightSpan;
    }

    // The native call only records a failure; the exception is raised here, after the wrapper
    // already exists.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc()
   {
    // The descriptor is wrapped with ownership false, so disposing it never deletes the native
    // class descriptor.
    global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairFlightSpan_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECStairFlightSpan_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the native object intact.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairFlightSpan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast, depending on whether a MemoryTransaction is current
  /// when the object is created.
  /// </summary>
  public static AECStairFlightSpan createObject() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairFlightSpan_createObject();
    AECStairFlightSpan result = null;
    if(mt != null) {
      mt.AddObject(global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, true));
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, false) as AECStairFlightSpan;
    } else {
      result = global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairFlightSpan), ret, true) as AECStairFlightSpan;
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairFlightSpan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairFlightSpan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStairFlightSpan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int status is converted to OdResult as is; no check is made that it matches a
    // defined member.
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairFlightSpan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The length is passed through unchanged; this side performs no range or sign check.
  /// </summary>
  public double GetLength() {
    double ret = CyneNix.AECStairFlightSpan_GetLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLength(double dLength) {
    CyneNix.AECStairFlightSpan_SetLength(swigCPtr, dLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Riser counts travel as ushort, so they cover 0 to 65535, and a caller holding an int must
  /// convert it before calling the setter.
  /// </summary>
  public ushort GetRiserCount() {
    ushort ret = CyneNix.AECStairFlightSpan_GetRiserCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRiserCount(ushort iCount) {
    CyneNix.AECStairFlightSpan_SetRiserCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetStartComponent() {
    ushort ret = CyneNix.AECStairFlightSpan_GetStartComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The setter takes a signed short, while GetStartComponent returns a ushort, so a value written
  /// here and read back has a different type on each side. SetEndComponent and GetEndComponent have
  /// the same pairing.
  /// </summary>
  public void SetStartComponent(short iIndex) {
    CyneNix.AECStairFlightSpan_SetStartComponent(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetEndComponent() {
    ushort ret = CyneNix.AECStairFlightSpan_GetEndComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndComponent(short iIndex) {
    CyneNix.AECStairFlightSpan_SetEndComponent(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The min and max limit flags and the min and max riser counts are separate properties. This
  /// wrapper neither links them to each other nor checks them against GetRiserCount.
  /// </summary>
  public bool IsMinLimit() {
    bool ret = CyneNix.AECStairFlightSpan_IsMinLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMinLimit(bool bLimit) {
    CyneNix.AECStairFlightSpan_SetIsMinLimit(swigCPtr, bLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMaxLimit() {
    bool ret = CyneNix.AECStairFlightSpan_IsMaxLimit(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMaxLimit(bool bLimit) {
    CyneNix.AECStairFlightSpan_SetIsMaxLimit(swigCPtr, bLimit);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetMinRiserCount() {
    ushort ret = CyneNix.AECStairFlightSpan_GetMinRiserCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here rejects a minimum above the current maximum or the reverse; the value is
  /// forwarded as given.
  /// </summary>
  public void SetMinRiserCount(ushort iCount) {
    CyneNix.AECStairFlightSpan_SetMinRiserCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetMaxRiserCount() {
    ushort ret = CyneNix.AECStairFlightSpan_GetMaxRiserCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxRiserCount(ushort iCount) {
    CyneNix.AECStairFlightSpan_SetMaxRiserCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The landing extension, tread and start extension are doubles forwarded unchanged in both
  /// directions.
  /// </summary>
  public double GetLandingExtension() {
    double ret = CyneNix.AECStairFlightSpan_GetLandingExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLandingExtension(double dExtension) {
    CyneNix.AECStairFlightSpan_SetLandingExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTread() {
    double ret = CyneNix.AECStairFlightSpan_GetTread(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTread(double dTread) {
    CyneNix.AECStairFlightSpan_SetTread(swigCPtr, dTread);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartExtension() {
    double ret = CyneNix.AECStairFlightSpan_GetStartExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartExtension(double dExtension) {
    CyneNix.AECStairFlightSpan_SetStartExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is a uint, the same type GetAutoLandingByIndex takes as its index, so a loop from 0
  /// up to this count needs no conversion.
  /// </summary>
  public uint GetAutoLandingCount() {
    uint ret = CyneNix.AECStairFlightSpan_GetAutoLandingCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetAutoLandingByIndex(uint iIndex) {
    // The index is passed straight to the native side; this wrapper does not compare it with
    // GetAutoLandingCount, so an out-of-range index is not caught here.
    ushort ret = CyneNix.AECStairFlightSpan_GetAutoLandingByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr  ptr) {
    // Static and given a raw pointer, so it can be asked about a native object that has no wrapper
    // yet.
    string ret = CyneNix.AECStairFlightSpan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
