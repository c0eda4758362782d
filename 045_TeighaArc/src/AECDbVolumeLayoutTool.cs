namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/// <summary>
///<para>Represents an AECDbVolumeLayoutTool entity. </para>
/// </summary>
/// <remarks>
/// <para> 
/// This object controls the appearance of a layout preview in a view. It creates a preview image based on the controls 
///set on the AECDbVolumeLayout allowing the user see the effects of the layout settings before executing the tool. 
///An AECDbVolumeLayoutTool object is the viewable form of an AECDbVolumeLayout object. It has display properties.
///Display properties describe the appearance of a drawing object, such as its layer, visibility, and display 
///properties. The appearance of an AECDbVolumeLayoutTool object is controlled by setting the values on the associated 
///AECDbVolumeLayout.
/// </para>
/// </remarks>
public class AECDbVolumeLayoutTool : AECDbCellLayoutTool {
    private HandleRef swigCPtr;

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbVolumeLayoutTool(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbVolumeLayoutTool_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbVolumeLayoutTool obj) {
    // A null wrapper maps to a zero handle so native calls get a null pointer instead of a .NET
    // exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    private object locker = new object();

    protected override void Dispose(bool disposing) {
        // Locking the instance makes the release and handle reset a single step, so a concurrent
        // Dispose cannot delete the native object twice.
        lock(this) {    
        if (swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
            // Ownership is cleared before the native delete so a repeated Dispose on this instance
            // never reaches the delete again.
            swigCMemOwn = false;
            CyneNix.delete_AECDbVolumeLayoutTool(swigCPtr);
            }
            // The handle is zeroed whether or not this wrapper owned the native object, so later
            // calls see a null pointer instead of one that may already be freed.
            swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base class releases its own upcast handle after this one, which keeps the derived
        // part released first.
        base.Dispose(disposing);
        }
    }

    /// <summary>
    ///<para>Casts the given  Core.OdRxObject object to AECDbVolumeLayoutTool object . Result 
    ///can be  null  if source object isn't AECDbVolumeLayoutTool object</para>
    /// </summary>
    public static new AECDbVolumeLayoutTool cast(OdRxObject pObj) {
        // When a memory transaction is active, one wrapper that owns the native object is handed
        // to the transaction and the caller gets a second, non-owning wrapper over the same
        // pointer, so the native object is released when the transaction ends rather than when the
        // returned wrapper is disposed.
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr intPtr = CyneNix.AECDbVolumeLayoutTool_cast(OdRxObject.getCPtr(pObj));
        AECDbVolumeLayoutTool answer = null;
        if (mt != null) {
            mt.AddObject(((AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, true)));
            answer = (AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, false);
        } else {
            // With no active transaction the returned wrapper owns the native object, and
            // disposing it deletes that object.
            answer = (AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, true);
        }
        // Native errors are queued by the interop layer rather than thrown across the boundary, so
        // every call must check for a pending exception before returning a result.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return answer;
    }

    /// <summary>
    ///<para>Gets description of the  Core.OdRxClass object.</para>
    /// </summary>
    public static new OdRxClass desc() {
        // The class descriptor is wrapped without ownership, so disposing the result never deletes
        // the shared descriptor.
        OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbVolumeLayoutTool_desc(), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    ///<para>Returns the class descriptor of the AECDbVolumeLayoutTool object.</para>
    /// </summary>
    public override OdRxClass isA() {
        OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbVolumeLayoutTool_isA(swigCPtr), false));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    ///<para>Returns a protocol extensions object of the AECDbVolumeLayoutTool object according to the given protocol class descriptor.</para>
    /// </summary>
    /// <returns>Pointer to the protocol extensions object.</returns>
    /// <param name="protocolClass" >Protocol class.</param>
    public override OdRxObject queryX(OdRxClass protocolClass) {
        // The protocol extension is wrapped without ownership; its lifetime stays with the native
        // side.
        OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbVolumeLayoutTool_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    ///<para>Creates and returns a new AECDbVolumeLayoutTool object.</para>
    /// </summary>
    public static new AECDbVolumeLayoutTool createObject() {
        // Same ownership rule as cast: a transaction owns one wrapper and the caller receives a
        // non-owning one.
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr intPtr = CyneNix.AECDbVolumeLayoutTool_createObject();
        AECDbVolumeLayoutTool answer = null;
        if (mt != null) {
            mt.AddObject(((AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, true)));
            answer = (AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, false);
        } else {
            answer = (AECDbVolumeLayoutTool)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVolumeLayoutTool), intPtr, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return answer;
    }

    /// <summary>
    ///<para>Gets AEC type for the object.</para>
    /// </summary>
    public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbVolumeLayoutTool_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

    /// <summary>
    ///<para>References the native module of the object.</para>
    /// </summary>
    public void referenceModule() {
        CyneNix.AECDbVolumeLayoutTool_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    ///<para>Reads the object fields on DXF in.</para>
    /// </summary>
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbVolumeLayoutTool_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        // The native status code is returned as an OdResult and is not thrown, so callers must
        // check it themselves.
        return (OdResult)ret;
    }

    /// <summary>
    ///<para>Writes the object fields on DXF out.</para>
    /// </summary>
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
        CyneNix.AECDbVolumeLayoutTool_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer rather than an instance so the concrete native class name can be read
    /// before a wrapper exists.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
        string ret = CyneNix.AECDbVolumeLayoutTool_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }

  /// <summary>
  /// The vb_ members forward to the inherited accessors under distinct names.
  /// </summary>
  public void vb_gripStatus(GripStat status) {
    gripStatus(status);
  }

  public Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  public virtual CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
