/*
 * Wraps a native stair-turn object so managed code can read and change its turn type, left and
 * right offsets, indexed 2D points and center point, and can get its outline into a Contour2D.
 * Every member passes the handle in swigCPtr to a matching CyneNix call, then rethrows any
 * exception the native side left pending. Instances come from createObject or cast, which set
 * wrapper ownership from the current MemoryTransaction. Dispose deletes the native object only
 * when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;
using Teigha.FacetModeler;

public class AECStairTurn : AECStairComponent {
  /// <summary>
  /// Holds the pointer as this type sees it, which can differ from the upcast pointer given to the
  /// base constructor; every CyneNix call in this class passes this handle.
  /// </summary>
  internal new HandleRef swigCPtr;
  private new object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECStairTurn_SWIGUpcast, while swigCPtr keeps
  /// the unconverted one, so each level of the hierarchy reaches native code through the pointer of
  /// its own type; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairTurn(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairTurn_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle instead of an exception, so native code receives a null
  /// pointer.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairTurn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so that two threads disposing at once cannot both reach the delete.
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so any later pass through Dispose finds
        // it false and cannot free the same pointer twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECStairTurn(swigCPtr);
        }
        // Zeroing the handle makes a second Dispose skip this block; any other member called
        // afterwards passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECStairTurn cast(OdRxObject pObj) {
    // Ownership depends on whether a MemoryTransaction is open. With one, an owning wrapper is
    // registered with the transaction and the caller gets a second, non-owning wrapper over the
    // same pointer, so the returned object's Dispose does not delete the native one. With none,
    // the caller's wrapper owns it.
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairTurn_cast(OdRxObject.getCPtr(pObj));
    AECStairTurn obj = null;
    if (txn != null)
    {
      txn.AddObject(obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, true));
      obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, false);
    }
    else
    {
      obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, true);
    }
    // The pending-exception check runs after the wrapper is built, so a native failure reaches the
    // caller as a thrown exception, not as a returned object.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// desc gives the descriptor of this type itself, while isA asks the instance for its runtime
  /// class, which can be a derived one; both come back in non-owning wrappers.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairTurn_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECStairTurn_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whatever object native code finds for protocolClass comes back in a non-owning wrapper.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECStairTurn_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast: under an open MemoryTransaction the transaction
  /// holds the owning wrapper and the returned copy does not own the native object.
  /// </summary>
  public static AECStairTurn createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECStairTurn_createObject();
    AECStairTurn obj = null;
    if (txn != null)
    {
      txn.AddObject(obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, true));
      obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, false);
    }
    else
    {
      obj = (AECStairTurn)Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairTurn), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECStairTurn_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECStairTurn_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult with no check that it matches a
  /// named member.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECStairTurn_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECStairTurn_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Being a parameterless GetType, this is what a call on an AECStairTurn reference reaches,
  /// returning the turn type instead of the CLR type; cast to object first to get the latter.
  /// </summary>
  public StairTurnType GetType() {
    int ret = CyneNix.AECStairTurn_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (StairTurnType)ret;
  }

  /// <summary>
  /// The enum travels as its int value, and GetType casts the int back, so a value with no named
  /// StairTurnType member still round-trips as a plain number.
  /// </summary>
  public void SetType(StairTurnType eType) {
    CyneNix.AECStairTurn_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLeftOffset() {
    double ret = CyneNix.AECStairTurn_GetLeftOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLeftOffset(double dOffset) {
    CyneNix.AECStairTurn_SetLeftOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRightOffset() {
    double ret = CyneNix.AECStairTurn_GetRightOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRightOffset(double dOffset) {
    CyneNix.AECStairTurn_SetRightOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPointCount() {
    uint ret = CyneNix.AECStairTurn_GetPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check is made on iIndex here; it goes to the native call unchanged, as it does in
  /// SetPointByIndex.
  /// </summary>
  public OdGePoint2d GetPointByIndex(uint iIndex) {
    // The point wrapper is built with false as its second argument, the flag this class's own
    // constructor treats as ownership.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECStairTurn_GetPointByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointByIndex(uint iIndex, OdGePoint2d pt) {
    CyneNix.AECStairTurn_SetPointByIndex(swigCPtr, iIndex, OdGePoint2d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The one-, two- and three-point overloads each reach a separate native entry point, picked by
  /// argument count at compile time.
  /// </summary>
  public void SetPoints(OdGePoint2d pt1) {
    CyneNix.AECStairTurn_SetPoints__SWIG_0(swigCPtr, OdGePoint2d.getCPtr(pt1));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetPoints(OdGePoint2d pt1, OdGePoint2d pt2) {
    CyneNix.AECStairTurn_SetPoints__SWIG_1(swigCPtr, OdGePoint2d.getCPtr(pt1), OdGePoint2d.getCPtr(pt2));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetPoints(OdGePoint2d pt1, OdGePoint2d pt2, OdGePoint2d pt3) {
    CyneNix.AECStairTurn_SetPoints__SWIG_2(swigCPtr, OdGePoint2d.getCPtr(pt1), OdGePoint2d.getCPtr(pt2), OdGePoint2d.getCPtr(pt3));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGePoint2d GetCenterPoint() {
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECStairTurn_GetCenterPoint(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCenterPoint(OdGePoint2d ptPoint) {
    CyneNix.AECStairTurn_SetCenterPoint(swigCPtr, OdGePoint2d.getCPtr(ptPoint));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fills the caller's rContour instead of returning a new contour, so the caller creates the
  /// contour and keeps it.
  /// </summary>
  public override void GetContour(Contour2D rContour) {
    CyneNix.AECStairTurn_GetContour(swigCPtr, Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it can ask native code for the class name without a
  /// wrapper.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStairTurn_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
