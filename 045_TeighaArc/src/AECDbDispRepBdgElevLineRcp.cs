/*
 * Gives .NET code access to a native display representation object that derives from the elevation
 * line plan representation. Each method passes swigCPtr to a matching CyneNix function and
 * rethrows a native exception if one is pending. The base class stores an upcast pointer to the
 * same native object. Ownership of that object is settled when it is obtained: inside a
 * memory-manager transaction the transaction holds the owning wrapper, outside one the returned
 * wrapper does. Dispose frees it only while this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/**
    <name>Teigha.Arc.AECDbDispRepBdgElevLineRcp</name>
    <ns>Teigha.Arc</ns>
*/
public class AECDbDispRepBdgElevLineRcp : AECDbDispRepBdgElevLinePlan {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepBdgElevLineRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepBdgElevLineRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepBdgElevLineRcp obj) {
    // Null input gives a zero handle instead of a NullReferenceException, so null can be passed on
    // to native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Locking the instance makes the ownership check and the handle reset one step for threads
    // that dispose the same wrapper.
    lock( this ) {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          // Ownership is dropped before the native delete, so repeated Dispose calls delete at
          // most once.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepBdgElevLineRcp(swigCPtr);
        }
        // The handle is reset even for a non-owning wrapper, leaving later native calls with a
        // null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// This api checks passed object (for example AcDbObjectPointer<>) is valid 
/// (pointer is not null and object is decendant of that class). 
/// If it is not then return null pointer. 
/// <param name="pObj"> The pObj .</param>
/// <returns> Return based casted object AECDbDispRepBdgElevLineRcp.</returns>

  public static new AECDbDispRepBdgElevLineRcp cast(OdRxObject pObj) {
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepBdgElevLineRcp_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepBdgElevLineRcp retVal;
    // A zero result means the native cast failed, for example when pObj is not of this type, and
    // the method returns null.
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      // Two wrappers share one native pointer: the owning one goes to the transaction, and the
      // non-owning one is returned, so the transaction alone frees the native object.
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, false) as AECDbDispRepBdgElevLineRcp;
    }
    else  {
      // Without a transaction, the returned wrapper owns the native object and frees it on
      // Dispose.
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, true) as AECDbDispRepBdgElevLineRcp;
    }
    // Checked after wrapping, so a pending native error is thrown even if a wrapper was already
    // made.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgElevLineRcp_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // The class descriptor is wrapped without ownership, so disposing the result never frees it.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepBdgElevLineRcp_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Wrapped with odrxCreateObjectInternal rather than a fixed type, and without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepBdgElevLineRcp_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepBdgElevLineRcp createObject() {
    var currentTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The same transaction rule as in cast decides ownership of the newly created object.
    IntPtr ret = CyneNix.AECDbDispRepBdgElevLineRcp_createObject();
    AECDbDispRepBdgElevLineRcp retVal;
    if (ret == IntPtr.Zero) retVal = null;
    else if (currentTr != null)  {
      currentTr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, true));
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, false) as AECDbDispRepBdgElevLineRcp;
    }
    else  {
      retVal = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepBdgElevLineRcp), ret, true) as AECDbDispRepBdgElevLineRcp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override ushort GetAECType() {
    // The native type code is returned unchanged.
    ushort ret = CyneNix.AECDbDispRepBdgElevLineRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepBdgElevLineRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepBdgElevLineRcp_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is converted to OdResult as is, with no check that it is a defined value.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepBdgElevLineRcp_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  // Used to get real class name for QUALENIX SDK internal purposes.
  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer and is static, so it works without a wrapper instance.
    string ret = CyneNix.AECDbDispRepBdgElevLineRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// Gets the type of drawable
 
  new public virtual DrawableType vb_drawableType()
  {
    // Reaches drawableType through the OdGiDrawable type; being new, this method is skipped when
    // the call is made through a base-typed reference.
    return ((OdGiDrawable)this).drawableType();
  }

  /// <summary>
  /// Hides the base's field of the same name and holds the pointer before upcasting.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
}

}
