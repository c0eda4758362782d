/*
 * Wraps two native display-theme objects, a cell format and a component base, as managed classes
 * that keep a native pointer and forward each member to a CyneNix call. Every forwarding method
 * makes its native call, then checks CyneNix.SWIGPendingException and rethrows any error recorded
 * there before returning. Methods that return new native objects decide ownership from the current
 * MemoryManager transaction. Inside a transaction, an owning wrapper is handed to the transaction
 * and the caller gets a non-owning one. Outside a transaction, the caller's wrapper owns the
 * pointer. Dispose deletes the native object only when the wrapper owns it.
 */
namespace Teigha.Arc {
	
using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Cell format of a display theme: height, gap, text style, rotation, symbol and title, each read
/// and written directly on the native object with no managed-side copy or validation.
/// </summary>
public class AECDisplayThemeCellFormat : AECImpObj {
  /// <summary>
  /// Pointer at this class's level of the hierarchy; the base constructor receives the upcast
  /// pointer instead, so both views of one native object are kept. Dispose resets it to a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; pass false for a pointer whose
  /// lifetime is managed elsewhere.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDisplayThemeCellFormat(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDisplayThemeCellFormat_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call receives a null pointer instead of this
  /// line throwing NullReferenceException.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDisplayThemeCellFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The owned flag is cleared before the native delete, so a repeated Dispose cannot delete twice.
  /// The handle is then zeroed, so later calls skip the native part, but base.Dispose still runs on
  /// every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDisplayThemeCellFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type through the native cast; ownership of the result follows
  /// the memory-transaction rule described at the top.
  /// </summary>
  static public AECDisplayThemeCellFormat cast(OdRxObject pObj) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeCellFormat_cast(OdRxObject.getCPtr(pObj));
    AECDisplayThemeCellFormat ret = null;
    if( memTr!= null )
    {
      // Two wrappers share pointer v: the one built with true goes to the transaction, and the
      // returned one is built with false, so disposing the caller's copy never deletes the native
      // object.
      memTr.AddObject((AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, true));
      ret = (AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, false);
    }
    else
      ret = (AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, true);
    // Checked only after the wrapper exists; if the native call recorded an error, the exception
    // replaces the return value, even though a wrapper may already be in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public OdRxClass desc() {
    // Built non-owning, so disposing the returned descriptor never deletes the native class
    // object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDisplayThemeCellFormat_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDisplayThemeCellFormat_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike cast and desc, no target type is passed to the helper; the result is non-owning.
  /// </summary>
  virtual public OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDisplayThemeCellFormat_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, applied to a newly created native instance.
  /// </summary>
  static public AECDisplayThemeCellFormat createObject() {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeCellFormat_createObject();
    AECDisplayThemeCellFormat ret = null;
    if( memTr!= null )
    {
      memTr.AddObject((AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, true));
      ret = (AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, false);
    }
    else
      ret = (AECDisplayThemeCellFormat)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeCellFormat), v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public ushort GetAECType() {
    ushort ret = CyneNix.AECDisplayThemeCellFormat_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDisplayThemeCellFormat_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as int and is cast to OdResult without any range check.
  /// </summary>
  virtual public OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDisplayThemeCellFormat_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  virtual public void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDisplayThemeCellFormat_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECDisplayThemeCellFormat_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value goes to the native side unchanged; no range is enforced here.
  /// </summary>
  public void SetHeight(double dHeight) {
    CyneNix.AECDisplayThemeCellFormat_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGap() {
    double ret = CyneNix.AECDisplayThemeCellFormat_GetGap(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGap(double dGap) {
    CyneNix.AECDisplayThemeCellFormat_SetGap(swigCPtr, dGap);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The object id follows the same transaction rule: an owning copy goes to the transaction and a
  /// non-owning copy goes to the caller; with no transaction the caller's copy owns it.
  /// </summary>
  public OdDbObjectId GetTextStyle() {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeCellFormat_GetTextStyle(swigCPtr);
    OdDbObjectId ret = null;
    if( memTr!= null )
    {
      memTr.AddObject(new OdDbObjectId(v, true));
      ret = new OdDbObjectId(v, false);
    }
    else
      ret = new OdDbObjectId(v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextStyle(OdDbObjectId idStyle) {
    CyneNix.AECDisplayThemeCellFormat_SetTextStyle(swigCPtr, OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Rotation GetRotation() {
    // C# allows casting any int to an enum, so a native value other than 0 or 1 arrives here
    // without error; a switch over the result needs a default case.
    Rotation ret = (Rotation)CyneNix.AECDisplayThemeCellFormat_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(Rotation rotation) {
    // The enum is sent as its underlying int, so only the numeric values in Rotation matter to the
    // native side.
    CyneNix.AECDisplayThemeCellFormat_SetRotation(swigCPtr, (int)rotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Symbol GetSymbol() {
    Symbol ret = (Symbol)CyneNix.AECDisplayThemeCellFormat_GetSymbol(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is sent as its underlying int; an undefined Symbol value is passed through without a
  /// managed-side check.
  /// </summary>
  public void SetSymbol(Symbol eSymbol) {
    CyneNix.AECDisplayThemeCellFormat_SetSymbol(swigCPtr, (int)eSymbol);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetTitle() {
    string ret = CyneNix.AECDisplayThemeCellFormat_GetTitle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTitle(string strTitle) {
    CyneNix.AECDisplayThemeCellFormat_SetTitle(swigCPtr, strTitle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These numbers are the ints exchanged by GetRotation and SetRotation, so renumbering them would
  /// change what is stored natively.
  /// </summary>
  public enum Rotation {
    eHorizontal = 0,
    eVertical = 1
  }

  /// <summary>
  /// These numbers are the ints exchanged by GetSymbol and SetSymbol, so renumbering them would
  /// change what is stored natively.
  /// </summary>
  public enum Symbol {
    eSquare = 0,
    eCircle = 1
  }

  /// <summary>
  /// Static and takes a raw pointer, so no wrapper instance is needed to ask for the native class
  /// name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDisplayThemeCellFormat_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Display-theme component holding a name, a hatch display component and a rule. It uses the same
/// pointer, disposal and transaction-ownership handling as the cell format.
/// </summary>
public class AECDisplayThemeComponentBase : AECImpObj {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDisplayThemeComponentBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDisplayThemeComponentBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDisplayThemeComponentBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same rules as the cell format's Dispose: delete only when owned, clear the flag first, zero
  /// the handle, and always call base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDisplayThemeComponentBase(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native cast of any OdRxObject to this type, with the same two-wrapper ownership split as the
  /// cell format's cast.
  /// </summary>
  static public AECDisplayThemeComponentBase cast(OdRxObject pObj) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeComponentBase_cast(OdRxObject.getCPtr(pObj));
    AECDisplayThemeComponentBase ret = null;
    if( memTr!= null )
    {
      memTr.AddObject((AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, true));
      ret = (AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, false);
    }
    else
      ret = (AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  static public OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDisplayThemeComponentBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDisplayThemeComponentBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As in the cell format, the helper gets no target type here and the returned object is not
  /// owning.
  /// </summary>
  virtual public OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDisplayThemeComponentBase_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance; inside a transaction the transaction holds the owning
  /// wrapper.
  /// </summary>
  static public AECDisplayThemeComponentBase createObject() {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeComponentBase_createObject();
    AECDisplayThemeComponentBase ret = null;
    if( memTr!= null )
    {
      memTr.AddObject((AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, true));
      ret = (AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, false);
    }
    else
      ret = (AECDisplayThemeComponentBase)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDisplayThemeComponentBase), v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public ushort GetAECType() {
    ushort ret = CyneNix.AECDisplayThemeComponentBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDisplayThemeComponentBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  virtual public OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDisplayThemeComponentBase_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  virtual public void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDisplayThemeComponentBase_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECDisplayThemeComponentBase_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDisplayThemeComponentBase_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The helper is called without a type, and each result is hard-cast. If the wrapper built for v
  /// is not an AECDispCompHatch, InvalidCastException is thrown, first on the transaction copy when
  /// a transaction exists.
  /// </summary>
  public AECDispCompHatch GetDisplayComponent() {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeComponentBase_GetDisplayComponent(swigCPtr);
    AECDispCompHatch ret = null;
    if( memTr!= null )
    {
      // The owning copy goes to the transaction; the next line gives the caller a non-owning copy
      // of the same pointer.
      memTr.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(v, true));
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(v, false);
    }
    else
      ret = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetDisplayComponent, with a hard cast to AECDisplayThemeRuleBase and ownership
  /// decided by the current transaction.
  /// </summary>
  public AECDisplayThemeRuleBase GetRule() {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr v = CyneNix.AECDisplayThemeComponentBase_GetRule(swigCPtr);
    AECDisplayThemeRuleBase ret = null;
    if( memTr!= null )
    {
      memTr.AddObject((AECDisplayThemeRuleBase)Helpers.odrxCreateObjectInternal(v, true));
      ret = (AECDisplayThemeRuleBase)Helpers.odrxCreateObjectInternal(v, false);
    }
    else
      ret = (AECDisplayThemeRuleBase)Helpers.odrxCreateObjectInternal(v, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rule becomes a zero handle through getCPtr, so the native side receives a null pointer.
  /// This call leaves arg0's own ownership flag unchanged.
  /// </summary>
  public void SetRule(AECDisplayThemeRuleBase arg0) {
    CyneNix.AECDisplayThemeComponentBase_SetRule(swigCPtr, AECDisplayThemeRuleBase.getCPtr(arg0));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup on a raw pointer, mirroring the cell format's getRealClassName.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDisplayThemeComponentBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
