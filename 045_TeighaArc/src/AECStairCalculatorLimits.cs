/*
 * Wraps a native AECStairCalculatorLimits object in a .NET class. Each method forwards to a
 * CyneNix function, passing the held pointer, and then rethrows any error the native call left
 * pending. Instances come from cast or createObject, which use the current MemoryTransaction to
 * decide who owns the native object. Dispose deletes that object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECStairCalculatorLimits : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this class sees it, kept apart from the upcast pointer given
  /// to the base. HandleRef keeps this wrapper reachable until a native call that takes it returns.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Takes an existing native pointer. cMemoryOwn decides whether Dispose will delete the native
  /// object, so passing true for a pointer that something else frees would delete it twice.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECStairCalculatorLimits(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECStairCalculatorLimits_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native function receives a null pointer instead
  /// of this method throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECStairCalculatorLimits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks the wrapper so that two threads disposing at the same time cannot both reach the delete
  /// call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a later Dispose sees no ownership
          // and skips a second delete.
          swigCMemOwn = false;
          CyneNix.delete_AECStairCalculatorLimits(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed whether or not a native object was still held.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active memory transaction, an owning wrapper over the same pointer goes to the
  /// transaction and a non-owning wrapper is returned. Without one, the returned wrapper owns the
  /// pointer.
  /// </summary>
  public static AECStairCalculatorLimits cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairCalculatorLimits_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECStairCalculatorLimits ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, true));
      ret = (AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, false);
    }
    else
    {
      ret = (AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, true);
    }
    // This check runs after the wrappers are built, so if it throws, the transaction has already
    // taken its owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the result never deletes the
  /// shared descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCalculatorLimits_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECStairCalculatorLimits_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped helper, so the concrete type of the result depends on what the helper
  /// resolves for the native object. The result does not own it.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECStairCalculatorLimits_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new native object follows the same ownership rule as cast.
  /// </summary>
  public static AECStairCalculatorLimits createObject() {
    MemoryTransaction m_tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECStairCalculatorLimits_createObject();
    AECStairCalculatorLimits ret = null;
    if (null != m_tr)
    {
      m_tr.AddObject((AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, true));
      ret = (AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, false);
    }
    else
    {
      ret = (AECStairCalculatorLimits)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECStairCalculatorLimits), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECStairCalculatorLimits_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECStairCalculatorLimits_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result code is cast directly to OdResult, so an ordinary failure arrives as this
  /// value rather than as an exception.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECStairCalculatorLimits_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECStairCalculatorLimits_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called before any wrapper exists for that
  /// pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECStairCalculatorLimits_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
