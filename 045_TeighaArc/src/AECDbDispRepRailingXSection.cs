/*
 * Exposes a native AECDbDispRepRailingXSection object through a HandleRef, with factories, an RX
 * cast, class-descriptor lookups and DXF read and write routed through CyneNix entry points. Every
 * instance call hands swigCPtr to the native side and, except for vb_drawableType, then rethrows
 * any exception that SWIGPendingException has stored. Wrappers made by createObject or cast own
 * the native object only when no MemoryTransaction is current. Otherwise the transaction holds the
 * owning copy. Dispose releases the native object only through an owning wrapper, then clears the
 * handle and passes control to the base class.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///     This class provides cross-section representation of railing display and is implemented in the AecDbArcRailing class. 
///     It provides access to properties and other functionality not available with the associated entity.
///     Library: TA_SwigDbMgd
///     NameSpace: Teigha.Arc
/// </summary>
public class AECDbDispRepRailingXSection : AECDbDispRepRailing {
  /// <summary>
  /// This is the raw native pointer for this level; it stays valid until Dispose replaces it with a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast conversion is applied only to the pointer given to AECDbDispRepRailing, and the
  /// unconverted cPtr is stored here for this class's own CyneNix calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepRailingXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingXSection_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingXSection obj) {
    // A null argument yields IntPtr.Zero instead of an exception, so native functions can receive
    // a null object.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing swigCMemOwn before the delete means that even a repeated or overlapping
          // Dispose will not call delete_AECDbDispRepRailingXSection a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingXSection(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
        // wrapper also stops pointing at native memory once disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRailingXSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingXSection ret = null;
    // Inside a transaction, the registered wrapper owns the pointer and the returned wrapper does
    // not, so the two must not be mixed up when lifetime matters.
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, true));
    ret = (AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, false);
    }
    else
    {
      // With no transaction, the only wrapper created is returned with ownership, and the caller's
      // Dispose deletes the native object.
      ret = (AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, true);
    }
    // The pending native error is raised only after the wrappers already exist, including the one
    // registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///     Returns the RXClass object that can be used to determine the class hierarchy of this object. Calling this method is equivalent 
  ///     to invoking the classDesc() method.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class is turned into a pointer with OdRxClass.getCPtr, so a null protocolClass
    // reaches the native queryX as a zero pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRailingXSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingXSection_createObject();
    AECDbDispRepRailingXSection ret = null;
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, true));
    ret = (AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRailingXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingXSection), pRet, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///     Returns the DisplayRepFramework type of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRailingXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRailingXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///     Reads .dxf file data of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  ///     Arguments:
  ///     arg0: Teigha.TD.OdDbDxfFiler &pFiler;
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result from the native reader is cast to OdResult as it is, without checking it
    // against the enum's named values.
    int ret = CyneNix.AECDbDispRepRailingXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  ///     Writes .dxf file data of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  ///     Arguments:
  ///     arg0: Teigha.TD.OdDbDxfFiler &pFiler;
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRailingXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Working from a raw IntPtr lets this static helper name the native class behind a pointer
    // before any wrapper is built for it.
    string ret = CyneNix.AECDbDispRepRailingXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method hides a base member with the new modifier and only returns what drawableType
  /// reports.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}

}
