/*
 * Wraps a native AECGeGridUVW object, a grid that adds a third, Z, direction to what AECGeGridUV
 * offers. Each method passes the stored native handle to a matching CyneNix entry point and
 * rethrows any pending native exception afterwards. The Z setters and getters, the cell count, the
 * grid-line edits and Regenerate all act on the native object; no values are kept on the .NET
 * side. Methods that return wrapped objects (cast, createObject, GetVolumeByIndex, GetVolumes)
 * share one ownership rule. When a memory transaction is active, the transaction owns the native
 * object; otherwise the returned wrapper does. Dispose releases this level's handle before the
 * base releases its own.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    public class AECGeGridUVW : AECGeGridUV {
      /// <summary>
      /// Native handle typed for this class, distinct from the upcast copy held by the base.
      /// Dispose zeroes it, and that zero marks the wrapper as released.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();
      /// <summary>
      /// cMemoryOwn decides whether Dispose deletes the native object. The base is given the upcast
      /// pointer, so each level keeps a pointer typed for itself.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECGeGridUVW(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridUVW_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }
          
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECGeGridUVW obj) {
        // A null wrapper yields a zero handle, so the native side receives a null pointer instead
        // of this method throwing.
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
          
      protected override void Dispose(bool disposing) {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                // Clearing the flag before delete means a second Dispose finds nothing to delete.
                // The handle is zeroed below even for non-owning wrappers.
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECGeGridUVW(swigCPtr);
                }
                swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
          }
      }
          
      /// <summary>
      /// Inside an active memory transaction, an owning wrapper goes to the transaction and the
      /// caller receives a non-owning view, so the object outlives the wrapper until the
      /// transaction ends. With no transaction, the returned wrapper owns the object.
      /// </summary>
      public static new AECGeGridUVW cast(Teigha.Core.OdRxObject pObj) { 
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVW_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
        AECGeGridUVW ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, true) as AECGeGridUVW);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, false) as AECGeGridUVW;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, true) as AECGeGridUVW;
        // Checked only after wrapping. In the transaction case, the owning wrapper is already
        // registered if this throws.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      new public static Teigha.Core.OdRxClass desc() { 
        // The descriptor is wrapped non-owning, so disposing it leaves the native class descriptor
        // intact.
        Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVW_desc(), false) as Teigha.Core.OdRxClass;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override Teigha.Core.OdRxClass isA() {
        Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeGridUVW_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVW_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
        // No target type is given to the factory here, unlike isA. The wrapper does not own the
        // result.
        Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// Applies the same transaction-or-caller ownership split as cast to a freshly created
      /// object.
      /// </summary>
      new public static AECGeGridUVW createObject() { 
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVW_createObject();
        AECGeGridUVW ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, true) as AECGeGridUVW);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, false) as AECGeGridUVW;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVW), cPtr, true) as AECGeGridUVW;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECGeGridUVW_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void referenceModule() {
        CyneNix.AECGeGridUVW_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECGeGridUVW_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        // The int status is cast to OdResult unchecked. An unknown code passes through as an
        // undefined enum value.
        return (Teigha.Core.OdResult)ret;
      }
      
      public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
        CyneNix.AECGeGridUVW_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// This getter and the Z setters below forward values unchanged. No range or sign check
      /// happens on this side, so any validation is left to the native object.
      /// </summary>
      public double GetZDimension() {
        double ret = CyneNix.AECGeGridUVW_GetZDimension(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void SetZDimension(double dDimension) {
        CyneNix.AECGeGridUVW_SetZDimension(swigCPtr, dDimension);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public double GetZBaySize() {
        double ret = CyneNix.AECGeGridUVW_GetZBaySize(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void SetZBaySize(double dSize) {
        CyneNix.AECGeGridUVW_SetZBaySize(swigCPtr, dSize);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public double GetZStartOffset() {
        double ret = CyneNix.AECGeGridUVW_GetZStartOffset(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void SetZStartOffset(double dOffset) {
        CyneNix.AECGeGridUVW_SetZStartOffset(swigCPtr, dOffset);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public double GetZEndOffset() {
        double ret = CyneNix.AECGeGridUVW_GetZEndOffset(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      public void SetZEndOffset(double dOffset) {
        CyneNix.AECGeGridUVW_SetZEndOffset(swigCPtr, dOffset);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public SpacingType GetZSpacingType() {
        int ret = CyneNix.AECGeGridUVW_GetZSpacingType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        // The enum crosses the boundary as its int value, in both directions. An undefined value
        // is not rejected here.
        return (SpacingType)ret;
      }
          
      public void SetZSpacingType(SpacingType eType) {
        CyneNix.AECGeGridUVW_SetZSpacingType(swigCPtr, (int)eType);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// Together with GetVolumeByIndex, this lets a caller walk the volumes using indexes from 0
      /// to the count minus 1.
      /// </summary>
      public uint GetVolumeCount() {
        uint ret = CyneNix.AECGeGridUVW_GetVolumeCount(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// iIndex is passed on without comparison to GetVolumeCount. The untyped factory result is
      /// cast with as, so an object of another type yields null. Ownership follows the transaction
      /// split: the transaction owns the object if one is active, otherwise the returned wrapper
      /// does.
      /// </summary>
      public AECLayoutGrid3dVolume GetVolumeByIndex(uint iIndex) {
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVW_GetVolumeByIndex(swigCPtr, iIndex);
        AECLayoutGrid3dVolume ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECLayoutGrid3dVolume);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECLayoutGrid3dVolume;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECLayoutGrid3dVolume;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// Uses the same ownership split as GetVolumeByIndex, but returns the volumes as one
      /// AECImpArray wrapper. The as cast gives null if the factory produces another type.
      /// </summary>
      public AECImpArray GetVolumes() {
        var locMMT = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECGeGridUVW_GetVolumes(swigCPtr);
        AECImpArray ret = null;
        if (locMMT != null)
        {
            locMMT.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
            ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
        }
        else
            ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// Returns nothing, so any result can only come back through the caller's intDimension. The
      /// caller must pass a live interval.
      /// </summary>
      public void GetRealZDimension(Teigha.Core.OdGeInterval intDimension) {
        CyneNix.AECGeGridUVW_GetRealZDimension(swigCPtr, Teigha.Core.OdGeInterval.getCPtr(intDimension));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// Like GetRealZDimension, this returns nothing. Any positions can come back only through the
      /// vector the caller supplies.
      /// </summary>
      public void GetRealZPositions(Teigha.Core.StdVectorDouble aPos) {
        CyneNix.AECGeGridUVW_GetRealZPositions(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(aPos));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public uint GetZCellCount() {
        uint ret = CyneNix.AECGeGridUVW_GetZCellCount(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
          
      /// <summary>
      /// The count is passed as given. Zero or very large values are not filtered on this side.
      /// </summary>
      public void SetZCellCount(uint iCount) {
        CyneNix.AECGeGridUVW_SetZCellCount(swigCPtr, iCount);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// The X and Y grid-line edits override the base versions. Calls made through an AECGeGridUV
      /// reference therefore still reach the AECGeGridUVW entry points.
      /// </summary>
      public override void AddXGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_AddXGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// Takes both the current and the new location and hands them to native code unchanged.
      /// </summary>
      public override void ModeXGridLine(double dLocation, double dNewLocation) {
        CyneNix.AECGeGridUVW_ModeXGridLine(swigCPtr, dLocation, dNewLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override void RemoveXGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_RemoveXGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override void AddYGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_AddYGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override void ModeYGridLine(double dLocation, double dNewLocation) {
        CyneNix.AECGeGridUVW_ModeYGridLine(swigCPtr, dLocation, dNewLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public override void RemoveYGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_RemoveYGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// The Z-line edits are neither virtual nor overrides, so subclasses cannot override them.
      /// They are reached only through a reference typed as this class or a subclass.
      /// </summary>
      public void AddZGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_AddZGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public void ModeZGridLine(double dLocation, double dNewLocation) {
        CyneNix.AECGeGridUVW_ModeZGridLine(swigCPtr, dLocation, dNewLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      public void RemoveZGridLine(double dLocation) {
        CyneNix.AECGeGridUVW_RemoveZGridLine(swigCPtr, dLocation);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
          
      /// <summary>
      /// Overrides the base method, so calling Regenerate on an AECGeGridUV reference to this
      /// object runs the AECGeGridUVW native entry point.
      /// </summary>
      public override void Regenerate() {
        CyneNix.AECGeGridUVW_Regenerate(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }
      
      protected static string getRealClassName(global::System.IntPtr ptr) {
        // Static and takes a raw pointer, so it needs no wrapper instance or swigCPtr.
        string ret = CyneNix.AECGeGridUVW_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }
    }
}
