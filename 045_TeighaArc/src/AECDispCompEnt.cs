/*
 * Wraps a native display-component entity so managed code can create, cast, query and edit it.
 * Each method passes the held native pointer to a CyneNix entry point, then rethrows any exception
 * the native side left pending before returning. Returned objects follow one ownership rule. With
 * a current memory transaction, an owning wrapper is registered with the transaction and a
 * non-owning one is returned; without one, the returned wrapper owns the native object. Display
 * properties come as get/set pairs on native state, a nested BlockFlags type exposes a 16-bit flag
 * field, and three enums name positions per axis.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDispCompEnt : AECDispComp {
  /// <summary>
  /// Pointer to the native object as this derived type; the base class keeps its own upcast copy,
  /// and each level clears only its own handle in Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  readonly private object locker = new object ();
  
  /// <summary>
  /// The base receives the pointer converted by AECDispCompEnt_SWIGUpcast while this class keeps
  /// the raw pointer; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDispCompEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDispCompEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper yields a zero handle, so callers passing null hand the native side a null
  /// pointer instead of dereferencing a null reference.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDispCompEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it. Ownership is cleared before the
  /// delete and the handle zeroed after it, so a second Dispose skips the delete. base.Dispose runs
  /// in every case so the base releases its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDispCompEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type and wraps the pointer it returns. With a
  /// current transaction, two wrappers share that pointer: the owning one goes to the transaction
  /// and the non-owning one is returned, so disposing the result does not delete the native object.
  /// Without a transaction the returned wrapper owns it.
  /// </summary>
  public static AECDispCompEnt cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDispCompEnt ret = null;
    if (mt != null)
    {
        mt.AddObject((AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, true));
        ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, false);
    }
    else
        ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, true);
    // Checked after wrapping: an error the native call recorded is rethrown here instead of
    // returning the wrapper built above.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor for this type, wrapped without ownership so disposing it does not delete the
  /// native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (Teigha.Core.OdRxClass), CyneNix.AECDispCompEnt_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the class of the native instance through swigCPtr, wrapped without ownership like desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (Teigha.Core.OdRxClass), CyneNix.AECDispCompEnt_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the extension object registered for protocolClass; the result is wrapped without
  /// ownership and without naming a managed type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDispCompEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native instance; ownership of the result follows the same transaction rule as
  /// cast.
  /// </summary>
  public static AECDispCompEnt createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompEnt_createObject();
    AECDispCompEnt ret = null;
    if (mt != null)
    {
        mt.AddObject((AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, true));
        ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, false);
    }
    else
        ret = (AECDispCompEnt) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDispCompEnt), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base to return the type code the native object reports.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDispCompEnt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDispCompEnt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from pFiler; the native result code is cast straight to OdResult,
  /// so a failure arrives as a return value unless the native side also left an exception pending.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDispCompEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this object's fields to pFiler, the counterpart of dxfInFields.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDispCompEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, so subclasses may replace how database-derived properties are applied.
  /// </summary>
  public virtual void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDispCompEnt_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsVisible() {
    bool ret = CyneNix.AECDispCompEnt_IsVisible(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsVisible(bool bVisible) {
    CyneNix.AECDispCompEnt_SetIsVisible(swigCPtr, bVisible);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The color wrapper is created without ownership and is not registered with any transaction, so
  /// disposing it does not free the native color.
  /// </summary>
  public Teigha.TD.OdCmColor GetColor() {
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECDispCompEnt_GetColor(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetColor(Teigha.TD.OdCmColor cColor) {
    CyneNix.AECDispCompEnt_SetColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object ids are built with new instead of the factory, but follow the same transaction rule as
  /// cast: the transaction keeps the owning id and the caller gets a non-owning one over the same
  /// pointer.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLayer() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompEnt_GetLayer(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayer(Teigha.TD.OdDbObjectId idLayer) {
    CyneNix.AECDispCompEnt_SetLayer(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLayer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership handling as GetLayer.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLinetype() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompEnt_GetLinetype(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinetype(Teigha.TD.OdDbObjectId idLinetype) {
    CyneNix.AECDispCompEnt_SetLinetype(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLinetype));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast directly to LineWeight, so a value with no named member is still
  /// returned unchanged.
  /// </summary>
  public Teigha.Core.LineWeight GetLineWeight() {
    Teigha.Core.LineWeight ret = (Teigha.Core.LineWeight)CyneNix.AECDispCompEnt_GetLineWeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the enum's integer value, so any LineWeight value, named or not, reaches the native
  /// setter.
  /// </summary>
  public void SetLineWeight(Teigha.Core.LineWeight eLineWeight) {
    CyneNix.AECDispCompEnt_SetLineWeight(swigCPtr, (int)eLineWeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLtScale() {
    double ret = CyneNix.AECDispCompEnt_GetLtScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLtScale(double dScale) {
    CyneNix.AECDispCompEnt_SetLtScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Cast from the native integer in the same way as GetLineWeight.
  /// </summary>
  public Teigha.Core.PlotStyleNameType GetPlotStyleNameType() {
    Teigha.Core.PlotStyleNameType ret = (Teigha.Core.PlotStyleNameType)CyneNix.AECDispCompEnt_GetPlotStyleNameType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPlotStyleNameType(Teigha.Core.PlotStyleNameType eType) {
    CyneNix.AECDispCompEnt_SetPlotStyleNameType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership handling as GetLayer.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPlotStyle() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDispCompEnt_GetPlotStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPlotStyle(Teigha.TD.OdDbObjectId idPlotStyle) {
    CyneNix.AECDispCompEnt_SetPlotStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idPlotStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool MayBeByMaterial() {
    bool ret = CyneNix.AECDispCompEnt_MayBeByMaterial(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMayBeByMaterial(bool bMayBeByMaterial) {
    CyneNix.AECDispCompEnt_SetMayBeByMaterial(swigCPtr, bMayBeByMaterial);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsByMaterial() {
    bool ret = CyneNix.AECDispCompEnt_IsByMaterial(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsByMaterial(bool bByMaterial) {
    CyneNix.AECDispCompEnt_SetIsByMaterial(swigCPtr, bByMaterial);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and protected: takes a raw pointer instead of swigCPtr and returns the class name the
  /// native side reports for it.
  /// </summary>
  protected static string getRealClassName (IntPtr ptr) {
    string ret = CyneNix.AECDispCompEnt_getRealClassName (ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Standalone wrapper around a native flag block, with its own ownership flag and finalizer
  /// instead of deriving from the display-component base.
  /// </summary>
  public class BlockFlags : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True when Dispose or the finalizer must delete the native block.
    /// </summary>
    protected bool swigCMemOwn;
    readonly private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public BlockFlags(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDispCompEnt.BlockFlags obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was not called; passes false because only native cleanup is left to do.
    /// </summary>
    ~BlockFlags() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The outer checks avoid the lock when nothing is owned. Inside the lock both conditions are
    /// tested again, and ownership is cleared before the native delete so a second pass cannot
    /// delete twice. The handle is zeroed whether or not this wrapper owned it.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
      lock(locker)
          {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
            {
               swigCMemOwn = false;
               CyneNix.delete_AECDispCompEnt_BlockFlags(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// 16-bit flag word read from and written to the native block on every access; nothing is
    /// cached in managed code.
    /// </summary>
    public ushort m_iFlags {
      set {
        CyneNix.AECDispCompEnt_BlockFlags_m_iFlags_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        ushort ret = CyneNix.AECDispCompEnt_BlockFlags_m_iFlags_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native block and owns it, so Dispose or the finalizer deletes it.
    /// </summary>
    public BlockFlags() : this(CyneNix.new_AECDispCompEnt_BlockFlags(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// C# numbers these from zero: exLeft is 0, exCenter 1 and exRight 2.
  /// </summary>
  public enum XPosition {
    exLeft,
    exCenter,
    exRight
  }

  /// <summary>
  /// Numbered from zero like XPosition: eyFront 0, eyCenter 1, eyBack 2.
  /// </summary>
  public enum YPosition {
    eyFront,
    eyCenter,
    eyBack
  }

  /// <summary>
  /// Numbered from zero: ezBottom 0, ezCenter 1, ezTop 2.
  /// </summary>
  public enum ZPosition {
    ezBottom,
    ezCenter,
    ezTop
  }

}

}
