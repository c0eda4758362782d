/*
 * Wraps a native AECDbDispRepMassElemSchem object in a managed class and serves as the base of
 * AECDbDispRepMassElemRcp. Each member forwards its own stored pointer to a CyneNix function and
 * wraps the result. createObject and cast look up the current memory transaction: if there is one,
 * it receives an owning wrapper and the caller a non-owning one. Every native call is followed by
 * a check that rethrows any pending native exception. Dispose deletes the native object only while
 * the inherited ownership flag is set, then continues to the base class.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepMassElemSchem : AECDbDispRepMassElem {
  /// <summary>
  /// Pointer as seen at this class level. It is passed to every CyneNix call here and set to zero
  /// on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMassElemSchem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemSchem_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemSchem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before the delete, so repeated or chained Dispose calls, such as from the
  /// Rcp subclass after its own delete, find it false and skip deleting. The handle is then zeroed
  /// and the base Dispose runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemSchem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// An active memory transaction gets an owning wrapper, while the caller gets a second,
  /// non-owning wrapper over the same pointer. Without a transaction, the caller's wrapper owns the
  /// native object.
  /// </summary>
  public static new AECDbDispRepMassElemSchem cast(OdRxObject pObj) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemSchem_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemSchem ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, true);
    }
    // Rethrows any failure the native cast recorded, once the wrapper is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // Returns the static class descriptor, wrapped without ownership, so disposing it never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemSchem_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Asks the native instance for its actual class. For an Rcp object this differs from desc.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemSchem_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The returned object is not owned by its wrapper, so disposing it has no native effect.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemSchem_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The transaction check mirrors cast and decides who deletes the new native object.
  /// </summary>
  public static AECDbDispRepMassElemSchem createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemSchem_createObject();
    AECDbDispRepMassElemSchem ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemSchem)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemSchem), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassElemSchem_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMassElemSchem_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // getCPtr turns a null filer into a zero pointer. The native integer result is cast to
    // OdResult unchanged.
    OdResult ret = (OdResult)CyneNix.AECDbDispRepMassElemSchem_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemSchem_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can be called before a wrapper is created.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassElemSchem_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

            }
    /// <summary>
    /// Forwards to the inherited drawableType. Being virtual, it lets derived classes such as the
    /// Rcp class override the result.
    /// </summary>
    public virtual Core.OdGiDrawable.DrawableType vb_drawableType()
    {
        return drawableType();
    }
}

}
