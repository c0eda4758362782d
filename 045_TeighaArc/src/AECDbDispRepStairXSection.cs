namespace Teigha.Arc {
			using System;
			using System.Runtime.InteropServices;
			
/**
<summary>
Dotnet mirror of the 
<see cref="OdArcAECDbDispRepStairXSection" />
c++ class declared in the file <source OdArcAECDbDispRepStairXSection.h.< /source >
</summary>
		    */
public class AECDbDispRepStairXSection : Teigha.Arc.AECDbDispRepStair {
  /// <summary>
  /// Each wrapper level keeps its own handle to the native object, while the base constructor
  /// receives the upcast pointer, so the two handles may hold different addresses for the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepStairXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepStairXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepStairXSection obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
    // .NET null reference exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      // The flag is cleared before the native delete, so a second Dispose call, even a nested one,
      // never frees the same native object twice.
      lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepStairXSection(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the memory, so later calls
        // through it pass a null pointer instead of a freed one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed last, so the derived handle is released before the base tears
      // down its own upcast handle.
      base.Dispose(disposing);
    }
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.cast " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<param name="pObj">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public static new AECDbDispRepStairXSection cast(Teigha.Core.OdRxObject pObj) {
    // When a memory transaction is open, the owning wrapper is handed to the transaction and the
    // caller gets a second, non-owning wrapper over the same pointer. The transaction's cleanup
    // then frees the native object, and the returned wrapper must not be used after that.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepStairXSection ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, false) as AECDbDispRepStairXSection;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, true) as AECDbDispRepStairXSection;
    // Native errors are only reported through the pending flag, so it must be checked after every
    // call, before the result is trusted.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.desc " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes the
    // shared native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairXSection_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.isA " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdRxClass " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepStairXSection_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.queryX " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<param name="protocolClass">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdRxObject " />c++ method </returns>
		    */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without ownership and is null when the protocol class is not
    // supported, as the native queryX decides.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepStairXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.createObject " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdArcAECDbDispRepStairXSectionPtr " />c++ method </returns>
		    */
  public static new AECDbDispRepStairXSection createObject() {
    // This follows the same ownership split as cast: with a transaction open, the transaction owns
    // the new native object, and otherwise the returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepStairXSection_createObject();
    AECDbDispRepStairXSection ret = null;
    if (mt != null)
    {
	    mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, true));
	    ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, false) as AECDbDispRepStairXSection;
    }
    else ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepStairXSection), cPtr, true) as AECDbDispRepStairXSection;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.GetAECType " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<returns> Referenced value returned by the <see cref="OdUInt16 " />c++ method </returns>
		    */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepStairXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.referenceModule " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
		    */
  public void referenceModule() {
    CyneNix.AECDbDispRepStairXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.dxfInFields " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
<returns> Referenced value returned by the <see cref="OdResult " />c++ method </returns>
		    */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepStairXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer result is cast straight to OdResult, so codes that have no named member
    // still come through as raw values.
    return (Teigha.Core.OdResult)ret;
  }

/**
<summary>
Dotnet mirror of the c++ method <see  cref="OdArcAECDbDispRepStairXSection.dxfOutFields " />
declared in the file <source OdArcAECDbDispRepStairXSection.h></source>
</summary>
<param name="pFiler">The corresponding c++ method argument.</param>
		    */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepStairXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is static and takes a raw pointer, so it can name the native runtime class before any
  /// wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepStairXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}
}
