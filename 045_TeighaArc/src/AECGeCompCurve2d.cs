/*
 * Wraps a native composite 2D curve so managed code can query and edit it: every member passes its
 * arguments as native handles to a static entry point on CyneNix, then checks
 * CyneNix.SWIGPendingException and rethrows any error the native side recorded. All instance
 * members share the handle in swigCPtr, and Dispose clears it, deleting the native object only
 * when this wrapper owns it. The factories (cast, createObject, the Create overloads) and the
 * members that return segments, arrays or attributes choose ownership by whether a memory
 * transaction is current. Create builds a new curve from a segment chain or contour, while Init
 * applies the same inputs to an existing one.
 */
namespace Teigha.Arc {
    using global::System;
    using global::System.Runtime.InteropServices;
    using global::System.ComponentModel;
    
    public class AECGeCompCurve2d : AECImpObj {
        /// <summary>
        /// Handle to this class's own native pointer; the base constructor is given the upcast
        /// pointer instead, which may be a different address, so each level keeps its own handle.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECGeCompCurve2d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeCompCurve2d_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	    public static HandleRef getCPtr(AECGeCompCurve2d obj) {
            // A null wrapper maps to a zero handle, so callers can pass null through to native
            // calls as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs under a lock on this instance so two disposals cannot both delete; swigCMemOwn is
        /// cleared before the delete and the handle is zeroed, so a second call does nothing at
        /// this level, and the base is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECGeCompCurve2d(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                base.Dispose(disposing);
            }
        }

      public static AECGeCompCurve2d cast(Teigha.Core.OdRxObject pObj) {
        // Ownership rule shared by every factory here: with a current transaction, an owning
        // wrapper is registered with the transaction and a second, non-owning wrapper is returned,
        // so the native object stays alive until the transaction lets it go; without one, the
        // returned wrapper owns it and frees it on Dispose.
        Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECGeCompCurve2d ret_Obj = null;
        if (mtr != null) {
          mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
          ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
        }
        else {
          ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
        }
	// Native errors do not cross the boundary as exceptions; they are stored as pending and
	// rethrown here, after the wrapper has already been built.
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
    }


      public static Teigha.Core.OdRxClass desc() {
        // The class descriptor is wrapped with ownership false, so disposing the returned object
        // does not delete the native descriptor.
        Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCompCurve2d_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
    }


    /// <summary>
    /// Gives the runtime class of the native object behind swigCPtr, whereas desc gives this
    /// class's descriptor without needing an instance.
    /// </summary>
    public virtual Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCompCurve2d_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Unlike isA, the result is wrapped by the helper that takes no managed type, and it is not
      // owned by the returned wrapper.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeCompCurve2d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECGeCompCurve2d createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_createObject();
    AECGeCompCurve2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
  }


    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECGeCompCurve2d_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public void referenceModule() {
      CyneNix.AECGeCompCurve2d_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native status arrives as an int and is only cast to OdResult; nothing here checks it,
      // so callers must test it themselves.
      int ret = CyneNix.AECGeCompCurve2d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
  }


    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECGeCompCurve2d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public bool IsClosed() {
      bool ret = CyneNix.AECGeCompCurve2d_IsClosed(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public void SetClosed(bool bClosed) {
      CyneNix.AECGeCompCurve2d_SetClosed(swigCPtr, bClosed);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public uint GetVertexCount() {
      uint ret = CyneNix.AECGeCompCurve2d_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    public uint GetSegmentCount() {
      uint ret = CyneNix.AECGeCompCurve2d_GetSegmentCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    /// <summary>
    /// The caller supplies ptVertex to receive the point, and the bulge comes back through the out
    /// parameter; the returned flag is the native call's result and should be checked before either
    /// output is used.
    /// </summary>
    public virtual bool GetVertexByIndex(uint iIndex, Teigha.Core.OdGePoint2d ptVertex, out double dBulge) {
      bool ret = CyneNix.AECGeCompCurve2d_GetVertexByIndex(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptVertex), out dBulge);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    /// <summary>
    /// Same pattern as GetVertexByIndex, with the caller supplying both end points; the overload
    /// below returns a segment object instead of filling outputs.
    /// </summary>
    public virtual bool GetSegmentByIndex(uint iIndex, Teigha.Core.OdGePoint2d ptVertex1, Teigha.Core.OdGePoint2d ptVertex2, out double dBulge) {
      bool ret = CyneNix.AECGeCompCurve2d_GetSegmentByIndex__SWIG_0(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(ptVertex1), Teigha.Core.OdGePoint2d.getCPtr(ptVertex2), out dBulge);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }


    /// <summary>
    /// Returns a new segment wrapper whose ownership follows the transaction rule described at
    /// cast.
    /// </summary>
    public AECGeSegment2d GetSegmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_GetSegmentByIndex__SWIG_1(swigCPtr, iIndex);
    AECGeSegment2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeSegment2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ret_Ptr, true));
      ret_Obj = (AECGeSegment2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeSegment2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSegment2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    /// <summary>
    /// All segments come back as one AECImpArray wrapper, owned under the same transaction rule.
    /// </summary>
    public AECImpArray GetSegments() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_GetSegments(swigCPtr);
    AECImpArray ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret_Ptr, true));
      ret_Obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpArray), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    /// <summary>
    /// The four Create overloads differ in the input (segment chain or contour) and in whether a
    /// segment class is supplied; each wraps the new native curve exactly as createObject does.
    /// </summary>
    public static AECGeCompCurve2d Create(Teigha.Core.OdGeSegmentChain2d rPolyline, Teigha.Core.OdRxClass pSegmentType) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_Create__SWIG_0(Teigha.Core.OdGeSegmentChain2d.getCPtr(rPolyline), Teigha.Core.OdRxClass.getCPtr(pSegmentType));
    AECGeCompCurve2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    public static AECGeCompCurve2d Create(Teigha.Core.OdGeSegmentChain2d rPolyline) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_Create__SWIG_1(Teigha.Core.OdGeSegmentChain2d.getCPtr(rPolyline));
    AECGeCompCurve2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    public static AECGeCompCurve2d Create(Teigha.FacetModeler.Contour2D rContour, Teigha.Core.OdRxClass pSegmentType) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_Create__SWIG_2(Teigha.FacetModeler.Contour2D.getCPtr(rContour), Teigha.Core.OdRxClass.getCPtr(pSegmentType));
    AECGeCompCurve2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    public static AECGeCompCurve2d Create(Teigha.FacetModeler.Contour2D rContour) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_Create__SWIG_3(Teigha.FacetModeler.Contour2D.getCPtr(rContour));
    AECGeCompCurve2d ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true));
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, false);
    }
    else {
      ret_Obj = (AECGeCompCurve2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCompCurve2d), ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    /// <summary>
    /// The Init overloads take the same inputs as Create but act on this curve's handle rather than
    /// returning a new wrapper.
    /// </summary>
    public void Init(Teigha.Core.OdGeSegmentChain2d rPolyline, Teigha.Core.OdRxClass pSegmentType) {
      CyneNix.AECGeCompCurve2d_Init__SWIG_0(swigCPtr, Teigha.Core.OdGeSegmentChain2d.getCPtr(rPolyline), Teigha.Core.OdRxClass.getCPtr(pSegmentType));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void Init(Teigha.Core.OdGeSegmentChain2d rPolyline) {
      CyneNix.AECGeCompCurve2d_Init__SWIG_1(swigCPtr, Teigha.Core.OdGeSegmentChain2d.getCPtr(rPolyline));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void Init(Teigha.FacetModeler.Contour2D rContour, Teigha.Core.OdRxClass pSegmentType) {
      CyneNix.AECGeCompCurve2d_Init__SWIG_2(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour), Teigha.Core.OdRxClass.getCPtr(pSegmentType));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void Init(Teigha.FacetModeler.Contour2D rContour) {
      CyneNix.AECGeCompCurve2d_Init__SWIG_3(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void SetDefaultSegmentType(Teigha.Core.OdRxClass pSegmentType) {
      CyneNix.AECGeCompCurve2d_SetDefaultSegmentType(swigCPtr, Teigha.Core.OdRxClass.getCPtr(pSegmentType));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// The caller supplies the contour that receives the result; nothing is returned.
    /// </summary>
    public void GetRawContour(Teigha.FacetModeler.Contour2D rContour) {
      CyneNix.AECGeCompCurve2d_GetRawContour(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// The attribute is wrapped by the helper that takes no managed type, so the cast to
    /// AECAttribute throws InvalidCastException if the wrapper built is of another type.
    /// </summary>
    public AECAttribute GetAttribute() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret_Ptr = CyneNix.AECGeCompCurve2d_GetAttribute(swigCPtr);
    AECAttribute ret_Obj = null;
    if (mtr != null) {
      mtr.AddObject(ret_Obj = (AECAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_Ptr, true));
      ret_Obj = (AECAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_Ptr, false);
    }
    else {
      ret_Obj = (AECAttribute)Teigha.Core.Helpers.odrxCreateObjectInternal(ret_Ptr, true);
    }
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret_Obj;
   }


    /// <summary>
    /// A null pAttr reaches the native call as a zero handle through getCPtr.
    /// </summary>
    public void SetAttribute(AECAttribute pAttr) {
      CyneNix.AECGeCompCurve2d_SetAttribute(swigCPtr, AECAttribute.getCPtr(pAttr));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void Translate(Teigha.Core.OdGeVector2d v) {
      CyneNix.AECGeCompCurve2d_Translate(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(v).Handle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    public void Reverse() {
      CyneNix.AECGeCompCurve2d_Reverse(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


    /// <summary>
    /// Takes a raw pointer rather than swigCPtr, so it can be called without any wrapper instance.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeCompCurve2d_getRealClassName(ptr);
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return ret;
  }
  
}}
