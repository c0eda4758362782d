/*
 * Gives .NET code a handle-based wrapper over a native window plan display representation that
 * sits under AECDbDispRepWindowPlan. Creation, casting, class lookup, DXF field reading and
 * writing, and type queries each make one CyneNix call on the stored handle. After each call the
 * wrapper checks for a pending native exception. cast and createObject register an owning wrapper
 * with a current memory transaction and return a non-owning one. Without a transaction they return
 * an owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWindowPlan50 : AECDbDispRepWindowPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWindowPlan50 obj) {
    // A null argument yields a zero handle, so a native call receives a null pointer rather than
    // this line throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two threads that both dispose it from each seeing a nonzero
    // handle and deleting the same native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowPlan50(swigCPtr);
        }
        // The handle is zeroed even when the wrapper never owned the object, so later calls
        // through this instance pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was released above, so the base class's cleanup is never
      // skipped.
      base.Dispose(disposing);
    }
  }
  

  public static new AECDbDispRepWindowPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowPlan50 ret = (mt != null) ? 
            (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        // The first, owning wrapper stays with the transaction. The one returned here is built
        // with ownership false, so disposing it leaves the native object alone.
        ret = (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,false);
    }
    else
    {
        // With no transaction the returned wrapper owns the pointer, and its Dispose deletes the
        // native object.
        ret = (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Static: it fetches the class descriptor without any instance. The wrapper is created with
    // ownership false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowPlan50_desc(),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native object behind swigCPtr for its class, which can be a more
    // derived one.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowPlan50_isA(swigCPtr),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepWindowPlan50 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowPlan50_createObject();
    AECDbDispRepWindowPlan50 ret = (mt != null) ? 
            (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        ret = (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowPlan50) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan50),ptr,true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The value comes from the native side unchanged.
    ushort ret = CyneNix.AECDbDispRepWindowPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWindowPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and given a raw pointer, so it needs no wrapper instance for that pointer.
    string ret = CyneNix.AECDbDispRepWindowPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Simply returns drawableType, as a separate virtual entry point.
    return drawableType();
  }
}

}
