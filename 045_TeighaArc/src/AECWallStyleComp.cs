/*
 * Exposes a native wall-style component to .NET. Each method passes swigCPtr to a CyneNix entry
 * point and rethrows any exception the native call left pending. A component has a name, a
 * priority, an index, a material id, a function value, three dimensioning flags and a position
 * object. It can also report whether it owns a given AECWallModifier and compute a width interval
 * from a base width. Returned wrappers differ in ownership: cast, createObject and GetPosition
 * follow the memory-transaction rule, GetMaterial always returns a non-owning id, and GetRealWidth
 * always returns an owning interval.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base AECImpObj receives the pointer upcast by CyneNix.AECWallStyleComp_SWIGUpcast, while
/// swigCPtr keeps the pointer as passed in.
/// </summary>
public class AECWallStyleComp : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallStyleComp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallStyleComp_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef references this wrapper, so it stays reachable for the duration of each native
    // call made with swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallStyleComp obj) {
    // A null component becomes a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // After a first Dispose the handle is zero, so repeat calls do no native work and only reach
      // the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deletion, so the native delete runs at most once per
          // wrapper.
          swigCMemOwn = false;
          CyneNix.delete_AECWallStyleComp(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so no method can call through it
        // after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallStyleComp cast(Teigha.Core.OdRxObject pObj) {
    // A null mt means no transaction is open, and the returned wrapper then owns the native
    // object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECWallStyleComp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallStyleComp ret = null;
    if(mt != null)
    {
    	// The owning wrapper is registered with the transaction, and the caller receives a second,
    	// non-owning wrapper over the same pointer.
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, true) as AECWallStyleComp);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, false) as AECWallStyleComp;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, true) as AECWallStyleComp;
      // The pending check comes after wrapping, so a failed native cast throws here even though
      // wrappers were already built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so the static descriptor is never deleted through this wrapper.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallStyleComp_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    // Reports the object's actual runtime class, which may differ from desc for a derived native
    // object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallStyleComp_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Non-owning result whose wrapper type is picked from the native object by the untyped helper.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallStyleComp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECWallStyleComp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A newly created native component follows the same ownership split between transaction and
    // caller as cast.
    IntPtr cPtr = CyneNix.AECWallStyleComp_createObject();
    AECWallStyleComp ret = null;
    if(mt != null)
    {
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, true) as AECWallStyleComp);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, false) as AECWallStyleComp;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleComp), cPtr, true) as AECWallStyleComp;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallStyleComp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallStyleComp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer's status comes back as an int and is cast directly to OdResult.
    int ret = CyneNix.AECWallStyleComp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallStyleComp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECWallStyleComp_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    // The string is handed to the native setter as is, with no check here for null or empty
    // values.
    CyneNix.AECWallStyleComp_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetPriority() {
    short ret = CyneNix.AECWallStyleComp_GetPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Priority is a 16-bit signed value, so it is limited to -32768 through 32767.
  /// </summary>
  public void SetPriority(short iPriority) {
    CyneNix.AECWallStyleComp_SetPriority(swigCPtr, iPriority);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallStyleCompPos GetPosition() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The position object follows the transaction rule. Without a transaction the caller must
    // dispose it to free the native side.
    IntPtr cPtr = CyneNix.AECWallStyleComp_GetPosition(swigCPtr);
    AECWallStyleCompPos ret = null;
    if(mt != null)
    {
    	// The as-cast yields null if the wrapper created for the native position is not an
    	// AECWallStyleCompPos.
    	mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleCompPos);
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECWallStyleCompPos;
    }
    else
    	ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleCompPos;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public ushort GetIndex() {
    ushort ret = CyneNix.AECWallStyleComp_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is unsigned 16-bit, covering 0 through 65535.
  /// </summary>
  public void SetIndex(ushort iIndex) {
    CyneNix.AECWallStyleComp_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // Unlike GetModStyle in the modifier class, the material id is always wrapped without
    // ownership and ignores any open transaction.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECWallStyleComp_GetMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECWallStyleComp_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public WallComponentFunction GetFunction() {
    // The native int is cast to WallComponentFunction without validation.
    WallComponentFunction ret = (WallComponentFunction)CyneNix.AECWallStyleComp_GetFunction(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFunction(WallComponentFunction eFunction) {
    CyneNix.AECWallStyleComp_SetFunction(swigCPtr, (int)eFunction);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDimensionLeft() {
    bool ret = CyneNix.AECWallStyleComp_IsDimensionLeft(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDimensionLeft(bool bDimension) {
    // Left, center and right dimensioning are stored as three independent flags, so setting one
    // does not clear the others.
    CyneNix.AECWallStyleComp_SetIsDimensionLeft(swigCPtr, bDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDimensionCenter() {
    bool ret = CyneNix.AECWallStyleComp_IsDimensionCenter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDimensionCenter(bool bDimension) {
    CyneNix.AECWallStyleComp_SetIsDimensionCenter(swigCPtr, bDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDimensionRight() {
    bool ret = CyneNix.AECWallStyleComp_IsDimensionRight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDimensionRight(bool bDimension) {
    CyneNix.AECWallStyleComp_SetIsDimensionRight(swigCPtr, bDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool OwnsModifier(AECWallModifier pModifier) {
    // A null modifier is passed as a zero handle through AECWallModifier.getCPtr, and the native
    // side alone decides the answer.
    bool ret = CyneNix.AECWallStyleComp_OwnsModifier(swigCPtr, AECWallModifier.getCPtr(pModifier));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeInterval GetRealWidth(double dBaseWidth) {
    // The interval is computed natively from dBaseWidth and returned as an owning wrapper, so the
    // caller is responsible for disposing it.
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECWallStyleComp_GetRealWidth(swigCPtr, dBaseWidth), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Works on a raw pointer, so it can be called before any wrapper exists for that pointer.
    string ret = CyneNix.AECWallStyleComp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
