/*
 * Exposes a native AECStairCreatorUShaped object to managed code. Through it, callers can create
 * or cast one, read and write its fields through a DXF filer, and get or set its turn type, start
 * and end points, clockwise flag, alignment and alignment offset. Each wrapper holds a handle to
 * the native object, and its base holds an ownership flag. Every method passes that handle to a
 * CyneNix function, then rethrows any exception the native side left pending. createObject and
 * cast split ownership with the current memory transaction, and Dispose deletes the native object
 * only from a wrapper that owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECStairCreatorUShaped : AECStairCreator {
    /// <summary>
    /// Pointer to the native object as this derived type. The base class is given the upcast
    /// pointer instead, so the two values may differ. HandleRef keeps this wrapper reachable until
    /// each native call that receives it has returned.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// cMemoryOwn decides whether this wrapper's Dispose deletes the native object. Pass true only
    /// for a pointer nobody else will free.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECStairCreatorUShaped(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCreatorUShaped_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECStairCreatorUShaped obj) {
      // A null wrapper maps to a zero handle, so native functions receive a null pointer rather
      // than a NullReferenceException being thrown here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // The flag is cleared before the native delete and the handle is zeroed afterwards. A second
      // Dispose therefore skips both steps, and later calls on this wrapper pass a null pointer.
      lock (this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECStairCreatorUShaped(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Runs even when this wrapper did not own the object, so the base releases its own upcast
        // handle as well.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// The new modifier hides the base class's cast so this one returns the derived type. The
    /// native cast result may be a zero pointer when pObj is not of this class.
    /// </summary>
    static public new AECStairCreatorUShaped cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCreatorUShaped_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECStairCreatorUShaped ret = null;
      // With an active transaction, an owning wrapper is handed to the transaction and the caller
      // gets a second, non-owning wrapper over the same pointer. Disposing the returned object
      // then never deletes the native object. Without a transaction, the caller receives the
      // owning wrapper and its Dispose deletes it.
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, true) as AECStairCreatorUShaped);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, false) as AECStairCreatorUShaped;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, true) as AECStairCreatorUShaped;
      }
      // The native side records errors instead of throwing across the call boundary. This check
      // turns a recorded error into a managed exception and discards the wrapper just built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    static public Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
      // never deletes it.
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreatorUShaped_desc(), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCreatorUShaped_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The protocol object is wrapped without a fixed type and without ownership.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCreatorUShaped_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the same transaction-based ownership split as cast.
    /// </summary>
    static public AECStairCreatorUShaped createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECStairCreatorUShaped_createObject();
      AECStairCreatorUShaped ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, true) as AECStairCreatorUShaped);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, false) as AECStairCreatorUShaped;
      }
      else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCreatorUShaped), cPtr, true) as AECStairCreatorUShaped;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    override public ushort GetAECType() {
      ushort ret = CyneNix.AECStairCreatorUShaped_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECStairCreatorUShaped_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    override public Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result arrives as an int and is reinterpreted as OdResult with no range check.
      int ret = CyneNix.AECStairCreatorUShaped_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    override public void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECStairCreatorUShaped_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    override public StairCreatorPointType GetTurnType() {
      // Casting an int to an enum never throws in C#, so a native value with no matching
      // StairCreatorPointType member is returned as that raw number.
      StairCreatorPointType ret = (StairCreatorPointType)CyneNix.AECStairCreatorUShaped_GetTurnType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTurnType(StairCreatorPointType eType) {
      // The enum is passed as its integer value, so the member values must match the native
      // numbering.
      CyneNix.AECStairCreatorUShaped_SetTurnType(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.Core.OdGePoint2d GetStartPoint() {
      // The returned point wrapper is created without ownership, so disposing it does not delete
      // the native point.
      Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECStairCreatorUShaped_GetStartPoint(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetStartPoint(Teigha.Core.OdGePoint2d pt) {
      CyneNix.AECStairCreatorUShaped_SetStartPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.Core.OdGePoint2d GetEndPoint() {
      Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECStairCreatorUShaped_GetEndPoint(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetEndPoint(Teigha.Core.OdGePoint2d pt) {
      CyneNix.AECStairCreatorUShaped_SetEndPoint(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsClockwise() {
      bool ret = CyneNix.AECStairCreatorUShaped_IsClockwise(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsClockwise(bool bClockwise) {
      CyneNix.AECStairCreatorUShaped_SetIsClockwise(swigCPtr, bClockwise);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public StairAlignmentType GetAlignment() {
      // Same int-to-enum conversion as GetTurnType: an unmatched value passes through unchanged.
      StairAlignmentType ret = (StairAlignmentType)CyneNix.AECStairCreatorUShaped_GetAlignment(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAlignment(StairAlignmentType eAlignment) {
      CyneNix.AECStairCreatorUShaped_SetAlignment(swigCPtr, (int)eAlignment);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetAlignmentOffset() {
      double ret = CyneNix.AECStairCreatorUShaped_GetAlignmentOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetAlignmentOffset(double dOffset) {
      CyneNix.AECStairCreatorUShaped_SetAlignmentOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    static protected string getRealClassName(IntPtr ptr) {
      // Works from a raw pointer, so a class name can be read before any wrapper exists for it.
      string ret = CyneNix.AECStairCreatorUShaped_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
