/*
 * Wraps a native drawing object so managed code can create it, cast to it, and read its traits,
 * geometry, context and draw interface. Each method passes the held native pointer to a CyneNix
 * entry point, then rethrows any exception that call left pending. The static factories share one
 * ownership rule. Under a current memory transaction, the transaction keeps an owning wrapper and
 * the caller gets a non-owning one. Otherwise the returned wrapper owns the native object. Dispose
 * deletes the native object only while this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECGiDraw : Teigha.Core.OdRxObject {
  /// <summary>
  /// Native pointer as this class sees it. HandleRef keeps this wrapper reachable while a native
  /// call that uses it is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the ownership check in Dispose, so an explicit Dispose and the finalizer cannot
  /// both reach the native delete.
  /// </summary>
  private object locker = new object ();
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the pointer
  /// it was given. The two may differ, and each level hands its own to its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGiDraw(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiDraw_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGiDraw obj) {
    // A null wrapper maps to a zero handle, so passing null gives the native side a null pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~AECGiDraw() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is not declared here, so it is inherited and shared with the base. Clearing it
  /// before the delete means base.Dispose sees no ownership and does not delete the same object
  /// again. The pointer is zeroed even when it was not owned. A repeated call skips straight to
  /// SuppressFinalize and the base.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero)
    {
      if(swigCMemOwn)
      {
        lock(locker)
        {
          // Checked again inside the lock because another thread may have deleted the object
          // between the outer test and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            swigCMemOwn = false;
            CyneNix.delete_AECGiDraw(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Converts pObj's native object to this type on the native side. The result's ownership follows
  /// the current memory transaction, as in createObject.
  /// </summary>
  public static AECGiDraw cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGiDraw retObject = null;
    // With a transaction, two wrappers share one native pointer. The owning one is handed to the
    // transaction, which controls when the object is freed. The caller gets the second, non-owning
    // one, whose Dispose never deletes.
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Checked after the wrapper is built, so a native failure still surfaces as a managed
    // exception before anything is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Non-owning wrapper: disposing it leaves the native class descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol object is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance with no arguments.
  /// </summary>
  public static AECGiDraw createObject() {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_createObject();
    AECGiDraw retObject = null;
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Four Create overloads choose a native entry point by argument types: world draw or viewport
  /// draw, paired with either an entity or a base context. All of them follow createObject's
  /// ownership rule.
  /// </summary>
  public static AECGiDraw Create(Teigha.Core.OdGiWorldDraw pOdDraw, EntityStub Entity) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_Create__SWIG_0(Teigha.Core.OdGiWorldDraw.getCPtr(pOdDraw), EntityStub.getCPtr(Entity));
    AECGiDraw retObject = null;
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static AECGiDraw Create(Teigha.Core.OdGiViewportDraw pOdDraw, EntityStub Entity) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_Create__SWIG_1(Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw), EntityStub.getCPtr(Entity));
    AECGiDraw retObject = null;
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static AECGiDraw Create(Teigha.Core.OdGiWorldDraw pOdDraw, AECGiContext pBaseContext) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_Create__SWIG_2(Teigha.Core.OdGiWorldDraw.getCPtr(pOdDraw), AECGiContext.getCPtr(pBaseContext));
    AECGiDraw retObject = null;
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static AECGiDraw Create(Teigha.Core.OdGiViewportDraw pOdDraw, AECGiContext pBaseContext) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDraw_Create__SWIG_3(Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw), AECGiContext.getCPtr(pBaseContext));
    AECGiDraw retObject = null;
    if (memTr != null) {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Two Done overloads forward with or without an entity. Neither returns a result.
  /// </summary>
  public void Done(EntityStub Entity) {
    CyneNix.AECGiDraw_Done__SWIG_0(swigCPtr, EntityStub.getCPtr(Entity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Done() {
    CyneNix.AECGiDraw_Done__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual AECGiTraits Traits() {
    // Traits, Geo, Context and CommonDraw all return non-owning wrappers, so disposing them never
    // frees the native objects they point to.
    AECGiTraits ret = (AECGiTraits)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_Traits(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECGiGeometry Geo() {
    AECGiGeometry ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_Geo(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECGiContext Context() {
    AECGiContext ret = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_Context(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiCommonDraw CommonDraw() {
    Teigha.Core.OdGiCommonDraw ret = (Teigha.Core.OdGiCommonDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDraw_CommonDraw(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual RegenTypeExt GetRegenTypeExt() {
    // The native integer is cast straight to RegenTypeExt. A value with no named member still
    // casts without error.
    RegenTypeExt ret = (RegenTypeExt)CyneNix.AECGiDraw_GetRegenTypeExt(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
