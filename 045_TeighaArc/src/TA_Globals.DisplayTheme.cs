/*
 * Wraps two native objects, a display theme and its display theme style, as managed classes whose
 * methods forward each call through a CyneNix entry point. After every native call, a pending
 * exception recorded by the native side is rethrown in managed code. Each wrapper keeps its own
 * HandleRef to the native pointer and passes the upcast pointer to its base class. Dispose deletes
 * the native object only when the wrapper owns it. Methods that return new objects choose
 * ownership by whether a MemoryManager transaction is current: the transaction gets an owning
 * wrapper and the caller gets a non-owning one; with no transaction, the caller's wrapper owns the
 * object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpDisplayTheme : AECImpGeo {
  /// <summary>
  /// Native pointer for this class's view of the object, paired with this wrapper so the wrapper
  /// stays reachable while a native call uses it; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so a Dispose on a user thread and one from the finalizer cannot both delete
  /// the native object.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer after AECImpDisplayTheme_SWIGUpcast, while this class
  /// keeps the pointer as given; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpDisplayTheme(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpDisplayTheme_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of failing
  /// with a NullReferenceException here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpDisplayTheme obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets an owning wrapper that was never disposed still free its native object once it is
  /// collected.
  /// </summary>
  ~AECImpDisplayTheme() {
    Dispose();
  }

  public override void Dispose() {
    // Nothing is deleted once the handle is zero, so repeated Dispose calls only reach the base
    // Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
       // The lock is taken only when ownership looked set; the same test is repeated inside
       // because another thread may have deleted the object in between.
       lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Ownership is cleared before the delete call, so any Dispose that follows sees nothing
          // left to release.
          swigCMemOwn = false;
          CyneNix.delete_AECImpDisplayTheme(swigCPtr);
        }
      }
        // Clears ownership on the path where the inner test failed too, keeping the flag
        // consistent with the zeroed handle set next.
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Runs on every path, after the native object has been dealt with, and base.Dispose is always
    // chained so the base class can release its own view.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type through the native cast. For example, with a
  /// transaction open, two wrappers are made for one pointer; with none, a single owning wrapper is
  /// returned.
  /// </summary>
  public static AECImpDisplayTheme cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayTheme_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpDisplayTheme ret = null;
    if (memoryTransaction != null)
    {
      // The owning wrapper goes to the transaction and the returned wrapper is non-owning, so
      // disposing the returned object does not delete the native one under the transaction.
      memoryTransaction.AddObject((AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The check comes after wrapping, so on a native error the wrapper may already have been added
    // to the transaction before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor for this type, independent of any instance, wrapped without ownership and
  /// without transaction handling.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayTheme_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class of this particular instance, which may differ from desc() when the native object
  /// is of a derived class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayTheme_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and returned as a plain OdRxObject, so callers must
  /// cast it to the protocol type they asked for.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayTheme_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and wraps it with the same transaction-dependent ownership as
  /// cast.
  /// </summary>
  public static AECImpDisplayTheme createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayTheme_createObject();
    AECImpDisplayTheme ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpDisplayTheme)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpDisplayTheme_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Produces no value, so the pending-exception check is the only way a native failure reaches the
  /// caller.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECImpDisplayTheme_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is converted to OdResult by a cast; a null filer reaches native code as a
  /// zero pointer through getCPtr.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDisplayTheme_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports no status, so a failure appears only as a thrown pending exception.
  /// </summary>
  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpDisplayTheme_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as dwgInFieldsEx, but reads through the DXF filer type.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDisplayTheme_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpDisplayTheme_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id wrapper is created with ownership set to true, so it owns the native id value
  /// it holds.
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpDisplayTheme_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id is passed by its native pointer, not copied into a managed value.
  /// </summary>
  public override void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpDisplayTheme_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetScale() {
    double ret = CyneNix.AECImpDisplayTheme_GetScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The scale is passed unchanged; any range checking happens on the native side.
  /// </summary>
  public void SetScale(double dScale) {
    CyneNix.AECImpDisplayTheme_SetScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The point is passed by its native pointer rather than by value, so the location can be written
  /// into the caller's point; the returned bool is whatever the native call reports.
  /// </summary>
  public override bool GetLocation(Teigha.Core.OdGePoint3d pt) {
    bool ret = CyneNix.AECImpDisplayTheme_GetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SubClose() {
    CyneNix.AECImpDisplayTheme_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, unlike GetScale, so a managed subclass can override how the real width is obtained.
  /// </summary>
  public virtual double GetRealWidth() {
    double ret = CyneNix.AECImpDisplayTheme_GetRealWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double GetRealHeight() {
    double ret = CyneNix.AECImpDisplayTheme_GetRealHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a three-axis scale, whereas SetScale takes a single double; the native status comes back
  /// as OdResult.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDisplayTheme_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Style counterpart of the theme wrapper, with the same pointer, ownership, disposal and exception
/// pattern, built on AECImpDictRecord.
/// </summary>
public class AECImpDisplayThemeStyle : AECImpDictRecord {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpDisplayThemeStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpDisplayThemeStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the pointer as passed, while the base receives the result of
    // AECImpDisplayThemeStyle_SWIGUpcast.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpDisplayThemeStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpDisplayThemeStyle() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
       // The same double-checked delete as in the theme wrapper: the test is repeated under the
       // lock and ownership is cleared before the delete call.
       lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpDisplayThemeStyle(swigCPtr);
        }
      }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Same transaction-dependent wrapping as the theme cast, applied to the style type.
  /// </summary>
  public static AECImpDisplayThemeStyle cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayThemeStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpDisplayThemeStyle ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayThemeStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayThemeStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpDisplayThemeStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpDisplayThemeStyle createObject() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayThemeStyle_createObject();
    AECImpDisplayThemeStyle ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpDisplayThemeStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpDisplayThemeStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDisplayThemeStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpDisplayThemeStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpDisplayThemeStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpDisplayThemeStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native component count as a uint.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECImpDisplayThemeStyle_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every call builds new wrappers for the returned pointer, so two calls with the same index give
  /// distinct managed objects; under a transaction, the returned one does not own the native
  /// component.
  /// </summary>
  public AECDisplayThemeComponentBase GetComponentByIndex(uint iIndex) {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayThemeStyle_GetComponentByIndex(swigCPtr, iIndex);
    AECDisplayThemeComponentBase ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all components as one AECImpArray wrapper, with the transaction deciding ownership as
  /// in the other factory methods.
  /// </summary>
  public AECImpArray GetComponents() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayThemeStyle_GetComponents(swigCPtr);
    AECImpArray ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cell format object is wrapped the same way, so without a transaction the caller's wrapper
  /// owns it and deletes it on Dispose.
  /// </summary>
  public AECDisplayThemeCellFormat GetCellFormat() {
    global::Teigha.Core.MemoryTransaction memoryTransaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpDisplayThemeStyle_GetCellFormat(swigCPtr);
    AECDisplayThemeCellFormat ret = null;
    if (memoryTransaction != null)
    {
      memoryTransaction.AddObject((AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
