/*
 * Wraps a native wall cut-line object for .NET: each instance holds a handle to the native object
 * and forwards every call through CyneNix, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast, and who owns them depends on whether a
 * MemoryTransaction is current. Dispose releases the native object only when this wrapper owns it.
 * The cut line carries a side and a set of anchors, read by index through GetAnchor or as a whole
 * through GetAnchors. Per-anchor offsets and the raw contour are computed natively, with or
 * without wall length and height arguments.
 */
namespace Teigha.Arc {
  using System;
using System.Runtime.InteropServices;

public class AECWallCutLine : AECImpObj {
  /// <summary>
  /// Handle to this type's own native pointer. The base constructor gets the upcast pointer
  /// instead, so the two handles need not hold the same address.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCutLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCutLine_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable for the length of each interop call, so the garbage
    // collector cannot finalize it while native code still uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCutLine obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing with a managed null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make a second Dispose
  /// a no-op at this level. base.Dispose still runs every time, whether or not this level held a
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallCutLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Crosses the native boundary as a plain int, 0 for eTop and 1 for eBottom.
  /// </summary>
  public enum Side {
    eTop,
    eBottom
  }

  /// <summary>
  /// Vertical members fit in the low four bits (0 to 4), and horizontal members are multiples of 16
  /// (16 to 96). A sum such as eVertPrevPoint + eHorzWallEnd = 2 + 32 = 34 therefore keeps both
  /// parts recoverable: 34 &amp; 15 = 2 and 34 &amp; 0xF0 = 32. Both defaults are 0, so the two
  /// cannot be told apart by value.
  /// </summary>
  public enum CutlineAnchorFlags {
    eVertDefault = (0),
    eVertBaseLine = (1),
    eVertPrevPoint = (2),
    eVertNextPoint = (3),
    eVertBaseHeight = (4),
    eHorzDefault = (0),
    eHorzWallStart = (16),
    eHorzWallEnd = (32),
    eHorzWallMidPoint = (48),
    eHorzPrevPoint = (64),
    eHorzNextPoint = (80),
    eHorzMidOfNeighbours = (96)
  }

  /// <summary>
  /// With a current transaction, the transaction receives an owning wrapper and the caller gets a
  /// second, non-owning wrapper over the same pointer. Disposing the returned object then does not
  /// delete the native object. Without a transaction, the caller's wrapper owns it.
  /// </summary>
  new public static AECWallCutLine cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLine_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallCutLine ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, true) as AECWallCutLine);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, false) as AECWallCutLine;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, true) as AECWallCutLine;
    }
// The pending-exception check comes after the wrappers are built, so with a transaction the owning
// wrapper is already registered when the exception is thrown.
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  new public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created non-owning, so disposing it never deletes the shared
    // native class object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCutLine_desc(), false) as Teigha.Core.OdRxClass;
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of the native object, which may be more derived than
    // AECWallCutLine. The wrapper is non-owning, as in desc.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCutLine_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The generic factory picks the wrapper type from the native object, and the result is
    // non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCutLine_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction-dependent ownership split as cast, for a freshly created native
  /// object.
  /// </summary>
  new public static AECWallCutLine createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLine_createObject();
    AECWallCutLine ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, true) as AECWallCutLine);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, false) as AECWallCutLine;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLine), ptr, true) as AECWallCutLine;
    }
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallCutLine_GetAECType(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallCutLine_referenceModule(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
    
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchecked, so a code with no
    // named member still converts.
    int ret = CyneNix.AECWallCutLine_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCutLine_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Arc.AECWallCutLine.Side GetSide() {
    // The native int is cast straight to Side, so a value other than 0 or 1 comes back as an
    // unnamed Side without an error.
    Teigha.Arc.AECWallCutLine.Side ret = (Teigha.Arc.AECWallCutLine.Side)CyneNix.AECWallCutLine_GetSide(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSide(Teigha.Arc.AECWallCutLine.Side eSide) {
    CyneNix.AECWallCutLine_SetSide(swigCPtr, (int)eSide);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetAnchorCount() {
    // The native count of anchors. The index-taking methods below use uint, so a negative index
    // cannot be passed from C#.
    uint ret = CyneNix.AECWallCutLine_GetAnchorCount(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Arc.AECWallCutLineAnchor GetAnchor(uint iIndex) {
    // Uses the untyped factory, then an "as" cast, so if the native object at that index is not an
    // AECWallCutLineAnchor the caller gets null. Ownership follows the transaction rule used in
    // cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLine_GetAnchor(swigCPtr, iIndex);
    AECWallCutLineAnchor ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECWallCutLineAnchor);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECWallCutLineAnchor;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECWallCutLineAnchor;
    }
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Arc.AECImpArray GetAnchors() {
    // The whole anchor collection, wrapped as AECImpArray with the same transaction-dependent
    // ownership. If the native object is not an AECImpArray, the "as" cast yields null.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLine_GetAnchors(swigCPtr);
    AECImpArray ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECImpArray);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECImpArray;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECImpArray;
    }
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHorizontalOffset(uint iIndex, double dWallLength) {
    // The offset for the anchor at iIndex is computed natively using the given wall length.
    double ret = CyneNix.AECWallCutLine_GetHorizontalOffset__SWIG_0(swigCPtr, iIndex, dWallLength);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHorizontalOffset(uint iIndex) {
    // Calls a separate native entry point that takes only the index; which length it relies on is
    // decided natively.
    double ret = CyneNix.AECWallCutLine_GetHorizontalOffset__SWIG_1(swigCPtr, iIndex);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVerticalOffset(uint iIndex, double dBaseHeight) {
    // Like GetHorizontalOffset, but the vertical value is computed natively from the supplied base
    // height.
    double ret = CyneNix.AECWallCutLine_GetVerticalOffset__SWIG_0(swigCPtr, iIndex, dBaseHeight);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetVerticalOffset(uint iIndex) {
    double ret = CyneNix.AECWallCutLine_GetVerticalOffset__SWIG_1(swigCPtr, iIndex);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.AECWallCutLine_Reverse(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns nothing, so the result can come back only through the native object behind cCutLine's
  /// handle. The caller must therefore supply an existing Contour2D.
  /// </summary>
  public void GetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine, double dWallLength, double dWallHeight) {
    CyneNix.AECWallCutLine_GetRawCutLine__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), dWallLength, dWallHeight);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three overloads map to three distinct native entry points, dropping dWallHeight and then
  /// dWallLength.
  /// </summary>
  public void GetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine, double dWallLength) {
    CyneNix.AECWallCutLine_GetRawCutLine__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), dWallLength);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void GetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine) {
    CyneNix.AECWallCutLine_GetRawCutLine__SWIG_2(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The contour is handed over by handle and read natively, with optional wall length and height,
  /// again as three separate native overloads.
  /// </summary>
  public void SetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine, double dWallLength, double dWallHeight) {
    CyneNix.AECWallCutLine_SetRawCutLine__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), dWallLength, dWallHeight);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine, double dWallLength) {
    CyneNix.AECWallCutLine_SetRawCutLine__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine), dWallLength);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRawCutLine(Teigha.FacetModeler.Contour2D cCutLine) {
    CyneNix.AECWallCutLine_SetRawCutLine__SWIG_2(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(cCutLine));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can name a native object's class before any wrapper for
  /// it exists.
  /// </summary>
  new protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallCutLine_getRealClassName(ptr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
