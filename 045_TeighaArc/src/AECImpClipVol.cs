/*
 * Wraps a native clip-volume object so managed code can read and change it. Each method passes the
 * stored native handle and its arguments to a matching CyneNix entry point. It then rethrows any
 * exception the native call left pending. The wrapper keeps two views of one native pointer: the
 * upcast one held by the base class and its own in swigCPtr, which Dispose releases before handing
 * on to the base. Objects returned by cast and createObject are owned either by the current memory
 * transaction or by the returned wrapper, never both. Vertex, entity and subdivision lists are
 * reached by count and index, with no range check on the managed side.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  
  public class AECImpClipVol : Teigha.Arc.AECImpLayoutTool {
    /// <summary>
    /// Native pointer of this exact type, used for every call in this class, while the base class
    /// keeps its own upcast pointer for its own calls.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Guards the ownership test and delete in Dispose so that the native object is deleted at most
    /// once when Dispose is entered from more than one thread.
    /// </summary>
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECImpClipVol(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpClipVol_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECImpClipVol obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer runs the same Dispose, which deletes the native object only if this wrapper
    /// still owns it.
    /// </summary>
    ~AECImpClipVol() {
      Dispose();
    }

    public override void Dispose() {
      // A zeroed handle means this part was already released, so a repeat call goes straight on to
      // the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // Tested again inside the lock because another thread may have deleted the object
            // between the outer test and taking the lock. Clearing the flag before the delete
            // keeps a re-entrant call from deleting twice.
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECImpClipVol(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // The handle is zeroed even when this wrapper never owned the object, so a second Dispose
        // skips this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once this part is released, finalization is not needed. The base class then runs its own
      // disposal on the upcast pointer.
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Asks native code to cast pObj to this type and wraps the pointer it returns.
    /// </summary>
    public static new AECImpClipVol cast(Teigha.Core.OdRxObject pObj) {
      global::Teigha.Core.MemoryTransaction memTr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret =  CyneNix.AECImpClipVol_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECImpClipVol returnValue = null;
      // With an open memory transaction, the transaction gets an owning wrapper and the caller
      // gets a non-owning one over the same pointer. The object then lives until the transaction
      // ends, and disposing the returned wrapper does not delete it. With no transaction, the
      // caller's wrapper is the owner.
      if (memTr != null) {
      	  memTr.AddObject((AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, true));
      	  returnValue = (AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
          returnValue = (AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, true);
      // Native errors are recorded instead of being thrown across the interop boundary, and they
      // are rethrown here after the result is wrapped.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public static new Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing the returned object never
      // deletes the native descriptor; isA and queryX do the same.
      Teigha.Core.OdRxClass returnValue = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVol_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass returnValue = (Teigha.Core.OdRxClass)Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVol_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject returnValue = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpClipVol_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// Creates a new native instance and splits ownership between transaction and caller exactly as
    /// cast does.
    /// </summary>
    public static new AECImpClipVol createObject() {
      global::Teigha.Core.MemoryTransaction memTr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret =  CyneNix.AECImpClipVol_createObject();
      AECImpClipVol returnValue = null;
      if (memTr != null) {
          memTr.AddObject((AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, true));
          returnValue = (AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
          returnValue = (AECImpClipVol)Core.Helpers.odrxCreateObjectInternal(ret, true); 
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override ushort GetAECType() {
      ushort returnValue = CyneNix.AECImpClipVol_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void referenceModule() {
      CyneNix.AECImpClipVol_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The In variants read this object's fields from the filer and report the result as an
    /// OdResult. The matching Out variants write the fields and return nothing.
    /// </summary>
    public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVol_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
      CyneNix.AECImpClipVol_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVol_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECImpClipVol_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetVertexCount() {
      uint returnValue = CyneNix.AECImpClipVol_GetVertexCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// The new count goes to native code unchanged; this wrapper keeps no copy of the vertices.
    /// </summary>
    public void SetVertexCount(uint iCount) {
      CyneNix.AECImpClipVol_SetVertexCount(swigCPtr, iCount);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// uIndex is passed through without a range check here, as are the indexes of the other ByIndex
    /// methods.
    /// </summary>
    public Teigha.Core.OdGePoint2d GetVertexByIndex(uint uIndex) {
      // The point wrapper is created without ownership, so disposing it never deletes the native
      // point.
      Teigha.Core.OdGePoint2d returnValue = new Teigha.Core.OdGePoint2d(CyneNix.AECImpClipVol_GetVertexByIndex(swigCPtr, uIndex), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetVertexByIndex(uint uIndex, Teigha.Core.OdGePoint2d pt) {
      CyneNix.AECImpClipVol_SetVertexByIndex(swigCPtr, uIndex, Teigha.Core.OdGePoint2d.getCPtr(pt));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetEntityCount() {
      uint returnValue = CyneNix.AECImpClipVol_GetEntityCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public Teigha.TD.OdDbObjectId GetEntityByIndex(uint uIndex) {
      // Unlike the vertex getter, the id wrapper is created with ownership and deletes the native
      // id it wraps when disposed.
      Teigha.TD.OdDbObjectId returnValue = new Teigha.TD.OdDbObjectId(CyneNix.AECImpClipVol_GetEntityByIndex(swigCPtr, uIndex), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// Entities are identified by object id, and AddEntity and RemoveEntity pass that id's native
    /// pointer.
    /// </summary>
    public void AddEntity(Teigha.TD.OdDbObjectId idEntity) {
      CyneNix.AECImpClipVol_AddEntity(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveEntity(Teigha.TD.OdDbObjectId idEntity) {
      CyneNix.AECImpClipVol_RemoveEntity(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveEntities() {
      CyneNix.AECImpClipVol_RemoveEntities(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public uint GetSubdivisionCount() {
      uint returnValue = CyneNix.AECImpClipVol_GetSubdivisionCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public double GetSubdivisionByIndex(uint uIndex) {
      double returnValue = CyneNix.AECImpClipVol_GetSubdivisionByIndex(swigCPtr, uIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// Subdivisions are plain doubles. RemoveSubdivision takes the value itself rather than an
    /// index, unlike GetSubdivisionByIndex.
    /// </summary>
    public void AddSubdivision(double dSubdivision) {
      CyneNix.AECImpClipVol_AddSubdivision(swigCPtr, dSubdivision);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveSubdivision(double dSubdivision) {
      CyneNix.AECImpClipVol_RemoveSubdivision(swigCPtr, dSubdivision);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveSubdivisions() {
      CyneNix.AECImpClipVol_RemoveSubdivisions(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The angle and height getters and setters pass doubles to and from native code unchanged,
    /// with no managed-side check.
    /// </summary>
    public double GetStartAngle() {
      double returnValue = CyneNix.AECImpClipVol_GetStartAngle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetStartAngle(double dAngle) {
      CyneNix.AECImpClipVol_SetStartAngle(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetEndAngle() {
      double returnValue = CyneNix.AECImpClipVol_GetEndAngle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetEndAngle(double dAngle) {
      CyneNix.AECImpClipVol_SetEndAngle(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetStartHeight() {
      double returnValue = CyneNix.AECImpClipVol_GetStartHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetStartHeight(double dHeight) {
      CyneNix.AECImpClipVol_SetStartHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetEndHeight() {
      double returnValue = CyneNix.AECImpClipVol_GetEndHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetEndHeight(double dHeight) {
      CyneNix.AECImpClipVol_SetEndHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetHeight() {
      double returnValue = CyneNix.AECImpClipVol_GetHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetHeight(double dHeight) {
      CyneNix.AECImpClipVol_SetHeight(swigCPtr, dHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetLowerExtension() {
      double returnValue = CyneNix.AECImpClipVol_GetLowerExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetLowerExtension(double dExtension) {
      CyneNix.AECImpClipVol_SetLowerExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsUseModelExtentsForHeight() {
      bool returnValue = CyneNix.AECImpClipVol_IsUseModelExtentsForHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    /// <summary>
    /// Sets the flag read back by IsUseModelExtentsForHeight.
    /// </summary>
    public void SetIsUseModelExtentsForHeight(bool bUse) {
      CyneNix.AECImpClipVol_SetIsUseModelExtentsForHeight(swigCPtr, bUse);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Teigha.TD.OdDbObjectId GetDisplaySet() {
      // Returned as an owning id wrapper, as in GetEntityByIndex.
      Teigha.TD.OdDbObjectId returnValue = new Teigha.TD.OdDbObjectId(CyneNix.AECImpClipVol_GetDisplaySet(swigCPtr), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetDisplaySet(Teigha.TD.OdDbObjectId idSet) {
      CyneNix.AECImpClipVol_SetDisplaySet(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idSet));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetName() {
      string returnValue = CyneNix.AECImpClipVol_GetName(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }

    public void SetName(string strName) {
      // The string is marshalled by the interop layer, with no null or length check here.
      CyneNix.AECImpClipVol_SetName(swigCPtr, strName);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overrides the base scaling and returns the native OdResult status instead of throwing on a
    /// failed scale.
    /// </summary>
    public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
      Teigha.Core.OdResult returnValue = (Teigha.Core.OdResult)CyneNix.AECImpClipVol_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return returnValue;
    }
  }
}
