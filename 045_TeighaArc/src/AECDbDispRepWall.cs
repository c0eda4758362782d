namespace Teigha.Arc {
			using System;
			using System.Runtime.InteropServices;
			
/**
<summary>
Dotnet mirror of the 
<see cref="OdArcAECDbDispRepWall" />
c++ class declared in the file <source OdArcAECDbDispRepWall.h.< /source >
</summary>
		    */
public class AECDbDispRepWall : Teigha.Arc.AECDbDispRep {
  /// <summary>
  /// This is a separate handle from the one the base class holds; the base gets the pointer upcast
  /// to its own type.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWall obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      // swigCMemOwn is cleared before the delete, so repeated Dispose calls free the native object
      // at most once.
      lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWall(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so stale calls pass
        // null instead of a freed pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs after this level has let go of its handle.
      base.Dispose(disposing);
    }
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.cast " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<param name="pObj">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public static new AECDbDispRepWall cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the transaction takes the owning wrapper and the caller gets a
    // non-owning one over the same pointer. The caller's wrapper is only valid until the
    // transaction frees the object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWall ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, false) as AECDbDispRepWall;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, true) as AECDbDispRepWall;
    // The pending exception flag is the only channel for native errors, so it is checked right
    // after the call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.desc " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the native class
    // object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWall_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.isA " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWall_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.queryX " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<param name="protocolClass">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and may be null when the protocol is not supported.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.createObject " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdArcAECDbDispRepWallPtr " />c++ method </returns>
		    */
  public static new AECDbDispRepWall createObject() {
    // This uses the same ownership split as cast, depending on whether a memory transaction is
    // current.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWall_createObject();
    AECDbDispRepWall ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, false) as AECDbDispRepWall;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWall), cPtr, true) as AECDbDispRepWall;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.GetAECType " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdUInt16 " />c++ method </returns>
		    */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWall_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.referenceModule " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
		    */
  public void referenceModule() {
    CyneNix.AECDbDispRepWall_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.dxfInFields " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdResult " />c++ method </returns>
		    */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWall_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native code is cast unchecked to OdResult, so values with no named member pass through
    // as raw numbers.
    return (Teigha.Core.OdResult)ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWall.dxfOutFields " />
declared in the file <source OdArcAECDbDispRepWall.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
		    */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWall_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static over a raw pointer, so it can resolve the native class name before a wrapper is
  /// built.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}
}
