/*
 * Wraps a native custom object that derives from the managed wall class. isA, queryX, GetAECType
 * and the DXF field read and write forward to CyneNix calls through the stored handle and rethrow
 * any pending native exception. Unlike the block wrappers beside it, this class declares no cast,
 * desc or createObject of its own. The vb_ members forward to inherited methods under fixed names.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECCustomObject : AECDbWall {
  /// <summary>
  /// Pointer typed as this class, kept apart from the upcast pointer that the base holds.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCustomObject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCustomObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCustomObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is tracked through swigCMemOwn here, not swigCMemOwn. The flag is cleared before
  /// the delete so the native object is freed only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from both deleting the object. Once this level has
    // zeroed its handle, later calls only reach base.Dispose.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCustomObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECCustomObject_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The queried object is wrapped without ownership, so disposing the result leaves the native
    // object in place.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECCustomObject_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCustomObject_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  
  /// <summary>
  /// The native int status is cast to OdResult unchecked.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCustomObject_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }
  
  
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECCustomObject_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECCustomObject_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// These forwarders add no logic of their own. Two of them are virtual, so a subclass can change
  /// what vb_collisionType and vb_drawableType return without touching the inherited methods.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status)  { gripStatus(status);  }
  public Visibility vb_visibility()     { return visibility();     }
  public string vb_material()     { return material();     }
  public virtual CollisionType vb_collisionType()     { return collisionType();     }
  public string vb_linetype()     { return linetype();     }
  public LineWeight vb_lineWeight()  { return lineWeight();  }
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()     { return drawableType();     }

}

}
