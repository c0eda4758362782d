/*
 * Wraps one native section segment, which has start and end 2D vertices, a component index, a
 * linework type and two boolean override flags, and can be read from or written to DXF. Instances
 * come from createObject or cast. When a memory transaction is current, those factories hand the
 * native object's ownership to the transaction and return a non-owning wrapper. Every accessor
 * passes the stored handle to a CyneNix function and then rethrows any exception the native side
 * left pending. Enum values cross the boundary as plain ints.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Teigha.Core;
using Teigha.TD;

public class AECSectionSegment : AECImpObj {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionSegment_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base class gets the upcast pointer, while this class keeps the original for its own
    // segment calls.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionSegment obj) {
    // A null segment maps to a zero pointer rather than throwing.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // If the handle is already zero, the object was disposed before, so only base.Dispose runs
      // again.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so the native segment is freed at most once.
          // Non-owning wrappers, such as the one returned under a transaction, only drop their
          // handle.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionSegment(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECSectionSegment cast(Teigha.Core.OdRxObject pObj) {
    // With a current transaction, two wrappers are made over the same pointer. The owning one
    // (true) is added to the transaction, and a non-owning one (false) is returned, so disposing
    // the result leaves the native object alive for the transaction. With no transaction, the
    // returned wrapper owns it.
    global::Teigha.Core.MemoryTransaction _mtransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSectionSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSectionSegment ret = null;
    if (_mtransaction != null) {
      _mtransaction.AddObject(((AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, true)));
      ret = (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, false);
    } else {
      ret = (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, true);
    }
    // The wrappers are built before this check, so a failed cast still creates them before the
    // exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing it never deletes the
    // native descriptor.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSectionSegment_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSectionSegment_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class is passed as its native pointer, and the result is wrapped without
    // ownership.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSectionSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSectionSegment createObject() {
    // Follows the same ownership split as cast: with a transaction the owning wrapper goes to the
    // transaction and the caller gets a non-owning one, and without one the caller owns the new
    // segment.
    global::Teigha.Core.MemoryTransaction _mtransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSectionSegment_createObject();
    AECSectionSegment ret = null;
    if (_mtransaction != null) {
      _mtransaction.AddObject(((AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, true)));
      ret = (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, false);
    } else {
      ret = (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSectionSegment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSectionSegment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int result is cast to OdResult, so any code the native side returns passes
    // through unchecked.
    OdResult ret = (OdResult)CyneNix.AECSectionSegment_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSectionSegment_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSectionSegment.Component GetComponentIndex() {
    // The raw int is cast to Component without range checking: 3 gives eErased, while a value such
    // as 16 still yields an enum value with no named member.
    AECSectionSegment.Component ret = (AECSectionSegment.Component)CyneNix.AECSectionSegment_GetComponentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetComponentIndex(AECSectionSegment.Component eComp) {
    // The enum is sent as its int value, for example eSubdivision1 as 4.
    CyneNix.AECSectionSegment_SetComponentIndex(swigCPtr, (int)eComp);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetStartVertex() {
    // The returned point is built with false as its second argument, the same ownership flag this
    // file's constructor takes as cMemoryOwn.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECSectionSegment_GetStartVertex(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartVertex(Teigha.Core.OdGePoint2d ptVertex) {
    // The vertex is passed as its native pointer, and a null point is sent as zero through
    // getCPtr.
    CyneNix.AECSectionSegment_SetStartVertex(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptVertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetEndVertex() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECSectionSegment_GetEndVertex(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndVertex(Teigha.Core.OdGePoint2d ptVertex) {
    CyneNix.AECSectionSegment_SetEndVertex(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptVertex));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCustomLinework() {
    bool ret = CyneNix.AECSectionSegment_IsCustomLinework(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCustomLinework(bool bCustom) {
    CyneNix.AECSectionSegment_SetIsCustomLinework(swigCPtr, bCustom);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverridenComponent() {
    bool ret = CyneNix.AECSectionSegment_IsOverridenComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverridenComponent(bool bOverriden) {
    CyneNix.AECSectionSegment_SetIsOverridenComponent(swigCPtr, bOverriden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECSectionSegment.LineworkType GetLineworkType() {
    // The int result is cast directly, so values outside 0 to 2 are not rejected here.
    AECSectionSegment.LineworkType ret = (AECSectionSegment.LineworkType)CyneNix.AECSectionSegment_GetLineworkType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineworkType(AECSectionSegment.LineworkType type) {
    CyneNix.AECSectionSegment_SetLineworkType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetMaintainedDispCompEntId() {
    // The id travels as an unsigned 32-bit value in both directions.
    uint ret = CyneNix.AECSectionSegment_GetMaintainedDispCompEntId(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaintainedDispCompEntId(uint nId) {
    CyneNix.AECSectionSegment_SetMaintainedDispCompEntId(swigCPtr, nId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer instead of swigCPtr, so it can be called before any wrapper exists.
    string ret = CyneNix.AECSectionSegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values run from 0 to 15 with no gaps; the ten subdivision members take 4 through 13.
  /// </summary>
  public enum Component {
    eUnknownComp = 0,
    eDefiningLine = 1,
    eHidden = 2,
    eErased = 3,
    eSubdivision1 = 4,
    eSubdivision2 = 5,
    eSubdivision3 = 6,
    eSubdivision4 = 7,
    eSubdivision5 = 8,
    eSubdivision6 = 9,
    eSubdivision7 = 10,
    eSubdivision8 = 11,
    eSubdivision9 = 12,
    eSubdivision10 = 13,
    eOuterShrinkwrap = 14,
    eInnerShrinkwrap = 15,
  }

  /// <summary>
  /// Values 0 to 2, passed to and from native code as ints by SetLineworkType and GetLineworkType.
  /// </summary>
  public enum LineworkType {
    eNormalLinework = 0,
    eCustomLinework = 1,
    eOverridenLinework = 2,
  }
}
}
