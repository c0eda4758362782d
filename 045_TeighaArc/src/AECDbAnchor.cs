/*
 * Wraps a native anchor object in a .NET class. Each method passes the stored handle to a matching
 * static function on CyneNix. After every native call it checks CyneNix.SWIGPendingException and
 * rethrows any pending exception. Instances come from createObject or cast, and both decide
 * ownership through the current MemoryTransaction. Dispose deletes the native object only when
 * this wrapper owns it. After Dispose, the other methods would pass a zero handle to CyneNix.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbAnchor : AECDbObject {
  private object locker = new object();
  /// <summary>
  /// Holds the pointer exactly as passed to the constructor, typed for this class. The base class
  /// receives the upcast form of the same pointer, so each level of the hierarchy keeps its own
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base and is later read as swigCMemOwn in Dispose. True means this
  /// wrapper deletes the native object; false means the object is kept alive elsewhere.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbAnchor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

[EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchor obj) {
    // A null wrapper maps to a zero handle, so native functions get a null pointer instead of this
    // method throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears swigCMemOwn before calling delete_AECDbAnchor and then zeroes the handle, so a second
  /// Dispose skips both steps and deletes nothing twice. base.Dispose runs in every case, so the
  /// base level also releases its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbAnchor cast(Teigha.Core.OdRxObject pObj) {
    AECDbAnchor ret = null;
    IntPtr cPtr = CyneNix.AECDbAnchor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With an open transaction, an owning wrapper is registered with it and the caller gets a
    // second, non-owning wrapper over the same pointer, so the native object lives until the
    // transaction ends. Without a transaction, the returned wrapper owns the object and disposing
    // it deletes it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null)
    {
      mt.AddObject((AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, true));
      ret = (AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, false);
    } else
    {
      ret = (AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, true);
    }
    // The check runs after the wrapper is built, so an error raised natively surfaces here as a
    // managed exception rather than through the return value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership (false), so disposing the returned
    // OdRxClass leaves the native descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchor_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchor_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike the typed calls above, this passes no target type, and the returned wrapper does not
    // own the object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbAnchor createObject() {
    AECDbAnchor ret = null;
    // Same ownership split as cast: the new native object is tied to the current transaction if
    // one exists, and otherwise to the returned wrapper.
    IntPtr cPtr = CyneNix.AECDbAnchor_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null)
    {
      mt.AddObject((AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, true));
      ret = (AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, false);
    } else
    {
      ret = (AECDbAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchor), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchor_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchor_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult unchanged, so every code passes
    // through, even one the enum does not name.
    int ret = CyneNix.AECDbAnchor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult Reposition(bool bUpdateAnchor) {
    // bUpdateAnchor is forwarded as is. A failing OdResult is returned to the caller, not turned
    // into an exception.
    int ret = CyneNix.AECDbAnchor_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer instead of swigCPtr, so it can be called for a pointer that has no
    // wrapper yet.
    string ret = CyneNix.AECDbAnchor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// GI properties which is called drawableType in C++.
  /// Renamed here because C# can't override method with attributes.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    // Delegates to the inherited drawableType, exposing its value through a virtual method that
    // derived wrappers can override.
    return drawableType();
  }
}

}
