namespace Teigha.Arc {
			using System;
			using System.Runtime.InteropServices;
			
/**
<summary>
Dotnet mirror of the 
<see cref="OdArcAECDbDispRepWallModel" />
c++ class declared in the file <source OdArcAECDbDispRepWallModel.h.< /source >
</summary>
		    */
public class AECDbDispRepWallModel : Teigha.Arc.AECDbDispRepWall {
  /// <summary>
  /// This handle is separate from the upcast handles kept by AECDbDispRepWall and the classes above
  /// it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWallModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWallModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWallModel obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      // Clearing the flag before the delete makes repeated Dispose calls free the native object at
      // most once.
      lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWallModel(swigCPtr);
        }
        // The handle is zeroed even when not owned, so later calls pass null instead of a freed
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed only after this level's handle is gone.
      base.Dispose(disposing);
    }
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.cast " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<param name="pObj">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public static new AECDbDispRepWallModel cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, the transaction owns the wrapper it receives and the caller's
    // wrapper does not own the pointer. The caller's wrapper must not be used after the
    // transaction frees the object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWallModel ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, false) as AECDbDispRepWallModel;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, true) as AECDbDispRepWallModel;
    // The pending flag is the only report of a native error, so it is checked before the result is
    // returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.desc " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing it never deletes the native class
    // object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallModel_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.isA " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWallModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.queryX " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<param name="protocolClass">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and may be null for a protocol class that is not
    // supported.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWallModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.createObject " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdArcAECDbDispRepWallModelPtr " />c++ method </returns>
		    */
  public static new AECDbDispRepWallModel createObject() {
    // Ownership depends on the current memory transaction, the same as in cast.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepWallModel_createObject();
    AECDbDispRepWallModel ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, false) as AECDbDispRepWallModel;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWallModel), cPtr, true) as AECDbDispRepWallModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.GetAECType " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdUInt16 " />c++ method </returns>
		    */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWallModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.referenceModule " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
		    */
  public void referenceModule() {
    CyneNix.AECDbDispRepWallModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.dxfInFields " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdResult " />c++ method </returns>
		    */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWallModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer is cast unchecked to OdResult, so codes with no named member still pass
    // through as raw values.
    return (Teigha.Core.OdResult)ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepWallModel.dxfOutFields " />
declared in the file <source OdArcAECDbDispRepWallModel.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
		    */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWallModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static over a raw pointer, so it can name the native class before a wrapper is built.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWallModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}
}
