/*
 * Wraps native schedule objects so managed code can use them. Each class keeps a HandleRef to its
 * own native pointer, and passes the pointer from its upcast call to the base class. It forwards
 * its operations to CyneNix entry points and, after each operation call, throws any exception the
 * native side left pending. Whether Dispose releases the native object depends on the ownership
 * flag given at construction. Methods that return objects check the current memory transaction:
 * when one exists, an owning wrapper is handed to it and the caller gets a non-owning wrapper;
 * otherwise the caller's wrapper owns the pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Module wrapper whose only operations are initApp and uninitApp, each a direct forward to the
/// native side.
/// </summary>
public class AECScheduleData : AECModule {
  /// <summary>
  /// Hides the base field so this class makes its calls with the pointer it was constructed with,
  /// while the base class keeps the pointer returned by the upcast call.
  /// </summary>
  private new HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleData obj) {
    // A null wrapper maps to a zero handle, so callers can pass null and the native side receives
    // a null pointer instead of the call throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. Zeroing the handle makes a second Dispose skip this block,
  /// and base.Dispose still runs on every call so the base pointer is handled there.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override void initApp() {
    CyneNix.AECScheduleData_initApp(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary, so this check after the
    // call returns is what turns them into a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void uninitApp() {
    CyneNix.AECScheduleData_uninitApp(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Schedule database wrapper, created over an existing OdDbDatabase and set up through Init.
/// </summary>
public class AECScheduleDatabase : AECBaseDatabase {
  private new HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleDatabase(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The flag is cleared before the delete call, so a repeated Dispose cannot delete the
          // same native object twice.
          CyneNix.delete_AECScheduleDatabase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a native schedule database for dDb and passes true for ownership. For example, new
  /// AECScheduleDatabase(db) followed by Dispose reaches delete_AECScheduleDatabase. A null dDb is
  /// sent as a zero handle through getCPtr.
  /// </summary>
  public AECScheduleDatabase(Teigha.TD.OdDbDatabase dDb) : this(CyneNix.new_AECScheduleDatabase(Teigha.TD.OdDbDatabase.getCPtr(dDb)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init() {
    // Forwards to the native Init. Nothing here records whether it has already run, so repeated
    // calls are not prevented on this side.
    CyneNix.AECScheduleDatabase_Init(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

/// <summary>
/// Formatting record for schedule table cells: text style, justification, text height and gap,
/// fixed cell width, orientation and matrix symbol settings, each exposed as a get/set pair.
/// </summary>
public class AECScheduleTableCellFormat : AECImpObj {
  private new HandleRef swigCPtr;

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleTableCellFormat(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableCellFormat_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleTableCellFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECScheduleTableCellFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast, then wraps the result using
  /// the transaction rule.
  /// </summary>
  public static AECScheduleTableCellFormat cast(Teigha.Core.OdRxObject pObj) {
    AECScheduleTableCellFormat ret = null;

    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      // Within a transaction, the wrapper that owns the pointer goes to the transaction, and the
      // wrapper returned to the caller is built with false. Disposing the returned object
      // therefore leaves release to the transaction.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true));
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, false);
    } else {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      // With no transaction, the caller's wrapper is built with true and owns the pointer, so the
      // caller is responsible for disposing it.
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false, so disposing the returned OdRxClass does not
    // release it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECScheduleTableCellFormat_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECScheduleTableCellFormat_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the typed calls, this wraps the result without naming a type and never takes
    // ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableCellFormat_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native cell format and applies the same transaction split as cast. For example,
  /// inside a transaction two wrappers share one pointer, and only the one held by the transaction
  /// owns it.
  /// </summary>
  public static AECScheduleTableCellFormat createObject() {
    AECScheduleTableCellFormat ret = null;

    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_createObject();
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true));
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, false);
    } else {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_createObject();
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    // Returns the native type code unchanged as a ushort.
    ushort ret = CyneNix.AECScheduleTableCellFormat_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECScheduleTableCellFormat_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native integer is cast to OdResult and returned as a status. Only a pending exception is
    // thrown, so callers must check the result themselves.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECScheduleTableCellFormat_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer. A null filer is passed as a zero handle.
    CyneNix.AECScheduleTableCellFormat_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Members are numbered by position, eBaseline = 0 through eBottomRight = 9, and these integers
  /// are what cross to the native side, so reordering members changes the values sent.
  /// </summary>
  public enum Justification {
    eBaseline,
    eTopLeft,
    eTopCenter,
    eTopRight,
    eMiddleLeft,
    eMiddleCenter,
    eMiddleRight,
    eBottomLeft,
    eBottomCenter,
    eBottomRight
  }

  /// <summary>
  /// Positional values eCheck = 0, eDot = 1, eCross = 2 and eSlash = 3 are sent as integers by
  /// SetMatrixSymbol.
  /// </summary>
  public enum MatrixSymbol {
    eCheck,
    eDot,
    eCross,
    eSlash
  }

  /// <summary>
  /// eHorizontal = 0 and eVertical = 1 are passed as integers by SetOrientation.
  /// </summary>
  public enum Orientation {
    eHorizontal,
    eVertical
  }

  /// <summary>
  /// Builds OdDbObjectId wrappers directly rather than through the object factory, but follows the
  /// same rule: the transaction gets the owning copy when one exists.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetTextStyle() {
    Teigha.TD.OdDbObjectId ret = null;

    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_GetTextStyle(swigCPtr);
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new global::Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_GetTextStyle(swigCPtr);
      ret = new global::Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextStyle(Teigha.TD.OdDbObjectId idTextStyle) {
    // A null id becomes a zero handle through getCPtr.
    CyneNix.AECScheduleTableCellFormat_SetTextStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idTextStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public global::Teigha.Arc.AECScheduleTableCellFormat.Justification GetJustification() {
    // The C# cast does not validate, so a native value outside 0 to 9 yields a Justification value
    // with no named member instead of an error.
    global::Teigha.Arc.AECScheduleTableCellFormat.Justification ret = (global::Teigha.Arc.AECScheduleTableCellFormat.Justification)CyneNix.AECScheduleTableCellFormat_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(global::Teigha.Arc.AECScheduleTableCellFormat.Justification eJustification) {
    // The enum is sent as its integer, for example eMiddleCenter is sent as 5.
    CyneNix.AECScheduleTableCellFormat_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTextHeight() {
    double ret = CyneNix.AECScheduleTableCellFormat_GetTextHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextHeight(double dTextHeight) {
    // No range check is done here; any double, including zero or negative, is passed straight
    // through.
    CyneNix.AECScheduleTableCellFormat_SetTextHeight(swigCPtr, dTextHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetTextGap() {
    double ret = CyneNix.AECScheduleTableCellFormat_GetTextGap(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextGap(double dTextGap) {
    // Passed through unchanged, like the other double setters, with no validation on this side.
    CyneNix.AECScheduleTableCellFormat_SetTextGap(swigCPtr, dTextGap);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFixedCellWidth() {
    double ret = CyneNix.AECScheduleTableCellFormat_GetFixedCellWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFixedCellWidth(double dFixedCellWidth) {
    // Passed through unchanged with no validation on this side.
    CyneNix.AECScheduleTableCellFormat_SetFixedCellWidth(swigCPtr, dFixedCellWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public global::Teigha.Arc.AECScheduleTableCellFormat.Orientation GetOrientation() {
    global::Teigha.Arc.AECScheduleTableCellFormat.Orientation ret = (global::Teigha.Arc.AECScheduleTableCellFormat.Orientation)CyneNix.AECScheduleTableCellFormat_GetOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrientation(global::Teigha.Arc.AECScheduleTableCellFormat.Orientation eOrientation) {
    // Sent as 0 or 1; Orientation values outside the enum are still cast and passed.
    CyneNix.AECScheduleTableCellFormat_SetOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public global::Teigha.Arc.AECScheduleTableCellFormat.MatrixSymbol GetMatrixSymbol() {
    global::Teigha.Arc.AECScheduleTableCellFormat.MatrixSymbol ret = (global::Teigha.Arc.AECScheduleTableCellFormat.MatrixSymbol)CyneNix.AECScheduleTableCellFormat_GetMatrixSymbol(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrixSymbol(global::Teigha.Arc.AECScheduleTableCellFormat.MatrixSymbol eMatrixSymbol) {
    CyneNix.AECScheduleTableCellFormat_SetMatrixSymbol(swigCPtr, (int)eMatrixSymbol);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseMatrixSymbolForTrueFalse() {
    // Read together with GetMatrixSymbol, which holds the symbol kind this flag refers to.
    bool ret = CyneNix.AECScheduleTableCellFormat_IsUseMatrixSymbolForTrueFalse(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseMatrixSymbolForTrueFalse(bool bUseForTrueFalse) {
    // Stores the flag only; the symbol kind is set separately through SetMatrixSymbol.
    CyneNix.AECScheduleTableCellFormat_SetIsUseMatrixSymbolForTrueFalse(swigCPtr, bUseForTrueFalse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Combines this format with the given override through the native call and returns a separate
  /// wrapper, owned by the caller or the transaction under the usual rule. A null override is sent
  /// as a zero handle.
  /// </summary>
  public AECScheduleTableCellFormat GetOverridden(AECScheduleTableCellFormatOverride pCellFormatOverride) {
    AECScheduleTableCellFormat ret = null;

    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_GetOverridden(swigCPtr, AECScheduleTableCellFormatOverride.getCPtr(pCellFormatOverride));
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true));
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, false);
    } else {
      global::System.IntPtr cPtr = CyneNix.AECScheduleTableCellFormat_GetOverridden(swigCPtr, AECScheduleTableCellFormatOverride.getCPtr(pCellFormatOverride));
      ret = (AECScheduleTableCellFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECScheduleTableCellFormat), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base version and works on a raw pointer without an instance, so it can return the
  /// native class name for any pointer passed in.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECScheduleTableCellFormat_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
