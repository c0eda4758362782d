/*
 * Wraps a native nested-grid division object that splits by baseline and base height, and forwards
 * every call through CyneNix using the handle kept in swigCPtr. Instances come from createObject
 * or cast, which check the current memory transaction to decide which wrapper owns the native
 * object, or from the constructor with an explicit ownership flag. After each native call the code
 * checks CyneNix.SWIGPendingException, so a native failure is thrown as a .NET exception before
 * any result is returned. Dispose deletes the native object only while this wrapper still owns it,
 * then passes control to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionByBaseHeights : AECGeNestedGridDivision {
  /// <summary>
  /// Pointer this class uses for its own native calls. The base class holds the upcast pointer
  /// separately, and Dispose resets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer converted by the upcast call goes to the base constructor, while this class keeps
  /// the unconverted cPtr for its own calls. cMemoryOwn decides whether Dispose later deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionByBaseHeights(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionByBaseHeights_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code gets a null pointer and no
  /// NullReferenceException is raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionByBaseHeights obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before the delete call and the handle is zeroed
  /// afterwards, so a second Dispose skips the delete. base.Dispose still runs when the handle was
  /// already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionByBaseHeights(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native code casts pObj to this type. Inside a current memory transaction, two wrappers are
  /// built over the same pointer. The owning one goes to the transaction, which then controls the
  /// native lifetime, and a non-owning one goes back to the caller. With no transaction, the
  /// returned wrapper owns the pointer.
  /// </summary>
  public static AECGeNestedGridDivisionByBaseHeights cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByBaseHeights_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGeNestedGridDivisionByBaseHeights ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, true) as AECGeNestedGridDivisionByBaseHeights);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, false) as AECGeNestedGridDivisionByBaseHeights);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, true) as AECGeNestedGridDivisionByBaseHeights);
      }
      // The pending-exception check runs after the wrappers are built, so inside a transaction the
      // owning wrapper is already registered when the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The descriptor wrapper is created with ownership false, so disposing it never deletes the
  /// native class descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByBaseHeights_desc();
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByBaseHeights_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps whatever native object answers for protocolClass, without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionByBaseHeights_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership is split the same way as in cast. With a current transaction, the transaction holds
  /// the owning wrapper and the caller gets a non-owning one.
  /// </summary>
  public static AECGeNestedGridDivisionByBaseHeights createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByBaseHeights_createObject();
      AECGeNestedGridDivisionByBaseHeights ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, true) as AECGeNestedGridDivisionByBaseHeights);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, false) as AECGeNestedGridDivisionByBaseHeights);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByBaseHeights), cPtr, true) as AECGeNestedGridDivisionByBaseHeights);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult with no range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to DivisionType. A value outside 0 to 2 becomes an unnamed enum value
  /// and raises no error.
  /// </summary>
  public AECGeNestedGridDivisionByBaseHeights.DivisionType GetDivisionType() {
    int ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_GetDivisionType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECGeNestedGridDivisionByBaseHeights.DivisionType)ret;
  }

  /// <summary>
  /// Sends the enum's underlying int; for example, eDivideBoth goes across as 2.
  /// </summary>
  public void SetDivisionType(AECGeNestedGridDivisionByBaseHeights.DivisionType eDivisionType) {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_SetDivisionType(swigCPtr, (int)eDivisionType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBaselineOffset() {
    double ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_GetBaselineOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaselineOffset(double dBaselineOffset) {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_SetBaselineOffset(swigCPtr, dBaselineOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBaseHeightOffset() {
    double ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_GetBaseHeightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseHeightOffset(double dBaseHeightOffset) {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_SetBaseHeightOffset(swigCPtr, dBaseHeightOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// All three distances go to native code unchanged. The count comes back as a ushort, so it lies
  /// between 0 and 65535.
  /// </summary>
  public override ushort GetCellCount(double dDistUnderBaseline, double dDistAboveBaseHeight, double dGridDim) {
    ushort ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_GetCellCount(swigCPtr, dDistUnderBaseline, dDistAboveBaseHeight, dGridDim);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// aOffsets is passed by its native pointer, so the native call works on the caller's own vector,
  /// and whatever it writes there is visible in aOffsets afterwards.
  /// </summary>
  public override void GetCellsDims(double dGridDim, Teigha.Core.StdVectorDouble aOffsets) {
    CyneNix.AECGeNestedGridDivisionByBaseHeights_GetCellsDims(swigCPtr, dGridDim, Teigha.Core.StdVectorDouble.getCPtr(aOffsets));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionByBaseHeights_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the default values 0, 1 and 2 in declaration order. These are the ints that
  /// GetDivisionType and SetDivisionType exchange with native code.
  /// </summary>
  public enum DivisionType {
    eDivideAtBaseline,
    eDivideAtBaseHeight,
    eDivideBoth
  }

}

}
