namespace Teigha.Arc {
			using System;
			using System.Runtime.InteropServices;
			
/**
<summary>
Dotnet mirror of the 
<see cref="OdArcAECDbDispRepWallGraph" />
c++ class declared in the file <source OdArcAECDbDispRepWallGraph.h.< /source >
</summary>
		    */
public class AECDbDispRepWallGraph : Teigha.Arc.AECDbDispRepWall {
  /// <summary>
  /// This level's handle is kept apart from the upcast handles held by AECDbDispRepWall and the
  /// classes above it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallGraph(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallGraph_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallGraph obj) {
    // A null wrapper gives a zero handle, so native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      // Ownership is cleared before the native delete, so a repeated Dispose never frees the
      // object twice.
      lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallGraph(swigCPtr);
        }
        // The handle is reset even for non-owning wrappers, so later calls pass null rather than a
        // dangling pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base chain is disposed after this level's handle is released.
      base.Dispose(disposing);
    }
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.cast " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<param name="pObj">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public static new AECDbDispRepWallGraph cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is open, it takes the owning wrapper and the returned wrapper does not
    // own the pointer. That returned wrapper becomes invalid once the transaction frees the
    // object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallGraph_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallGraph ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, false) as AECDbDispRepWallGraph;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, true) as AECDbDispRepWallGraph;
    // Native errors are only signalled through this pending flag, so it is checked right after the
    // call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.desc " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the native class
    // descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallGraph_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.isA " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallGraph_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.queryX " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<param name="protocolClass">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and is null when the protocol class is not
    // supported.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallGraph_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.createObject " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdArcAECDbDispRepWallGraphPtr " />c++ method </returns>
		    */
  public static new AECDbDispRepWallGraph createObject() {
    // Ownership follows the current memory transaction, exactly as in cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallGraph_createObject();
    AECDbDispRepWallGraph ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, false) as AECDbDispRepWallGraph;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallGraph), cPtr, true) as AECDbDispRepWallGraph;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.GetAECType " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdUInt16 " />c++ method </returns>
		    */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWallGraph_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.referenceModule " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
		    */
  public void referenceModule() {
    CyneNix.AECDbDispRepWallGraph_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.dxfInFields " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdResult " />c++ method </returns>
		    */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWallGraph_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer is cast without any check, so unnamed codes come through as raw OdResult
    // values.
    return (Teigha.Core.OdResult)ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallGraph.dxfOutFields " />
declared in the file <source OdArcAECDbDispRepWallGraph.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
		    */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWallGraph_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static over a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWallGraph_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}
}
