/*
 * Wraps a native AECDbDispRepClipVolResSubDiv object in a managed class whose members each forward
 * to a matching CyneNix entry point, passing the native handle held in swigCPtr. After every
 * native call the code checks CyneNix.SWIGPendingException and rethrows a pending error, so native
 * failures reach the caller as managed exceptions. The cast and createObject factories turn a raw
 * pointer into a wrapper and, when the memory manager has a current transaction, also register a
 * second wrapper with it. Dispose deletes the native object only while this wrapper holds
 * ownership, then passes control up the base class chain.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbDispRepClipVolResSubDiv : AECDbDispRepClipVolResult {
  /// <summary>
  /// Native pointer for this class level. The base constructor gets the pointer returned by the
  /// upcast call instead, so each level of the hierarchy keeps its own handle and clears it in its
  /// own Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the result of AECDbDispRepClipVolResSubDiv_SWIGUpcast(cPtr), while
  /// this level stores cPtr unchanged; cMemoryOwn is passed to the base as is.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepClipVolResSubDiv(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepClipVolResSubDiv_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepClipVolResSubDiv obj) {
    // A null wrapper yields a zero handle, so null can be passed on to native code without a
    // NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete call, so a second Dispose on the same wrapper
          // cannot delete the native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepClipVolResSubDiv(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepClipVolResSubDiv cast(Teigha.Core.OdRxObject pObj) {
    AECDbDispRepClipVolResSubDiv ret = null;
    IntPtr intPtr = CyneNix.AECDbDispRepClipVolResSubDiv_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      // With a transaction current, the wrapper given to the transaction is created with true and
      // the one returned to the caller with false; without one, the returned wrapper alone gets
      // true.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, true) as AECDbDispRepClipVolResSubDiv);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, false) as AECDbDispRepClipVolResSubDiv;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, true) as AECDbDispRepClipVolResSubDiv;
    // This check runs only after the wrappers exist, so when a transaction is current it already
    // holds a wrapper for intPtr even if this line throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolResSubDiv_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepClipVolResSubDiv_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the factories, the result is built by odrxCreateObjectInternal with no target type
    // and with false as the second argument.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepClipVolResSubDiv_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepClipVolResSubDiv createObject() {
    AECDbDispRepClipVolResSubDiv ret = null;
    IntPtr intPtr = CyneNix.AECDbDispRepClipVolResSubDiv_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, true) as AECDbDispRepClipVolResSubDiv);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, false) as AECDbDispRepClipVolResSubDiv;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepClipVolResSubDiv), intPtr, true) as AECDbDispRepClipVolResSubDiv;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepClipVolResSubDiv_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepClipVolResSubDiv_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepClipVolResSubDiv_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native result arrives as an int and is cast straight to OdResult; in C# a value with no
    // named member still converts without error.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepClipVolResSubDiv_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepClipVolResSubDiv_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType on this same object and adds nothing.
    return this.drawableType();
  }
}
}
