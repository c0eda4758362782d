using Teigha.FacetModeler;
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
  public class AECGiGeometry : Teigha.Core.OdGiGeometry {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new System.Object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECGiGeometry(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiGeometry_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECGiGeometry obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
#if !SWIG_DOTNET_1
    ~AECGiGeometry() {
      Dispose();
    }
    
    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECGiGeometry(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public static AECGiGeometry cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGiGeometry_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGiGeometry ret = null;
      if (mtr != null)
      {
          mtr.AddObject((AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
          ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiGeometry_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiGeometry_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiGeometry_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECGiGeometry createObject() {
      Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGiGeometry_createObject();
      AECGiGeometry ret = null;
      if (mtr != null)
      {
          mtr.AddObject((AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      }
      else
          ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECGiGeometry GetNullGeometry() {
      AECGiGeometry ret = (AECGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiGeometry_GetNullGeometry(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiGeometry GetTargetOdGiGeo() {
      Teigha.Core.OdGiGeometry ret = (Teigha.Core.OdGiGeometry)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiGeometry_GetTargetOdGiGeo(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void DrawSegment(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegment, uint uFlagsMask, uint uFlagsValue) {
      CyneNix.AECGiGeometry_DrawSegment__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegment), uFlagsMask, uFlagsValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawSegment(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegment, uint uFlagsMask) {
      CyneNix.AECGiGeometry_DrawSegment__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegment), uFlagsMask);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawSegment(SWIGTYPE_p_FacetModeler__IBulgeSeg2D rSegment) {
      CyneNix.AECGiGeometry_DrawSegment__SWIG_2(swigCPtr, SWIGTYPE_p_FacetModeler__IBulgeSeg2D.getCPtr(rSegment));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawContour(SWIGTYPE_p_FacetModeler__IContour2D rContour, uint uFlagsMask, uint uFlagsValue) {
      CyneNix.AECGiGeometry_DrawContour__SWIG_0(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour), uFlagsMask, uFlagsValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawContour(SWIGTYPE_p_FacetModeler__IContour2D rContour, uint uFlagsMask) {
      CyneNix.AECGiGeometry_DrawContour__SWIG_1(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour), uFlagsMask);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawContour(SWIGTYPE_p_FacetModeler__IContour2D rContour) {
      CyneNix.AECGiGeometry_DrawContour__SWIG_2(swigCPtr, SWIGTYPE_p_FacetModeler__IContour2D.getCPtr(rContour));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile(Profile2D rProfile, uint uFlagsMask, uint uFlagsValue) {
      CyneNix.AECGiGeometry_DrawProfile__SWIG_0(swigCPtr, Profile2D.getCPtr(rProfile), uFlagsMask, uFlagsValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile(Profile2D rProfile, uint uFlagsMask) {
      CyneNix.AECGiGeometry_DrawProfile__SWIG_1(swigCPtr, Profile2D.getCPtr(rProfile), uFlagsMask);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile(Profile2D rProfile) {
      CyneNix.AECGiGeometry_DrawProfile__SWIG_2(swigCPtr, Profile2D.getCPtr(rProfile));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile3D(Profile3D rProfile, uint uFlagsMask, uint uFlagsValue) {
      CyneNix.AECGiGeometry_DrawProfile3D__SWIG_0(swigCPtr, Profile3D.getCPtr(rProfile), uFlagsMask, uFlagsValue);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile3D(Profile3D rProfile, uint uFlagsMask) {
      CyneNix.AECGiGeometry_DrawProfile3D__SWIG_1(swigCPtr, Profile3D.getCPtr(rProfile), uFlagsMask);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawProfile3D(Profile3D rProfile) {
      CyneNix.AECGiGeometry_DrawProfile3D__SWIG_2(swigCPtr, Profile3D.getCPtr(rProfile));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawBody(SWIGTYPE_p_FacetModeler__Body rBody) {
      CyneNix.AECGiGeometry_DrawBody(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawHatch(Profile2D rProfile2D, Teigha.Core.OdGePoint2d ptHatchOrigin) {
      CyneNix.AECGiGeometry_DrawHatch__SWIG_0(swigCPtr, Profile2D.getCPtr(rProfile2D), Teigha.Core.OdGePoint2d.getCPtr(ptHatchOrigin));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawHatch(Profile2D rProfile2D) {
      CyneNix.AECGiGeometry_DrawHatch__SWIG_1(swigCPtr, Profile2D.getCPtr(rProfile2D));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawHatch(Profile2D rProfile2D, AECDispCompHatch pDCHatchPattern, double dRotationOverride) {
      CyneNix.AECGiGeometry_DrawHatch__SWIG_2(swigCPtr, Profile2D.getCPtr(rProfile2D), AECDispCompHatch.getCPtr(pDCHatchPattern), dRotationOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawHatch(Profile2D rProfile2D, AECDispCompHatch pDCHatchPattern) {
      CyneNix.AECGiGeometry_DrawHatch__SWIG_3(swigCPtr, Profile2D.getCPtr(rProfile2D), AECDispCompHatch.getCPtr(pDCHatchPattern));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawBlock(Teigha.TD.OdDbObjectId idBlock, Teigha.Core.OdGeVector3d vOffset, Teigha.Core.OdGeVector3d vOwnerDimension, BlockTraits rBlockTraits, bool bIgnoreMirrorOffset) {
      CyneNix.AECGiGeometry_DrawBlock__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.Core.OdGeVector3d.getCPtr(vOffset), Teigha.Core.OdGeVector3d.getCPtr(vOwnerDimension), BlockTraits.getCPtr(rBlockTraits), bIgnoreMirrorOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawBlock(Teigha.TD.OdDbObjectId idBlock, Teigha.Core.OdGeVector3d vOffset, Teigha.Core.OdGeVector3d vOwnerDimension, BlockTraits rBlockTraits) {
      CyneNix.AECGiGeometry_DrawBlock__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.Core.OdGeVector3d.getCPtr(vOffset), Teigha.Core.OdGeVector3d.getCPtr(vOwnerDimension), BlockTraits.getCPtr(rBlockTraits));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void PushMask(Profile2D rRegion, MaskTypes eType) {
      CyneNix.AECGiGeometry_PushMask(swigCPtr, Profile2D.getCPtr(rRegion), (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void PopMask(uint iCount) {
      CyneNix.AECGiGeometry_PopMask__SWIG_0(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void PopMask() {
      CyneNix.AECGiGeometry_PopMask__SWIG_1(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual void DrawBodyPlan(SWIGTYPE_p_FacetModeler__Body rBody) {
      CyneNix.AECGiGeometry_DrawBodyPlan(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
#endif
  }
}
