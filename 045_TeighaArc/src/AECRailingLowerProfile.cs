/*
 * Wraps a native railing lower-profile object for managed callers. Every member forwards to a
 * CyneNix entry point using the stored native handle, then rethrows any exception the native side
 * left pending. The profile is read and edited as a list of indexed nodes, each with an offset, an
 * elevation and a slope setting. Alongside the nodes it exposes a base elevation, a polyline,
 * height info and DXF field reading and writing. Factory members and object-returning getters
 * decide wrapper ownership from the current memory transaction, and Dispose releases the native
 * object only when this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
public class AECRailingLowerProfile : Teigha.Arc.AECImpObj {
  /// <summary>
  /// Native pointer used by every call in this class. Dispose resets it to a zero handle, and from
  /// then on getCPtr returns that zero handle too.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Returns a zero handle for a null wrapper, so a null argument reaches native code as a null
  /// pointer without a managed null check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECRailingLowerProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks this instance so two concurrent disposals cannot both delete the native object. The
  /// ownership flag is cleared before the delete, and the handle is zeroed afterwards. A second
  /// call therefore finds a zero handle, skips the delete and goes straight to base.Dispose, which
  /// runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECRailingLowerProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }


  /// <summary>
  /// The base constructor receives the pointer after AECRailingLowerProfile_SWIGUpcast has
  /// converted it, while swigCPtr keeps the unconverted pointer for this class's own calls.
  /// cMemoryOwn goes to the base, which holds the swigCMemOwn flag that Dispose checks.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECRailingLowerProfile(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECRailingLowerProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Converts any OdRxObject to this type through native code. With a current memory transaction,
  /// an owning wrapper is handed to the transaction and the caller gets a second, non-owning
  /// wrapper over the same pointer. Disposing the returned wrapper therefore does not delete the
  /// native object. With no transaction, the caller's wrapper is the owner.
  /// </summary>
  public static AECRailingLowerProfile cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingLowerProfile_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECRailingLowerProfile ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, true)));
      ret = (AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, false));
    } else {
      ret = (AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, true));
    }
    // Native failures are recorded rather than thrown across the boundary and are rethrown here.
    // This check runs after the wrappers are built, so a failing call may already have created
    // them.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class descriptor for this type as a wrapper built with ownership false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECRailingLowerProfile_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this queries the specific native instance behind swigCPtr.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECRailingLowerProfile_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass on the native object. The result wrapper is
  /// built with ownership false, whatever the memory transaction state.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECRailingLowerProfile_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-dependent ownership split
  /// as cast.
  /// </summary>
  public static AECRailingLowerProfile createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingLowerProfile_createObject();
    AECRailingLowerProfile ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, true)));
      ret = (AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, false));
    } else {
      ret = (AECRailingLowerProfile)(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECRailingLowerProfile), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECRailingLowerProfile_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECRailingLowerProfile_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from a DXF filer and returns the native result code, while
  /// dxfOutFields writes them through the same kind of filer.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECRailingLowerProfile_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECRailingLowerProfile_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The node accessors below take an iIndex that addresses one of these nodes. The index is passed
  /// to native code unchecked on the managed side.
  /// </summary>
  public uint GetNodeCount() {
    uint ret = CyneNix.AECRailingLowerProfile_GetNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNodeCount(uint iCount) {
    CyneNix.AECRailingLowerProfile_SetNodeCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetNodeOffset(uint iIndex) {
    double ret = CyneNix.AECRailingLowerProfile_GetNodeOffset(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNodeOffset(uint iIndex, double dOffset) {
    CyneNix.AECRailingLowerProfile_SetNodeOffset(swigCPtr, iIndex, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two overloads call distinct native functions: the first passes bBaluster, and the second
  /// omits it, leaving the choice to native code.
  /// </summary>
  public double GetNodeElevation(uint iIndex, bool bBaluster) {
    double ret = CyneNix.AECRailingLowerProfile_GetNodeElevation__SWIG_0(swigCPtr, iIndex, bBaluster);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetNodeElevation(uint iIndex) {
    double ret = CyneNix.AECRailingLowerProfile_GetNodeElevation__SWIG_1(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNodeElevation(uint iIndex, double dElevation) {
    CyneNix.AECRailingLowerProfile_SetNodeElevation(swigCPtr, iIndex, dElevation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native slope arrives as an integer and is cast to Slope. As with any C# enum cast, a value
  /// outside the named members is returned unchanged rather than rejected.
  /// </summary>
  public AECRailingLowerProfile.Slope GetNodeSlopeInfo(uint iIndex) {
    AECRailingLowerProfile.Slope ret = (AECRailingLowerProfile.Slope)CyneNix.AECRailingLowerProfile_GetNodeSlopeInfo(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is converted to its int value for the native call.
  /// </summary>
  public void SetNodeSlopeInfo(uint iIndex, AECRailingLowerProfile.Slope eSlope) {
    CyneNix.AECRailingLowerProfile_SetNodeSlopeInfo(swigCPtr, iIndex, (int)eSlope);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The base elevation is a single value for the whole profile, separate from the per-node
  /// elevations.
  /// </summary>
  public double GetBaseElevation() {
    double ret = CyneNix.AECRailingLowerProfile_GetBaseElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseElevation(double dElevation) {
    CyneNix.AECRailingLowerProfile_SetBaseElevation(swigCPtr, dElevation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike cast, this builds wrappers with odrxCreateObjectInternal without passing a type and
  /// then casts the result to AECGePolyline2d. A non-null result of another type would throw
  /// InvalidCastException. Ownership follows the same memory transaction rule as createObject.
  /// </summary>
  public AECGePolyline2d GetPolyline() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingLowerProfile_GetPolyline(swigCPtr);
    AECGePolyline2d ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECGePolyline2d)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECGePolyline2d)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECGePolyline2d)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and ownership pattern as GetPolyline, casting to AECRailingHeightInfo.
  /// </summary>
  public AECRailingHeightInfo GetHeightInfo() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECRailingLowerProfile_GetHeightInfo(swigCPtr);
    AECRailingHeightInfo ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECRailingHeightInfo)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = (AECRailingHeightInfo)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECRailingHeightInfo)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller-supplied Contour2D instead of returning a new object, so the caller keeps
  /// ownership of rElevations. The overloads with and without bBaluster call separate native entry
  /// points.
  /// </summary>
  public void GetElevations(Teigha.FacetModeler.Contour2D rElevations, bool bBaluster) {
    CyneNix.AECRailingLowerProfile_GetElevations__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rElevations), bBaluster);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetElevations(Teigha.FacetModeler.Contour2D rElevations) {
    CyneNix.AECRailingLowerProfile_GetElevations__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rElevations));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it can be called on a raw native pointer without first creating a wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECRailingLowerProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These numeric values cross to and from native code unchanged, so they must keep matching the
  /// native side. They are not a contiguous range.
  /// </summary>
  public enum Slope {
    eSlopeNone = 0,
    eSlopeMiddle = 4,
    eSlopeStart = 5,
    eSlopeEnd = 6,
    eSlopeObject = 28
  }

}

}
