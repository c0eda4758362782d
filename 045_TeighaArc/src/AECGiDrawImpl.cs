/*
 * Extends the native drawing wrapper with calls that drive its drawing state: initialisation from
 * a world or viewport draw, entity and context push and pop, clipping start and stop, saving and
 * restoring state through a StacksSaver, and access to the original draw interfaces. Each call
 * forwards this class's native pointer to a CyneNix entry point and rethrows any exception that
 * call left pending. Ownership follows the base: factories follow the memory transaction, and
 * accessors return non-owning wrappers. The nested StacksFrame is a separate disposable wrapper
 * whose counters and saver are read and written on the native object at every access.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECGiDrawImpl : AECGiDraw {
  /// <summary>
  /// This class's own native pointer. It hides the base field of the same name, and the base keeps
  /// the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object ();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGiDrawImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiDrawImpl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGiDrawImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECGiDrawImpl() {
    Dispose();
  }

  /// <summary>
  /// Shares the inherited ownership flag with AECGiDraw and its base. Because the flag is false
  /// after this delete, base.Dispose only zeroes its own pointer and does not free the object a
  /// second time.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero)
    {
      if(swigCMemOwn)
      {
        lock(locker)
        {
          // Second check under the lock closes the gap between the first test and acquiring the
          // lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            swigCMemOwn = false;
            CyneNix.delete_AECGiDrawImpl(swigCPtr);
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
  /// Same transaction rule as createObject. With a current transaction the caller's wrapper never
  /// owns the result.
  /// </summary>
  public static AECGiDrawImpl cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDrawImpl_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGiDrawImpl retObject = null;
    // The owning wrapper is handed to the transaction, and a second, non-owning wrapper over the
    // same pointer is returned.
    if (memTr != null) {
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the native class of this object.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGiDrawImpl createObject() {
    Teigha.Core.MemoryTransaction memTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiDrawImpl_createObject();
    AECGiDrawImpl retObject = null;
    if (memTr != null) {
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      memTr.AddObject(retObject);
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Initialize, PushEntity, PopEntity, PushContext and PopContext return the native call's bool
  /// unchanged. The wrapper does not check it.
  /// </summary>
  public virtual bool Initialize(Teigha.Core.OdGiWorldDraw pOdDraw) {
    bool ret = CyneNix.AECGiDrawImpl_Initialize__SWIG_0(swigCPtr, Teigha.Core.OdGiWorldDraw.getCPtr(pOdDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool Initialize(Teigha.Core.OdGiViewportDraw pOdDraw) {
    bool ret = CyneNix.AECGiDrawImpl_Initialize__SWIG_1(swigCPtr, Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with PopEntity. The native side decides whether an unmatched pop succeeds.
  /// </summary>
  public virtual bool PushEntity(EntityStub Entity) {
    bool ret = CyneNix.AECGiDrawImpl_PushEntity(swigCPtr, EntityStub.getCPtr(Entity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool PopEntity(EntityStub Entity) {
    bool ret = CyneNix.AECGiDrawImpl_PopEntity__SWIG_0(swigCPtr, EntityStub.getCPtr(Entity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Argument-free overload of PopEntity, using a separate native entry point.
  /// </summary>
  public virtual bool PopEntity() {
    bool ret = CyneNix.AECGiDrawImpl_PopEntity__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool PushContext(AECGiContext ptrContext) {
    bool ret = CyneNix.AECGiDrawImpl_PushContext(swigCPtr, AECGiContext.getCPtr(ptrContext));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool PopContext() {
    bool ret = CyneNix.AECGiDrawImpl_PopContext(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGiCommonDraw CommonDraw() {
    Teigha.Core.OdGiCommonDraw ret = (Teigha.Core.OdGiCommonDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_CommonDraw(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_AECGi__MaskClipper GetClipper() {
    // A zero pointer becomes null. Otherwise the wrapper does not own the clipper, so disposing it
    // leaves the native clipper alone.
    IntPtr cPtr = CyneNix.AECGiDrawImpl_GetClipper(swigCPtr);
    SWIGTYPE_p_AECGi__MaskClipper ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECGi__MaskClipper(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override RegenTypeExt GetRegenTypeExt() {
    // Overrides the base accessor with this class's entry point, so calls through an AECGiDraw
    // reference reach this one.
    RegenTypeExt ret = (RegenTypeExt)CyneNix.AECGiDrawImpl_GetRegenTypeExt(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as GetClipper.
  /// </summary>
  public virtual SWIGTYPE_p_AECGi__MaskClipper StartClipping() {
    IntPtr cPtr = CyneNix.AECGiDrawImpl_StartClipping(swigCPtr);
    SWIGTYPE_p_AECGi__MaskClipper ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECGi__MaskClipper(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void StopClipping() {
    CyneNix.AECGiDrawImpl_StopClipping(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SaveState and RestoreState both pass the StacksSaver's pointer. A null saver arrives on the
  /// native side as a null pointer.
  /// </summary>
  public void SaveState(StacksSaver pSaver) {
    CyneNix.AECGiDrawImpl_SaveState(swigCPtr, StacksSaver.getCPtr(pSaver));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RestoreState(StacksSaver pSaver) {
    CyneNix.AECGiDrawImpl_RestoreState(swigCPtr, StacksSaver.getCPtr(pSaver));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each Pushed and Popped method forwards one call with no arguments and no result.
  /// </summary>
  public void PushedTransform() {
    CyneNix.AECGiDrawImpl_PushedTransform(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void PoppedTransform() {
    CyneNix.AECGiDrawImpl_PoppedTransform(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void PushedMask() {
    CyneNix.AECGiDrawImpl_PushedMask(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void PoppedMask() {
    CyneNix.AECGiDrawImpl_PoppedMask(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void PushedClipBoundary() {
    CyneNix.AECGiDrawImpl_PushedClipBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void PoppedClipBoundary() {
    CyneNix.AECGiDrawImpl_PoppedClipBoundary(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGiCommonDraw originalCommonDraw() {
    // The original draw accessors return non-owning wrappers, so disposing them leaves the native
    // draw objects alone.
    Teigha.Core.OdGiCommonDraw ret = (Teigha.Core.OdGiCommonDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_originalCommonDraw(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGiWorldDraw originalWorldDraw() {
    Teigha.Core.OdGiWorldDraw ret = (Teigha.Core.OdGiWorldDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_originalWorldDraw(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGiViewportDraw originalViewportDraw() {
    Teigha.Core.OdGiViewportDraw ret = (Teigha.Core.OdGiViewportDraw)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawImpl_originalViewportDraw(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Standalone disposable wrapper, not an OdRxObject. It declares its own ownership flag and has
  /// no base Dispose to chain to.
  /// </summary>
  public class StacksFrame : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object ();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public StacksFrame(IntPtr cPtr, bool cMemoryOwn) {
      // Ownership is set before the pointer, so the instance is consistent by the time a
      // constructor body runs.
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(StacksFrame obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~StacksFrame() {
      Dispose();
    }

    /// <summary>
    /// Deletes the native frame at most once when owned, then zeroes the pointer. Later calls only
    /// suppress finalization.
    /// </summary>
    public virtual void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker)
          {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECGiDrawImpl_StacksFrame(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The native frame is created and wrapped as owned before the body runs. If an exception is
    /// pending it is thrown after that, and the owned wrapper is left for the finalizer.
    /// </summary>
    public StacksFrame(StacksSaver pSS) : this(CyneNix.new_AECGiDrawImpl_StacksFrame__SWIG_0(StacksSaver.getCPtr(pSS)), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Argument-free overload. It also takes ownership of the new native frame.
    /// </summary>
    public StacksFrame() : this(CyneNix.new_AECGiDrawImpl_StacksFrame__SWIG_1(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads and writes go straight to the native field. The getter returns null for a zero
    /// pointer, or a new non-owning StacksSaver wrapper on each read.
    /// </summary>
    public StacksSaver m_pSaver {
      set {
        CyneNix.AECGiDrawImpl_StacksFrame_m_pSaver_set(swigCPtr, StacksSaver.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = CyneNix.AECGiDrawImpl_StacksFrame_m_pSaver_get(swigCPtr);
        StacksSaver ret = (cPtr == IntPtr.Zero) ? null : new StacksSaver(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// m_iTransforms, m_iMasks and m_iBoundaries are not cached. Each get and set is a native call
    /// on the frame's field.
    /// </summary>
    public int m_iTransforms {
      set {
        CyneNix.AECGiDrawImpl_StacksFrame_m_iTransforms_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = CyneNix.AECGiDrawImpl_StacksFrame_m_iTransforms_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int m_iMasks {
      set {
        CyneNix.AECGiDrawImpl_StacksFrame_m_iMasks_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = CyneNix.AECGiDrawImpl_StacksFrame_m_iMasks_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int m_iBoundaries {
      set {
        CyneNix.AECGiDrawImpl_StacksFrame_m_iBoundaries_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = CyneNix.AECGiDrawImpl_StacksFrame_m_iBoundaries_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}

}
