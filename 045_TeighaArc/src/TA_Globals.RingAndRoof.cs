/*
 * Wraps a ring, a roof profile and a roof segment for .NET. Each wrapper holds a handle to an
 * underlying object and forwards every call through CyneNix. Each class keeps its own HandleRef
 * beside the one its base builds from the upcast pointer. Dispose deletes the underlying object
 * only while the inherited swigCMemOwn flag is set. The factories cast and createObject check the
 * current MemoryTransaction: when one is active, it receives the owning wrapper and the caller
 * gets a non-owning one, so the transaction decides when the object is freed. Every forwarding
 * method checks SWIGPendingException after the call and rethrows any exception recorded during it
 * before returning.
 */
namespace Teigha.Arc
{
    using System;
    using Teigha.Core; using Teigha.TD;
    
    /// <summary>
    /// Extends AECGeCompCurve2d with three ring queries (hole flag, center of mass and area);
    /// everything else here mirrors the other two classes.
    /// </summary>
    public class AECGeRing : AECGeCompCurve2d {
      /// <summary>
      /// Holds this class's pointer exactly as passed to the constructor, not the upcast one;
      /// getCPtr hands it out and Dispose resets it to a zero pointer.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECGeRing(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeRing_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECGeRing obj) {
        // A null wrapper becomes a HandleRef with a zero pointer, so methods such as cast or
        // dxfInFields can be called with null without a NullReferenceException on this side.
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
        // Locking on the instance serializes concurrent Dispose calls. The second caller finds a
        // zero handle and goes straight to base.Dispose.
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              // The ownership flag is cleared before the delete call, so a repeated Dispose can
              // never delete the same object twice.
              swigCMemOwn = false;
              CyneNix.delete_AECGeRing(swigCPtr);
            }
            // The handle is zeroed even when this wrapper never owned the object, so later getCPtr
            // calls return a zero pointer instead of a stale one.
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

    /// <summary>
    /// Wraps the pointer returned by AECGeRing_cast. With a transaction active, two wrappers share
    /// that pointer: the transaction gets the one created with ownership true, and the caller gets
    /// the one created with false. Disposing the returned wrapper then clears its handle without
    /// deleting the object.
    /// </summary>
    public static AECGeRing cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRing_cast(OdRxObject.getCPtr(pObj));
      AECGeRing ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, true));
        ret = (AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, false);
      } else {
        ret = (AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, true);
      }
      // The pending-exception check comes after wrapping, so when it throws, the wrappers already
      // exist and, in the transaction case, one is already registered.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides the base class's static desc and returns a non-owning wrapper for this class's
    /// descriptor.
    /// </summary>
    public new static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRing_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this asks the instance through swigCPtr, so a disposed wrapper passes a zero
    /// pointer.
    /// </summary>
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRing_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
        // Uses odrxCreateObjectInternal with ownership false, so the returned extension object is
        // never deleted by disposing the wrapper.
        OdRxObject __ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeRing_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return __ret;
    }

    /// <summary>
    /// Follows the same ownership split as cast: the owning wrapper goes to the active transaction,
    /// otherwise the caller owns the new object outright.
    /// </summary>
    public new static AECGeRing createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRing_createObject();
      AECGeRing ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, true));
        ret = (AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, false);
      } else {
        ret = (AECGeRing)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRing), __ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      // The type code comes back as a ushort and is returned unchanged.
      ushort ret = CyneNix.AECGeRing_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      // Returns nothing; its only effect is whatever the forwarded call does for this instance.
      CyneNix.AECGeRing_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECGeRing_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The int result is cast straight to OdResult, so a value with no named enum member still
      // passes through unchanged.
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      // A null filer reaches the call as a zero pointer, through OdDbDxfFiler.getCPtr.
      CyneNix.AECGeRing_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsHole() {
      bool ret = CyneNix.AECGeRing_IsHole(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public OdGePoint2d GetCenterOfMass() {
      // The point wrapper is built with ownership true, so the caller's OdGePoint2d owns the
      // returned point value.
      OdGePoint2d ret = new OdGePoint2d(CyneNix.AECGeRing_GetCenterOfMass(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetArea() {
      // The area is returned exactly as the forwarded call computes it; no sign or unit handling
      // happens here.
      double ret = CyneNix.AECGeRing_GetArea(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    protected static new string getRealClassName(global::System.IntPtr ptr) {
      // Static and pointer-based, so it can name the class behind a raw pointer before any wrapper
      // exists; it hides the base version.
      string ret = CyneNix.AECGeRing_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

    /// <summary>
    /// Extends AECGeProfile with setters that shape a roof profile by heights, slopes, overhang and
    /// subsegment count.
    /// </summary>
    public class AECGeRoofProfile : AECGeProfile {
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECGeRoofProfile(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeRoofProfile_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECGeRoofProfile obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
        // Same serialized, delete-once disposal as AECGeRing: the flag is cleared before
        // delete_AECGeRoofProfile runs.
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECGeRoofProfile(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

    /// <summary>
    /// Same ownership split between the transaction and the caller as AECGeRing.cast.
    /// </summary>
    public static AECGeRoofProfile cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRoofProfile_cast(OdRxObject.getCPtr(pObj));
      AECGeRoofProfile ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, true));
        ret = (AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, false);
      } else {
        ret = (AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRoofProfile_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRoofProfile_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
        // The queried object is wrapped without ownership.
        OdRxObject __ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeRoofProfile_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return __ret;
    }

    /// <summary>
    /// With no transaction active, the caller owns the new profile and disposing it deletes the
    /// object.
    /// </summary>
    public new static AECGeRoofProfile createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRoofProfile_createObject();
      AECGeRoofProfile ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, true));
        ret = (AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, false);
      } else {
        ret = (AECGeRoofProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofProfile), __ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECGeRoofProfile_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECGeRoofProfile_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      // The int result is cast straight to OdResult.
      int ret = CyneNix.AECGeRoofProfile_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECGeRoofProfile_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetSingleSlope(double dBaseHeight, double dSlope, double dOverhang) {
      // The three values are forwarded in the order base height, slope, overhang; none is
      // range-checked on this side.
      CyneNix.AECGeRoofProfile_SetSingleSlope(swigCPtr, dBaseHeight, dSlope, dOverhang);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetDoubleSlope(double dBaseHeight, double dHeight2, double dSlope1, double dSlope2, double dOverhang) {
      // dHeight2 sits between the base height and the two slopes, so swapping arguments here would
      // silently pass a height as a slope.
      CyneNix.AECGeRoofProfile_SetDoubleSlope(swigCPtr, dBaseHeight, dHeight2, dSlope1, dSlope2, dOverhang);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void SetSubsegmentCount(uint iCount) {
      // Being unsigned, the count cannot be negative; zero is forwarded like any other value.
      CyneNix.AECGeRoofProfile_SetSubsegmentCount(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static new string getRealClassName(global::System.IntPtr ptr) {
      // Static lookup on a raw pointer, hiding the base version.
      string ret = CyneNix.AECGeRoofProfile_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

    /// <summary>
    /// Extends AECGeSegment2d with roof data: segment and face counts, overhang, base height, and
    /// per-face height and slope.
    /// </summary>
    public class AECGeRoofSegment : AECGeSegment2d {
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECGeRoofSegment(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeRoofSegment_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static System.Runtime.InteropServices.HandleRef getCPtr(AECGeRoofSegment obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
        // Serialized like the other two classes; delete_AECGeRoofSegment runs only while this
        // wrapper owns the object.
        lock(this) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECGeRoofSegment(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }

    /// <summary>
    /// Same two-wrapper handling when a transaction is active.
    /// </summary>
    public static AECGeRoofSegment cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRoofSegment_cast(OdRxObject.getCPtr(pObj));
      AECGeRoofSegment ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, true));
        ret = (AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, false);
      } else {
        ret = (AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRoofSegment_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeRoofSegment_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
        OdRxObject __ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeRoofSegment_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return __ret;
    }

    /// <summary>
    /// Creates a new segment with the same ownership rules as cast.
    /// </summary>
    public new static AECGeRoofSegment createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr __ret = CyneNix.AECGeRoofSegment_createObject();
      AECGeRoofSegment ret = null;
      if(mt != null) {
        mt.AddObject((AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, true));
        ret = (AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, false);
      } else {
        ret = (AECGeRoofSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeRoofSegment), __ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECGeRoofSegment_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECGeRoofSegment_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECGeRoofSegment_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECGeRoofSegment_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetSegmentCount() {
      // Returns the stored segment count; SetSegmentCount writes it.
      uint ret = CyneNix.AECGeRoofSegment_GetSegmentCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSegmentCount(uint iCount) {
      // Unsigned count forwarded without checks.
      CyneNix.AECGeRoofSegment_SetSegmentCount(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetOverhang() {
      // Paired with SetOverhang; values pass through untouched in both directions.
      double ret = CyneNix.AECGeRoofSegment_GetOverhang(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOverhang(double dOverhang) {
      CyneNix.AECGeRoofSegment_SetOverhang(swigCPtr, dOverhang);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetFaceCount() {
      // Returns the face count; the by-index accessors below take a face index.
      uint ret = CyneNix.AECGeRoofSegment_GetFaceCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFaceCount(uint iCount) {
      // Forwarded as given; changing it alters how many faces the index accessors refer to.
      CyneNix.AECGeRoofSegment_SetFaceCount(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetFaceHeightByIndex(uint iIndex) {
      // The index is sent as is, with no comparison against GetFaceCount on this side.
      double ret = CyneNix.AECGeRoofSegment_GetFaceHeightByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFaceHeightByIndex(uint iIndex, double dHeight) {
      // Like the getter, it forwards iIndex without checking it against GetFaceCount.
      CyneNix.AECGeRoofSegment_SetFaceHeightByIndex(swigCPtr, iIndex, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetFaceSlopeByIndex(uint iIndex) {
      // Per-face slope read, indexed like GetFaceHeightByIndex.
      double ret = CyneNix.AECGeRoofSegment_GetFaceSlopeByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFaceSlopeByIndex(uint iIndex, double dSlope) {
      // Writes the slope of face iIndex; dSlope is not checked here.
      CyneNix.AECGeRoofSegment_SetFaceSlopeByIndex(swigCPtr, iIndex, dSlope);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override uint GetSubsegmentCount() {
      // Overrides the base getter. This class has no matching setter, although AECGeRoofProfile
      // has SetSubsegmentCount.
      uint ret = CyneNix.AECGeRoofSegment_GetSubsegmentCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetBaseHeight() {
      // Paired with SetBaseHeight; neither wrapper method changes the value.
      double ret = CyneNix.AECGeRoofSegment_GetBaseHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBaseHeight(double dBaseHeight) {
      CyneNix.AECGeRoofSegment_SetBaseHeight(swigCPtr, dBaseHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override void copyFrom(OdRxObject pSource) {
      // A null source becomes a zero pointer through OdRxObject.getCPtr; this object's own handle
      // is the destination.
      CyneNix.AECGeRoofSegment_copyFrom(swigCPtr, OdRxObject.getCPtr(pSource));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    protected static new string getRealClassName(global::System.IntPtr ptr) {
      // Static name lookup for a raw pointer, hiding the base version.
      string ret = CyneNix.AECGeRoofSegment_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
