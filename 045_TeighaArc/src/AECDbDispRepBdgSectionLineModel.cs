/*
 * Exposes a native display representation object, derived from the clip volume model
 * representation, to .NET callers. Every method hands swigCPtr to a matching CyneNix function and
 * rethrows any exception the native call left pending. This class and its base each hold a pointer
 * to the same native object, with the base's pointer upcast. Whether the returned wrapper or the
 * current memory-manager transaction frees the native object is fixed in cast and createObject.
 * Dispose frees it only when this wrapper is the owner.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/**
    <name>Teigha.Arc.AECDbDispRepBdgSectionLineModel</name>
    <ns>Teigha.Arc</ns>
*/
public class AECDbDispRepBdgSectionLineModel : AECDbDispRepClipVolModel {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgSectionLineModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgSectionLineModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepBdgSectionLineModel obj) {
    // Returning a zero handle for null lets callers pass a missing wrapper on to native code as a
    // null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // The lock keeps the ownership test, the delete and the handle reset together if two threads
    // dispose the same wrapper.
    lock( this ) {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          // Clearing ownership first means a second Dispose skips the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgSectionLineModel(swigCPtr);
        }
        // Zeroing the handle happens for owning and non-owning wrappers alike, so later calls pass
        // a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed on every call, even when the handle was already zero.
      base.Dispose(disposing);
    }
  }

/// This api checks passed object (for example AcDbObjectPointer<>) is valid 
/// (pointer is not null and object is decendant of that class). 
/// If it is not then return null pointer. 
/// <param name="pObj"> The pObj .</param>
/// <returns> Return based casted object AECDbDispRepBdgSectionLineModel.</returns>

  public static new AECDbDispRepBdgSectionLineModel cast(OdRxObject pObj) {
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepBdgSectionLineModel_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgSectionLineModel retVal;
    // A zero pointer from the native cast, as when pObj is not of this class, makes the method
    // return null.
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      // The transaction keeps the owning wrapper, and the caller's wrapper is non-owning, so
      // disposing the result leaves the native object to the transaction.
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, false) as AECDbDispRepBdgSectionLineModel;
    }
    else  {
      // Outside a transaction, the caller's wrapper owns the native object.
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, true) as AECDbDispRepBdgSectionLineModel;
    }
    // The pending-exception test follows wrapper creation, so a native error still throws even
    // when a wrapper exists.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static new OdRxClass desc() {
    // The descriptor is wrapped without ownership, and disposing it does not free the native class
    // descriptor.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLineModel_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgSectionLineModel_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result goes through odrxCreateObjectInternal with no fixed type and without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgSectionLineModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgSectionLineModel createObject() {
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Ownership of the new native object follows the same transaction rule as cast.
    IntPtr ret = CyneNix.AECDbDispRepBdgSectionLineModel_createObject();
    AECDbDispRepBdgSectionLineModel retVal;
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, false) as AECDbDispRepBdgSectionLineModel;
    }
    else  {
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgSectionLineModel), ret, true) as AECDbDispRepBdgSectionLineModel;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepBdgSectionLineModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgSectionLineModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgSectionLineModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int becomes an OdResult with no check on its range.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgSectionLineModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  // Used to get real class name for QUALENIX SDK internal purposes.
  protected static new string getRealClassName(IntPtr ptr) {
    // Static and taking a raw pointer, it can run before any wrapper exists.
    string ret = CyneNix.AECDbDispRepBdgSectionLineModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// Gets the type of drawable
 
  new public virtual DrawableType vb_drawableType()
  {
    // Calls drawableType through the OdGiDrawable type; because this method is declared new, a
    // call through a base-typed reference runs the base version.
    return ((OdGiDrawable)this).drawableType();
  }

  /// <summary>
  /// Hides the base's swigCPtr and keeps the constructor's pointer before the upcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
