/*
 * Wraps a native hatch display component in a managed class. Each method passes the held native
 * pointer to a CyneNix entry point, then rethrows any exception the native side left pending
 * before it returns. The factories cast and createObject wrap a returned pointer. When a memory
 * transaction is current, they register an owning wrapper with it and give the caller a non-owning
 * one. The get/set pairs read and write the component's hatch type, name, angle, orientation,
 * spacings, double flag and offset, and Dispose releases the native object only when this wrapper
 * owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

////<summary>
////This class wraps OdAECDispCompHatch<c/alse> class, which is used to proxy all objects of such type.
////</summary>
public class AECDispCompHatch : AECDispCompEnt {
  /// <summary>
  /// Wraps the pointer returned for pObj. With an active transaction, two wrappers share one native
  /// pointer: the owning one goes into the transaction, so the native object lives as long as the
  /// transaction does. The caller gets a non-owning one, which deletes nothing when it is disposed.
  /// With no transaction, the caller's wrapper owns the object.
  /// </summary>
  public new static AECDispCompHatch cast( OdRxObject pObj ) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDispCompHatch_cast( OdRxObject.getCPtr( pObj ) );
    AECDispCompHatch rxobj = null;
    if ( mt != null ) {
      mt.AddObject( ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret , true ) );
      rxobj = ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret, false );
    } else {
      rxobj = ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret, true );
    }
    // The pending-exception check runs only after the wrappers are built, so on a native failure
    // the transaction may already hold an owning wrapper for the returned pointer.
    if ( CyneNix.SWIGPendingException.Pending ) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return rxobj;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned object never
  /// deletes the descriptor.
  /// </summary>
  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass), CyneNix.AECDispCompHatch_desc(), false ); 
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Holds the pointer as this exact type, while the base constructor receives the upcast pointer.
  /// Pairing it with this wrapper keeps the wrapper reachable for the length of each native call.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Low-level constructor, hidden from editors: cMemoryOwn decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDispCompHatch(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDispCompHatch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDispCompHatch obj) {
    // A null wrapper maps to a zero handle rather than throwing, so native entry points receive a
    // null pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete call and the handle is zeroed afterwards, so a
  /// second Dispose neither deletes again nor touches a freed pointer. base.Dispose runs inside the
  /// same lock, whether or not the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDispCompHatch(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass), CyneNix.AECDispCompHatch_isA(swigCPtr), false ); 
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike the other wrappers, this one is built with odrxCreateObjectInternal, and always as
    // non-owning.
    OdRxObject ret = Helpers.odrxCreateObjectInternal( CyneNix.AECDispCompHatch_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false );
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: a transaction, if present, owns the new native object, and the
  /// caller gets a non-owning view of it.
  /// </summary>
  public new static AECDispCompHatch createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDispCompHatch_createObject();
    AECDispCompHatch rxobj = null;
    if ( mt != null ) {
      mt.AddObject( ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret , true ) );
      rxobj = ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret, false );
    } else {
      rxobj = ( AECDispCompHatch )Helpers.odrxCreateObjectInternalUniversal( typeof( AECDispCompHatch ), ret, true );
    }
    if ( CyneNix.SWIGPendingException.Pending ) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return rxobj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDispCompHatch_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDispCompHatch_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without a range check.
    int ret = CyneNix.AECDispCompHatch_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return (OdResult)ret;
  
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDispCompHatch_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  
  }

  public HatchType GetHatchType() {
    // The int from native code is cast straight to HatchType, so a value with no named member
    // still comes back as a HatchType.
    HatchType ret = (HatchType)CyneNix.AECDispCompHatch_GetHatchType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetHatchType(HatchType eType) {
    CyneNix.AECDispCompHatch_SetHatchType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public string GetName() {
    string ret = CyneNix.AECDispCompHatch_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDispCompHatch_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public double GetAngle() {
    double ret = CyneNix.AECDispCompHatch_GetAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetAngle(double dAngle) {
    CyneNix.AECDispCompHatch_SetAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public HatchOrientation GetOrientation() {
    HatchOrientation ret = (HatchOrientation)CyneNix.AECDispCompHatch_GetOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetOrientation(HatchOrientation eOrientation) {
    CyneNix.AECDispCompHatch_SetOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public double GetUserDefinedSpacing() {
    double ret = CyneNix.AECDispCompHatch_GetUserDefinedSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetUserDefinedSpacing(double dScale) {
    CyneNix.AECDispCompHatch_SetUserDefinedSpacing(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public double GetCustomSpacing() {
    double ret = CyneNix.AECDispCompHatch_GetCustomSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetCustomSpacing(double dScale) {
    CyneNix.AECDispCompHatch_SetCustomSpacing(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public bool IsDouble() {
    bool ret = CyneNix.AECDispCompHatch_IsDouble(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetIsDouble(bool bDouble) {
    CyneNix.AECDispCompHatch_SetIsDouble(swigCPtr, bDouble);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  public OdGeVector2d GetOffset() {
    // The offset vector is wrapped with ownership false, so disposing it never frees the native
    // vector.
    OdGeVector2d ret = new OdGeVector2d(CyneNix.AECDispCompHatch_GetOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public void SetOffset(OdGeVector2d vOffset) {
    // Only the raw IntPtr is passed here, not the HandleRef. The KeepAlive on the next line stops
    // vOffset from being collected or finalized before the native call has read it.
    CyneNix.AECDispCompHatch_SetOffset(swigCPtr, OdGeVector2d.getCPtr(vOffset).Handle);
    GC.KeepAlive(vOffset);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Static and working on a raw pointer, so it needs no wrapper instance; the class name comes
  /// from the native object behind ptr.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDispCompHatch_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

}

}
