namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECGiDrawStandaloneImpl : AECGiDrawImpl {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private System.Object locker = new System.Object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECGiDrawStandaloneImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiDrawStandaloneImpl_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECGiDrawStandaloneImpl obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      base.Dispose();
    }

#if !SWIG_DOTNET_1
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass pClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(pClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECGiDrawImpl createObject() {
      Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGiDrawStandaloneImpl_createObject();
      AECGiDrawImpl ret = null;
      if (mtr != null)
      {
          mtr.AddObject((AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
          ret = (AECGiDrawImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool Initialize(Teigha.Core.OdGiWorldDraw pOdDraw) {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_Initialize__SWIG_0(swigCPtr, Teigha.Core.OdGiWorldDraw.getCPtr(pOdDraw));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool Initialize(Teigha.Core.OdGiViewportDraw pOdDraw) {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_Initialize__SWIG_1(swigCPtr, Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool PushEntity(EntityStub Entity) {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_PushEntity(swigCPtr, EntityStub.getCPtr(Entity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool PopEntity(EntityStub Entity) {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_PopEntity__SWIG_0(swigCPtr, EntityStub.getCPtr(Entity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool PopEntity() {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_PopEntity__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool PushContext(AECGiContext ptrContext) {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_PushContext(swigCPtr, AECGiContext.getCPtr(ptrContext));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override bool PopContext() {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_PopContext(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override AECGiTraits Traits() {
      AECGiTraits ret = (AECGiTraits)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_Traits(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override AECGiGeometry Geo() {
      AECGiGeometry ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_Geo(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override AECGiContext Context() {
      AECGiContext ret = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_Context(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiRegenType regenType() {
      int ret = CyneNix.AECGiDrawStandaloneImpl_regenType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdGiRegenType)ret;
    }

    public virtual bool regenAbort() {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_regenAbort(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiSubEntityTraits subEntityTraits() {
      Teigha.Core.OdGiSubEntityTraits ret = (Teigha.Core.OdGiSubEntityTraits)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_subEntityTraits(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiGeometry rawGeometry() {
      Teigha.Core.OdGiGeometry ret = (Teigha.Core.OdGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_rawGeometry(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool isDragging() {
      bool ret = CyneNix.AECGiDrawStandaloneImpl_isDragging(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double deviation(Teigha.Core.OdGiDeviationType deviationType, Teigha.Core.OdGePoint3d pointOnCurve) {
      double ret = CyneNix.AECGiDrawStandaloneImpl_deviation(swigCPtr, (int)deviationType, Teigha.Core.OdGePoint3d.getCPtr(pointOnCurve));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual uint numberOfIsolines() {
      uint ret = CyneNix.AECGiDrawStandaloneImpl_numberOfIsolines(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiContext context() {
      Teigha.Core.OdGiContext ret = (Teigha.Core.OdGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiDrawStandaloneImpl_context(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
#endif
  }
}
