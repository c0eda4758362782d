/*
 * Wraps a native anchor object and exposes its index, per-axis rotations, insertion offset, normal
 * and flip, centering and node-coordinate flags as .NET methods. Each method passes the stored
 * native handle to a matching CyneNix function, then checks CyneNix.SWIGPendingException and
 * rethrows any error the native call left pending. Instances come from createObject or cast, which
 * wrap the returned pointer differently depending on whether a memory transaction is open. Dispose
 * releases the native object only when this wrapper owns it, clears the handle, and then always
 * chains to the base class.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbAnchorToRef, so the base class keeps its own handle to the same native object
/// while this class keeps the handle used by the calls below.
/// </summary>
public class AECDbAnchorEntToLayoutNode : AECDbAnchorToRef {
  /// <summary>
  /// Handle passed to every CyneNix call in this class; Dispose resets it to zero, and later calls
  /// then pass a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base receives the pointer after the upcast function converts it, while this class stores
  /// the unconverted cPtr; cMemoryOwn decides whether Dispose will delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorEntToLayoutNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorEntToLayoutNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorEntToLayoutNode obj) {
    // A null wrapper maps to a zero handle, so callers can pass null into native calls without
    // dereferencing it.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The nonzero-handle check makes a repeated Dispose skip the native delete at this level.
  /// base.Dispose still runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later pass can delete the same native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorEntToLayoutNode(swigCPtr);
        }
        // The handle is cleared even when this wrapper never owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction open, two wrappers are built over the same pointer: the one added to the
  /// transaction is created with true and the returned one with false. Without a transaction, the
  /// caller gets the true-flagged wrapper.
  /// </summary>
  public static AECDbAnchorEntToLayoutNode cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbAnchorEntToLayoutNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbAnchorEntToLayoutNode ret;
      if (mt != null) {
          mt.AddObject((AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, true));
          ret = (AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, false);
      } else {
          ret = (AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, true);
      }
      // The pending-error check runs only after both wrappers exist, so a native failure is raised
      // here rather than inside the wrapping calls.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
}

  /// <summary>
  /// Static, so it needs no instance. The class descriptor is wrapped with false, unlike the
  /// objects from cast and createObject.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native instance through swigCPtr.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorEntToLayoutNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Goes through odrxCreateObjectInternal without a target type, and the result is wrapped with
    // false.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorEntToLayoutNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction split as cast, but wraps a newly created native object instead of
  /// converting an existing one.
  /// </summary>
  public static AECDbAnchorEntToLayoutNode createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbAnchorEntToLayoutNode_createObject();
      AECDbAnchorEntToLayoutNode ret;
      if (mt != null) {
          mt.AddObject((AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, true));
          ret = (AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, false);
      } else {
          ret = (AECDbAnchorEntToLayoutNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorEntToLayoutNode), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorEntToLayoutNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorEntToLayoutNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native function returns a plain int, which is cast to OdResult without checking that the
  /// value is a defined member.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorEntToLayoutNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorEntToLayoutNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndex() {
    uint ret = CyneNix.AECDbAnchorEntToLayoutNode_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iIndex) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetXRotation() {
    double ret = CyneNix.AECDbAnchorEntToLayoutNode_GetXRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetXRotation(double dXRotation) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetXRotation(swigCPtr, dXRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetYRotation() {
    double ret = CyneNix.AECDbAnchorEntToLayoutNode_GetYRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetYRotation(double dYRotation) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetYRotation(swigCPtr, dYRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetZRotation() {
    double ret = CyneNix.AECDbAnchorEntToLayoutNode_GetZRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetZRotation(double dZRotation) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetZRotation(swigCPtr, dZRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d GetInsertionOffset() {
    // The returned vector is wrapped with false as the second constructor argument.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDbAnchorEntToLayoutNode_GetInsertionOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the vector's native handle is passed, so a null vector arrives as a zero pointer,
  /// following getCPtr's null rule.
  /// </summary>
  public void SetInsertionOffset(Teigha.Core.OdGeVector3d m_vInsertionOffset) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetInsertionOffset(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(m_vInsertionOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedX() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutNode_IsFlippedX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no value. The resulting state is whatever the native side sets, and IsFlippedX reads it
  /// back. The Y, Z, centering and node-coordinate setters follow the same form.
  /// </summary>
  public void SetIsFlippedX() {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIsFlippedX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedY() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutNode_IsFlippedY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFlippedY() {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIsFlippedY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFlippedZ() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutNode_IsFlippedZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFlippedZ() {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIsFlippedZ(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseNodeCoordinateSystem() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutNode_IsUseNodeCoordinateSystem(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseNodeCoordinateSystem() {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIsUseNodeCoordinateSystem(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector3d GetNormal() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDbAnchorEntToLayoutNode_GetNormal(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNormal(Teigha.Core.OdGeVector3d vNormal) {
    CyneNix.AECDbAnchorEntToLayoutNode_SetNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vNormal));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsCenteredToNode() {
    bool ret = CyneNix.AECDbAnchorEntToLayoutNode_IsCenteredToNode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCenteredToNode() {
    CyneNix.AECDbAnchorEntToLayoutNode_SetIsCenteredToNode(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bUpdateAnchor is passed through unchanged, and the native int result is cast to OdResult the
  /// same way dxfInFields does.
  /// </summary>
  public override Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorEntToLayoutNode_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Takes a raw pointer instead of an instance, and new hides the base class's static method of
  /// the same name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorEntToLayoutNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The cast to OdGiDrawable throws InvalidCastException at run time unless this object's class
  /// hierarchy includes that type.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return ((Teigha.Core.OdGiDrawable)this).drawableType(); }

}

}
