/*
 * Wraps a native grid node whose kind is start, end or intersection, with segment indices and
 * parameters held on the native side. Every member forwards to the native layer with this
 * wrapper's handle and then checks for an exception recorded there, throwing it in managed code.
 * Instances come from cast or createObject, whose ownership depends on whether a memory
 * transaction is open, and Dispose releases the native object only while this wrapper owns it. No
 * index passed in is checked against the segment count on the managed side.
 */
namespace Teigha.Arc {
  public class AECCustomGridNode : AECLayoutNode {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECCustomGridNode(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomGridNode_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECCustomGridNode obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Ownership is cleared before the native delete, so a second Dispose cannot delete the native
    /// node twice; the handle is zeroed in either case and base.Dispose always runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCustomGridNode(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// With a memory transaction open, an owning wrapper goes to the transaction and a non-owning
    /// wrapper over the same pointer is returned, so the transaction controls the native lifetime.
    /// With no transaction, the returned wrapper owns the object. The pending-exception check comes
    /// after both wrappers are made.
    /// </summary>
    public new static AECCustomGridNode cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECCustomGridNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCustomGridNode ret = null;
      if (tr != null) {
        tr.AddObject((AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, true));
        ret = (AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, false);
      } else
        ret = (AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static Teigha.Core.OdRxClass desc() {
      // The descriptor is wrapped without ownership, so disposing the result does not free the
      // native class descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomGridNode_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECCustomGridNode_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result is wrapped without ownership, and odrxCreateObjectInternal picks its managed
      // type.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCustomGridNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Applies the same ownership split as cast to a newly created native node.
    /// </summary>
    public new static AECCustomGridNode createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECCustomGridNode_createObject();
      AECCustomGridNode ret = null;
      if (tr != null) {
        tr.AddObject((AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, true));
        ret = (AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, false);
      } else
        ret = (AECCustomGridNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECCustomGridNode), ptr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECCustomGridNode_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECCustomGridNode_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native int result is cast to OdResult unchecked.
      int ret = CyneNix.AECCustomGridNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Nothing is returned, so a write failure surfaces only through the pending-exception check.
      CyneNix.AECCustomGridNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This method hides System.Object.GetType for calls made through an AECCustomGridNode
    /// reference and returns the node kind. Code that needs the runtime System.Type must call
    /// GetType through an object-typed reference.
    /// </summary>
    public AECCustomGridNode.Type GetType() {
      // Any int from the native side is accepted by this cast, even one outside 0 to 2.
      AECCustomGridNode.Type ret = (AECCustomGridNode.Type)CyneNix.AECCustomGridNode_GetType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetType(AECCustomGridNode.Type eType) {
      CyneNix.AECCustomGridNode_SetType(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetSingleSegment() {
      uint ret = CyneNix.AECCustomGridNode_GetSingleSegment(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint GetSegmentCount() {
      uint ret = CyneNix.AECCustomGridNode_GetSegmentCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// iIndex is passed to the native side without a managed range check.
    /// </summary>
    public uint GetSegmentByIndex(uint iIndex) {
      uint ret = CyneNix.AECCustomGridNode_GetSegmentByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// As with the segment getter, iIndex goes to the native side unchecked.
    /// </summary>
    public double GetParamByIndex(uint iIndex) {
      double ret = CyneNix.AECCustomGridNode_GetParamByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetToStarting(uint iIndex) {
      CyneNix.AECCustomGridNode_SetToStarting(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetToEnding(uint iIndex) {
      CyneNix.AECCustomGridNode_SetToEnding(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// This overload takes exactly two segment indices and two parameters as separate values, while
    /// the overload below takes them as arrays.
    /// </summary>
    public void SetToIntersection(uint iIndex1, uint iIndex2, double dParam1, double dParam2) {
      CyneNix.AECCustomGridNode_SetToIntersection__SWIG_0(swigCPtr, iIndex1, iIndex2, dParam1, dParam2);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetToIntersection(Teigha.Core.OdUInt32Array aIndices, Teigha.Core.OdGeDoubleArray aParams) {
      // The index array goes through its raw IntPtr, not its HandleRef, so aIndices is kept
      // alive explicitly until the call returns.
      CyneNix.AECCustomGridNode_SetToIntersection__SWIG_1(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(aIndices).Handle, Teigha.Core.OdGeDoubleArray.getCPtr(aParams));
      System.GC.KeepAlive(aIndices);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and taking a raw pointer, so the native class name can be read before a wrapper
    /// exists for that pointer.
    /// </summary>
    protected static string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECCustomGridNode_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The members take implicit values 0, 1 and 2. Inside this class the name Type refers to this
    /// enum, not System.Type.
    /// </summary>
    public enum Type {
      eStart,
      eEnd,
      eIntersection
    }
  }
}
